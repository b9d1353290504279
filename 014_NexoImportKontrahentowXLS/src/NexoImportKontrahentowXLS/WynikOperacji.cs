/*
 * Result of one import operation on a contractor: symbol, name, Excel row, kind, status,
 * accumulated error text and a removal flag. Constructors cover partial states and leave the rest
 * at defaults, so Status holds the enum's zero value unless given. DodajBledyPodOperacji merges a
 * child result's errors into this one, and RaportWindow.DodajInfo later reads these fields to fill
 * a report row.
 */
using System;

namespace Nexo_Import_Kontrahentow_XLS
{
    public class WynikOperacji
    {
        public String Symbol { get; set; }
        public String Nazwa { get; set; }
        public ERodzajOperacji RodzajOperacji { get; set; }
        public EStatusOperacji Status { get; set; }
        public String Bledy { get; set; }
        public Boolean CzyUsunac { get; set; } = false;
        public int WierszExcela { get; set; }

        public WynikOperacji() { }

        public WynikOperacji(int nrWierszExcela)
        {
            WierszExcela = nrWierszExcela;
        }

        public WynikOperacji(String symbol
                                , String nazwa)
        {
            Symbol = symbol;
            Nazwa = nazwa;
        }

        public WynikOperacji(String symbol
                                , String nazwa
                                , ERodzajOperacji rodzajOperacji)
        {
            Symbol = symbol;
            Nazwa = nazwa;
            RodzajOperacji = rodzajOperacji;
        }

        public WynikOperacji(String symbol
                                , String nazwa
                                , ERodzajOperacji rodzajOperacji
                                , EStatusOperacji status)
        {
            Symbol = symbol;
            Nazwa = nazwa;
            RodzajOperacji = rodzajOperacji;
            Status = status;
        }

        /// <summary>
        /// Do bieżących błedów, dodaj informacje o błędzie z podoperacji
        /// </summary>
        public void DodajBledyPodOperacji(WynikOperacji wynikPodOperacji)
        {
            // A null result or empty error text is ignored. Otherwise a newline and the child's
            // text are appended, so when this result has no errors yet, the text starts with a
            // newline: null plus "A" gives a newline followed by "A".
            if (wynikPodOperacji != null &&
                wynikPodOperacji.Bledy != null &&
                wynikPodOperacji.Bledy != "")
            {
                this.Bledy = this.Bledy + "\n" + wynikPodOperacji.Bledy;
            }
        }
    }
}
