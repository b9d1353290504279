/*
 * The program's entry point needs at least seven arguments. It stores the connection data from the
 * first six and takes the version info from an optional eighth. It then checks the licence for the
 * NIP in the seventh and opens the main window, in demo mode if that check fails.
 */
using System;
using System.Windows;

namespace Nexo_Import_Kontrahentow_XLS
{
    /// <summary>
    /// Start programu: serwer baza program(0 Subiekt, 1 Rewizor, 2 Rachmistrz) login hasło autentykacja(true/false) NIP [najnowsza wersja]
    /// </summary>
    public static class Start
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // With too few arguments, usage goes to standard error and no window opens.
            if (args.Length < 7)
            {
                Console.Error.WriteLine("Użycie: Nexo_Import_Kontrahentow_XLS serwer baza program login hasło autentykacja NIP [najnowsza wersja]");
                return;
            }

            // int.Parse and bool.Parse throw on a malformed program number or authentication flag,
            // ending the program before the window opens.
            DanePolaczeniaZeStartu.Ustaw(args[0], args[1], int.Parse(args[2]), args[3], args[4], bool.Parse(args[5]));
            UstawieniaGlobalne.InfoOWersji = new[] { args.Length > 7 ? args[7] : UstawieniaGlobalne.Wersja };

            string nip = args[6];
            bool demo = !UstawieniaGlobalne.CzyWaznaLicencja(nip);

            PokazOkno(demo, nip);
        }

        private static void PokazOkno(bool demo, string nip)
        {
            new Application().Run(new MainWindow(demo, nip));
        }
    }
}
