// Stand-in for the vendor's add-on service ApiNexoDodatki (licences, usage log, bug reports and
// suggestions), which can't be had here: the licence call always refuses (no licence is found, so
// the add-on runs in demo mode), and the log and suggestion calls send nothing.
using System;

namespace ApiNexoDodatki
{
    public class DaneProgramu
    {
        public string Symbol { get; set; }
        public string Wersja { get; set; }
        public string Nazwa { get; set; }
    }

    public class Licencja
    {
        public string Klucz { get; set; }
        public DateTime WaznaDo { get; set; }
        public DateTime DataDzis { get; set; }
        public bool Zablokowana { get; set; }
    }
}

public static class ApiZenrilor
{
    public static ApiNexoDodatki.Licencja PobierzLicencje(string nip, string symbol)
    {
        return null;
    }

    public static string GetPublicIP()
    {
        throw new InvalidOperationException("Serwis dodatków jest niedostępny.");
    }

    public static void WyslijLog(string symbol, string nip, string wersja, string ip, string host, string baza)
    {
    }

    public static bool WyslijSugestie(string wiadomosc, string wersja, string symbol, string kategoria, string nip, string email, string telefon, string rodzaj)
    {
        return false;
    }
}
