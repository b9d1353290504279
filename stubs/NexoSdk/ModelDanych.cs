// Stand-in for the InsERT nexo SDK (InsERT.Moria.ModelDanych): the entities that 014 reads and sets,
// each keeping the values set on it.
using System;
using System.Collections.Generic;

namespace InsERT.Moria.ModelDanych
{
    public class Podmiot
    {
        public Firma Firma { get; set; }
        public Osoba Osoba { get; set; }
        public Sygnatura Sygnatura { get; set; } = new Sygnatura();
        public string NazwaSkrocona { get; set; }
        public string NIP { get; set; }
        /// <summary>
        /// Gives NIP exactly as stored, with no formatting applied, whereas nexo gives it
        /// formatted.
        /// </summary>
        public string NIPSformatowany => NIP;
        public string NIPUE { get; set; }
        public bool PodatnikUE { get; set; }
        public Panstwo PanstwoRejestracji { get; set; }
        public string Uwagi { get; set; }
        public bool Aktywny { get; set; } = true;
        public int StatusKlienta { get; set; }
        public Region Region { get; set; }
        public AdresPodmiotu AdresPodstawowy { get; set; }
        public List<AdresPodmiotu> Adresy { get; } = new List<AdresPodmiotu>();
        public List<Kontakt> Kontakty { get; } = new List<Kontakt>();
        public List<RachunekBankowy> Rachunki { get; } = new List<RachunekBankowy>();
        public RachunekBankowy RachunekPodstawowy { get; set; }
        public List<Opiekun> Opiekunowie { get; } = new List<Opiekun>();
        public List<MediaDokument> MediaDokumenty { get; } = new List<MediaDokument>();
        public List<Notatka> Notatki { get; } = new List<Notatka>();
        public List<Grupa> Grupy { get; } = new List<Grupa>();
        public List<Cecha> Cechy { get; } = new List<Cecha>();
        public List<Branza> Branze { get; } = new List<Branza>();
        public List<FormaPlatnosciPodmiotu> DomyslneFormyPlatnosci { get; } = new List<FormaPlatnosciPodmiotu>();
        public List<UczestnictwoProgramuLojalnosciowego> UczestnictwaProgramowLojalnosciowych { get; } = new List<UczestnictwoProgramuLojalnosciowego>();
        public PolaWlasnePodmiotu PolaWlasne { get; } = new PolaWlasnePodmiotu();
        public bool UczestnikProgramuLojalnosciowego { get; set; }
        public bool WyswietlajKomunikat { get; set; }
        public DateTime? WyswietlajKomunikatOd { get; set; }
        public byte WyswietlajKomunikatJako { get; set; }
        public string TekstKomunikatu { get; set; }
        public int MaksymalnaLiczbaNiesplaconychDok { get; set; }
        public int MaksymalnyLiczbaDniSpoznien { get; set; }
        public decimal LimitKredytuKupieckiego { get; set; }
        public bool ZezwalajNaKredytKupiecki { get; set; }
        public int MaksymalnyTerminPlatnosciKredytu { get; set; }
        public int TerminPlatnosciSprzedaz { get; set; }
        public int TerminPlatnosciZakup { get; set; }
        public PoziomCen PoziomCen { get; set; }
        public Cennik CennikDodatkowy { get; set; }
        public bool MetodaKasowa { get; set; }
        public int DokumentLiczony { get; set; }
        public Rabat Rabat { get; set; }
        public FlagaWlasna FlagaWlasna { get; set; }
        public DateTime? DataPozyskania { get; set; }
        public ZrodloPozyskania ZrodloPozyskania { get; set; }
        public IstotnoscKlienta IstotnoscKlienta { get; set; }
        public TransakcjaHandlowa DomyslnaTransakcjaHandlowaSprzedaz { get; set; }
        public TransakcjaHandlowa DomyslnaTransakcjaHandlowaZakup { get; set; }
        public Waluta DomyslnaWalutaSprzedazy { get; set; }
        public SposobDostawy DomyslnySposobDostawy { get; set; }
        public bool PrzetwarzanieDanychOsobowych { get; set; }
        public bool PrzetwarzanieWCelachMarketingowych { get; set; }
        public bool PrzetwarzanieDrogaElektroniczna { get; set; }
        public bool ZgodaNaOtrzymywanieNewsletteraVendero { get; set; }
        public bool MozliwoscNegocjacjiCeny { get; set; }
        public byte ObslugaOplatyCukrowej { get; set; }

        private FormaPlatnosciPodmiotu formaOdroczona;

