/*
 * Holds one mutable record of a message, a name, two numbers and three flags; czyscMsg resets only
 * the message.
 */
namespace Nexo_Import_Kontrahentow_XLS
{
    internal class WiadomoscDoBG
    {
        public string wiadomosc { set; get; }
        public string nazwaTw { set; get; }
        public bool aktualizacja { set; get; }
        public int nr { set; get; }
        public bool sukces { set; get; }
        public int suma { set; get; }
        public bool usuniety = false;
        /// <summary>
        /// Leaves nr, suma, the flags and nazwaTw unchanged, so the same object can be reused.
        /// </summary>
        public void czyscMsg()
        {
            this.wiadomosc = null;

        }
    }
}
