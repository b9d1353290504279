/*
 * Holds global settings for the add-on, plus a licence check, an administrator test and
 * self-elevation. CzyWaznaLicencja gets the add-on identity from Pobierz_DaneDodatku and fetches
 * the licence for a NIP. It then compares the licence key with PodanyKlucz, so that field must be
 * set before the check runs.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows;

public static class UstawieniaGlobalne {

	public static string[] InfoOWersji;

	public static string Wersja = "2.5.1";
	public static string PromoLink = "http://www.dodatki.example/promo_launcher/nexo.php?dodatek=imp_kh_nexo";
	public static string PodanyKlucz = "";

	public static string GusGetterUrl = "https://gusgetter.example";
	public static string GusGetterToken = "YOUR_GUSGETTER_TOKEN";
	
	private static ApiNexoDodatki.DaneProgramu DaneDodatku = new ApiNexoDodatki.DaneProgramu();
	/// <summary>
	/// Rewrites the same shared instance on each call and returns it, so every caller receives one
	/// object.
	/// </summary>
	public static ApiNexoDodatki.DaneProgramu Pobierz_DaneDodatku() {
		DaneDodatku.Symbol = "impKH_NEXO";
		DaneDodatku.Wersja = Wersja;
		DaneDodatku.Nazwa = "Subiekt nexo - Importer klientów z Excela";

		return DaneDodatku;
	}

	public static bool CzyWaznaLicencja(string nip) {
		bool jestPoprawna = false;
        try {

			if (nip != "demo") {

				ApiNexoDodatki.DaneProgramu dodatek = Pobierz_DaneDodatku();

				if (dodatek != null) {
					ApiNexoDodatki.Licencja licencja = null;

					// Tries up to five times. A thrown call waits 5 s before the next try, but a
					// null answer retries at once, so the worst case is about 25 s.
					for (int attempt = 0; attempt < 5; attempt++) {
						try {
							licencja = ApiZenrilor.PobierzLicencje(nip, dodatek.Symbol);
							if (licencja != null)
								break;
						} catch (Exception) {
							System.Threading.Thread.Sleep(5000);
						}
					}


					// A licence counts as valid only if its key is non-empty and equals
					// PodanyKlucz, WaznaDo is not earlier than DataDzis, and it is not blocked.
					if (licencja.Klucz != null && licencja.Klucz != "" && licencja.Klucz == UstawieniaGlobalne.PodanyKlucz && licencja.WaznaDo >= licencja.DataDzis) {
						if (licencja.Zablokowana == false) {
							jestPoprawna = true;
						}
						else {                            
							jestPoprawna = false;
						}
					}
				}
			}
		} catch {

		}
		return jestPoprawna;
	}


	public static bool IsAdministrator() {
		return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
	}

	public static void ElevateApp() {
		// Starts a new elevated instance with the "dostosuj" argument, and the one-second pause
		// gives it time to launch before this one shuts down.
		RunAsElevated( Assembly.GetEntryAssembly().Location, "dostosuj", true);
		Thread.Sleep(1000);
		Application.Current.Shutdown();
	}

	private static Process RunAsElevated(string path, string args = "", bool UseShellExecute = true) {
		return Process.Start(new ProcessStartInfo(path) {
			UseShellExecute = UseShellExecute,
			Verb = "runas",
			Arguments = args,
			RedirectStandardError = !UseShellExecute,
			RedirectStandardOutput = !UseShellExecute
		});
	}


}
