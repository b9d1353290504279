/// <summary>
/// Holds the startup connection and sign-in values as static properties. Ustaw overwrites all eight
/// together. When its optional arguments are omitted, it sets Autentykacja to true, BazaUser to
/// "sa" and BazaPassword to an empty string.
/// </summary>
internal static class DanePolaczeniaZeStartu {
	public static string Serwer { get; internal set; }

	public static string Baza { get; internal set; }

	public static string LoginNexo { get; internal set; }

	public static string HasloNexo { get; internal set; }

	public static bool Autentykacja { get; internal set; }

	public static string BazaUser { get; internal set; }

	public static string BazaPassword { get; internal set; }


	public static int Program { get; internal set; }

	public static void Ustaw(string serwer, string baza, int program, string login, string loginPass, bool autentykacja = true, string user = "sa", string pass = "") {
		Serwer = serwer;
		Baza = baza;
		Program = program;
		LoginNexo = login;
		HasloNexo = loginPass;
		Autentykacja = autentykacja;
		BazaUser = user;
		BazaPassword = pass;
	}
}
