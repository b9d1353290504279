// Stand-in for the InsERT nexo SDK: the dictionaries and default data that 014 asks the connection
// handle for. Dictionaries start empty and keep what is created and saved in memory.
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.ModelDanych
{
    public interface IRodzajeKontaktuDaneDomyslne
    {
        RodzajKontaktu Telefon { get; }
        RodzajKontaktu Email { get; }
        RodzajKontaktu GaduGadu { get; }
        RodzajKontaktu Fax { get; }
        RodzajKontaktu Skype { get; }
        RodzajKontaktu StronaInternetowa { get; }
    }

    public interface ITypyAdresowDaneDomyslne
    {
        TypAdresu Korespondencyjny { get; }
        TypAdresu DoWysylki { get; }
    }
}

namespace InsERT.Moria.DaneDomyslne
{
    public interface IRodzajeKontaktu
    {
        IRodzajeKontaktuDaneDomyslne DaneDomyslne { get; }
    }

    public interface ITypyAdresu
    {
        ITypyAdresowDaneDomyslne DaneDomyslne { get; }
    }

    public class RodzajeKontaktu : IRodzajeKontaktu, IRodzajeKontaktuDaneDomyslne
    {
        public IRodzajeKontaktuDaneDomyslne DaneDomyslne => this;
        public RodzajKontaktu Telefon { get; } = new RodzajKontaktu { Nazwa = "telefon" };
        public RodzajKontaktu Email { get; } = new RodzajKontaktu { Nazwa = "e-mail" };
        public RodzajKontaktu GaduGadu { get; } = new RodzajKontaktu { Nazwa = "GaduGadu" };
        public RodzajKontaktu Fax { get; } = new RodzajKontaktu { Nazwa = "fax" };
        public RodzajKontaktu Skype { get; } = new RodzajKontaktu { Nazwa = "Skype" };
        public RodzajKontaktu StronaInternetowa { get; } = new RodzajKontaktu { Nazwa = "strona internetowa" };
    }

    public class TypyAdresu : ITypyAdresu, ITypyAdresowDaneDomyslne
    {
        public ITypyAdresowDaneDomyslne DaneDomyslne => this;
        public TypAdresu Korespondencyjny { get; } = new TypAdresu();
        public TypAdresu DoWysylki { get; } = new TypAdresu();
    }
}

namespace InsERT.Moria.Klienci
{
    public interface IGrupy : ISlownikZTworzeniem<Grupa> { }
    public interface IBranze : ISlownikZTworzeniem<Branza> { }
    public interface ICechy : ISlownikZTworzeniem<Cecha> { }
    public interface IWojewodztwa : ISlownik<Wojewodztwo> { }
    public interface IPanstwa : ISlownik<Panstwo> { }
    public interface IRegiony : ISlownik<Region> { }
    public interface IWielkosciFirm { }

    public class Grupy : Slownik<Grupa>, IGrupy { }
    public class Branze : Slownik<Branza>, IBranze { }
    public class Cechy : Slownik<Cecha>, ICechy { }
    public class Wojewodztwa : Slownik<Wojewodztwo>, IWojewodztwa { }
    public class Panstwa : Slownik<Panstwo>, IPanstwa { }
    public class Regiony : Slownik<Region>, IRegiony { }
    public class WielkosciFirm : IWielkosciFirm { }
}

namespace InsERT.Moria.Uzytkownicy
{
    public interface IUzytkownicy : ISlownik<Uzytkownik> { }
    public class Uzytkownicy : Slownik<Uzytkownik>, IUzytkownicy { }
}

namespace InsERT.Moria.CennikiICeny
{
    public interface ICenniki : ISlownik<Cennik> { }
    public interface IPoziomyCen : ISlownik<PoziomCen> { }
    public class Cenniki : Slownik<Cennik>, ICenniki { }
    public class PoziomyCen : Slownik<PoziomCen>, IPoziomyCen { }
}

namespace InsERT.Moria.Promocje
{
    public interface IRabaty : ISlownik<Rabat> { }
    public class Rabaty : Slownik<Rabat>, IRabaty { }
}

namespace InsERT.Moria.Flagi
{
    public interface IFlagiWlasne : ISlownik<FlagaWlasna> { }
    public class FlagiWlasne : Slownik<FlagaWlasna>, IFlagiWlasne { }
}

namespace InsERT.Moria.Kasa
{
    public interface IFormyPlatnosci : ISlownik<FormaPlatnosci> { }
    public class FormyPlatnosci : Slownik<FormaPlatnosci>, IFormyPlatnosci { }
}

namespace InsERT.Moria.Waluty
{
    public interface IWaluty : ISlownik<Waluta> { }
    public class Waluty : Slownik<Waluta>, IWaluty { }
}

namespace InsERT.Moria.Dzialania
{
    public interface IZrodlaPozyskania : ISlownik<ZrodloPozyskania> { }
    public interface IIstotnosciKlienta : ISlownik<IstotnoscKlienta> { }
    public class ZrodlaPozyskania : Slownik<ZrodloPozyskania>, IZrodlaPozyskania { }
    public class IstotnosciKlienta : Slownik<IstotnoscKlienta>, IIstotnosciKlienta { }
}

namespace InsERT.Moria.Sprzedaz
{
    public interface ISposobyDostaw : ISlownik<SposobDostawy> { }
    public class SposobyDostaw : Slownik<SposobDostawy>, ISposobyDostaw { }
}

namespace InsERT.Moria.Dokumenty
{
    public interface ITransakcjeHandlowe
    {
        TransakcjeHandloweDaneDomyslne DaneDomyslne { get; }
    }

    public class TransakcjeHandlowe : ITransakcjeHandlowe
    {
        public TransakcjeHandloweDaneDomyslne DaneDomyslne { get; } = new TransakcjeHandloweDaneDomyslne();
    }

    public class TransakcjeHandloweDaneDomyslne
    {
        public TransakcjaHandlowa SprzedazKrajowa { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa WewnatrzwspolnotowaDostawaTowarow { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa EksportTowarow { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa SwiadczenieUslugPozaTerytoriumKraju { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa DostawaTowarowIUslugPozaTerytoriumKraju { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa TransakcjaTrojstronnaDostawa { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa WewnatrzWspolnotowaSprzedazTowarowNaOdlegloscPonizejLimitu { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa WewnatrzWspolnotowaSprzedazTowarowNaOdlegloscWProcedurzeUproszczonej { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa ZakupKrajowy { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa WewnatrzwspolnotoweNabycieTowarow { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa ImportTowarow { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa ImportUslugZUE { get; } = new TransakcjaHandlowa();
        public TransakcjaHandlowa TransakcjaTrojstronnaNabycie { get; } = new TransakcjaHandlowa();
    }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    public static class OperacjePrzeliczaniaPozycji
    {
        public const int Brutto_ID = 1;
        public const int Netto_ID = 2;
    }
}