        public bool JestFirma()
        {
            return Firma != null;
        }

        public bool JestOsoba()
        {
            return Osoba != null;
        }

        public FormaPlatnosciPodmiotu DomyslnaFormaOdroczona()
        {
            return formaOdroczona ?? (formaOdroczona = new FormaPlatnosciPodmiotu());
        }
    }

    public class Firma
    {
        public string Nazwa { get; set; }
        public string REGON { get; set; }
        public string KRS { get; set; }
        public byte Typ { get; set; }
        public InstytucjaFinansowa InstytucjaFinansowa { get; set; }
        public Komornik Komornik { get; set; }
    }

    public class Osoba
    {
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string PESEL { get; set; }
    }

    public class InstytucjaFinansowa
    {
    }

    public class Komornik
    {
    }

    public class Sygnatura
    {
        public string PelnaSygnatura { get; set; }
    }

    public class AdresPodmiotu
    {
        public AdresSzczegoly Szczegoly { get; } = new AdresSzczegoly();
        public Panstwo Panstwo { get; set; }
    }

    public class AdresSzczegoly
    {
        public Adres Adres { get; } = new Adres();
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Poczta { get; set; }
        public Wojewodztwo Wojewodztwo { get; set; }
    }

    public class Adres
    {
        public string Nazwa { get; set; }
    }

    public class TypAdresu
    {
    }

    public class Kontakt
    {
        public Podmiot Podmiot { get; set; }
        public RodzajKontaktu Rodzaj { get; set; }
        public string Wartosc { get; set; }
        public bool Podstawowy { get; set; }
        public string Komentarz { get; set; }
    }

    public class RodzajKontaktu
    {
        public string Nazwa { get; set; }
    }

    public class RachunekBankowy
    {
        public string Nazwa { get; set; }
        public string Numer { get; set; }
        public string NumerBezSeparatorow => Numer?.Replace(" ", "").Replace("-", "");
        public Waluta Waluta { get; set; }
    }

    public class Waluta
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywna { get; set; }
    }

    public class Panstwo
    {
        public string Nazwa { get; set; }
        public string KodPanstwaUE { get; set; }
    }

    public class Wojewodztwo
    {
        public string Nazwa { get; set; }
    }

    public class Region
    {
        public string Nazwa { get; set; }
    }

    public class Uzytkownik
    {
        public int Id { get; set; }
        public string Login { get; set; }
        public string Nazwa { get; set; }
    }

    public class Opiekun
    {
        public int UzytkownikId { get; set; }
    }

    public class MediaDokument
    {
    }

    public class Notatka
    {
        public string Temat { get; set; }
        public string Tresc { get; set; }
    }

    public class Grupa
    {
        public string Nazwa { get; set; }
    }

    public class Cecha
    {
        public string Nazwa { get; set; }
    }

    public class Branza
    {
        public string Nazwa { get; set; }
    }

    public class FormaPlatnosci
    {
        public string Nazwa { get; set; }
    }

    public class FormaPlatnosciPodmiotu
    {
        public FormaPlatnosci FormaPlatnosci { get; set; }
        public decimal Procent { get; set; }
    }

    public class UczestnictwoProgramuLojalnosciowego
    {
        public string NumerKarty { get; set; }
        public decimal Punkty { get; set; }
        public DateTime? DataWydania { get; set; }
        public DateTime? DataWaznosci { get; set; }
    }

    public class PoziomCen
    {
        public string Nazwa { get; set; }
    }

    public class Cennik
    {
        public string Tytul { get; set; }
    }

    public class Rabat
    {
        public string Nazwa { get; set; }
        public decimal Procent { get; set; }
        public decimal Kwota { get; set; }
        public bool Procentowy { get; set; }
    }

    public class FlagaWlasna
    {
        public string Nazwa { get; set; }
        public byte? Domena { get; set; }
    }

    public class ZrodloPozyskania
    {
        public string Nazwa { get; set; }
    }

    public class IstotnoscKlienta
    {
        public string Nazwa { get; set; }
    }

    public class SposobDostawy
    {
        public string Nazwa { get; set; }
    }

    public class TransakcjaHandlowa
    {
    }

    /// <summary>
    /// Proste pola własne podmiotu: wartości według nazwy pola
    /// </summary>
    public class PolaWlasnePodmiotu
    {
        private readonly Dictionary<string, string> wartosci = new Dictionary<string, string>();

        public void UstawWartoscPola(string nazwa, string wartosc)
        {
            wartosci[nazwa] = wartosc;
        }
    }
}
