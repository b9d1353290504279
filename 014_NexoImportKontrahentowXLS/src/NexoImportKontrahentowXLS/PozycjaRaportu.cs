/*
 * Pairs a business entity with a report message and a removal flag; each constructor sets any
 * field it doesn't receive to an empty message or false.
 */
using InsERT.Moria.Klienci;
using System;

namespace Nexo_Import_Kontrahentow_XLS
{
    public class PozycjaRaportu
    {
        public IPodmiot podmiot { get; set; }
        public String wiadomosc { get; set; }
        public bool usun { get; set; }

        public PozycjaRaportu(IPodmiot podmiot)
        {
            this.podmiot = podmiot;
            this.wiadomosc = "";
            this.usun = false;
        }

        public PozycjaRaportu(IPodmiot podmiot, String wiadomosc)
        {
            this.podmiot = podmiot;
            this.wiadomosc = wiadomosc;
            this.usun = false;
        }

        /// <summary>
        /// Only this overload can set usun to true.
        /// </summary>
        public PozycjaRaportu(IPodmiot podmiot, String wiadomosc, bool usun)
        {
            this.podmiot = podmiot;
            this.wiadomosc = wiadomosc;
            this.usun = usun;
        }
    }
}
