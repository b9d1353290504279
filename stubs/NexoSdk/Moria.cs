// Stand-in for the InsERT nexo SDK (InsERT.Moria.*), the ERP host that loads 014 and can't be had here:
// the connection handle (Sfera), the managers that 014 asks it for and their dictionaries. Managers keep
// what is created and saved in memory, no more; dictionaries start empty, the default data (contact kinds,
// address types, trade transactions) are plain objects. Logging in lets the add-on run; the SQL connection
// that it hands out is never opened.
using InsERT.Moria.ModelDanych;
using InsERT.Mox.BibliotekaDokumentow.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Product;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IDaneSlownika<T>
    {
        IEnumerable<T> Wszystkie();
        IEnumerable<T> Wszystkie(Func<T, bool> warunek);
    }

    public interface ISlownik<T>
    {
        IDaneSlownika<T> Dane { get; }
    }

    public interface ISlownikZTworzeniem<T> : ISlownik<T>
    {
        IObiektBiznesowy<T> Utworz();
    }

    /// <summary>
    /// Słownik w pamięci: to, co utworzono i zapisano
    /// </summary>
    public class Slownik<T> : ISlownikZTworzeniem<T>, IDaneSlownika<T> where T : new()
    {
        protected readonly List<T> zapisane = new List<T>();

        public IDaneSlownika<T> Dane => this;

        public IEnumerable<T> Wszystkie()
        {
            return zapisane.ToList();
        }

        public IEnumerable<T> Wszystkie(Func<T, bool> warunek)
        {
            return zapisane.Where(warunek).ToList();
        }

        public IObiektBiznesowy<T> Utworz()
        {
            return new ObiektBiznesowy<T>(new T(), zapisane);
        }
    }
}

namespace InsERT.Moria.API
{
    public class DanePolaczenia
    {
        internal string ConnectionString { get; private set; }

        /// <summary>
        /// Only serwer, baza, uwierzytelnianieWindows, uzytkownik and haslo reach the connection
        /// string; szyfrowanie, the Przestrzeni arguments, katalog and rola are ignored, whereas
        /// nexo uses them.
        /// </summary>
        public static DanePolaczenia Jawne(string serwer, string baza, bool uwierzytelnianieWindows, string uzytkownik, string haslo,
            bool szyfrowanie, string serwerPrzestrzeni, string bazaPrzestrzeni, string uzytkownikPrzestrzeni, string hasloPrzestrzeni, string katalog, string rola)
        {
            var budowniczy = new SqlConnectionStringBuilder { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = uwierzytelnianieWindows };
            if (!uwierzytelnianieWindows)
            {
                budowniczy.UserID = uzytkownik;
                budowniczy.Password = haslo;
            }
            return new DanePolaczenia { ConnectionString = budowniczy.ConnectionString };
        }
    }

    public class MenedzerPolaczen
    {
        /// <summary>
        /// The produkt argument is ignored and nothing is connected, whereas nexo starts a session
        /// of the chosen product.
        /// </summary>
        public InsERT.Moria.Sfera.Uchwyt Polacz(DanePolaczenia danePolaczenia, ProductId produkt)
        {
            return new InsERT.Moria.Sfera.Uchwyt(danePolaczenia);
        }
    }
}

namespace InsERT.Moria.Sfera
{
    public class Uchwyt : IDisposable
    {
        private readonly Dictionary<Type, object> obiekty = new Dictionary<Type, object>();
        private readonly SqlConnection polaczenie;

        internal Uchwyt(InsERT.Moria.API.DanePolaczenia danePolaczenia)
        {
            polaczenie = new SqlConnection(danePolaczenia.ConnectionString);
            var menedzery = new object[]
            {
                new InsERT.Moria.Klienci.Podmioty(), new InsERT.Moria.Klienci.Grupy(), new InsERT.Moria.Klienci.Wojewodztwa(),
                new InsERT.Moria.Klienci.Panstwa(), new InsERT.Moria.Klienci.Regiony(), new InsERT.Moria.Klienci.Branze(),
                new InsERT.Moria.Klienci.Cechy(), new InsERT.Moria.Klienci.WielkosciFirm(), new InsERT.Moria.Uzytkownicy.Uzytkownicy(),
                new InsERT.Moria.CennikiICeny.Cenniki(), new InsERT.Moria.CennikiICeny.PoziomyCen(), new InsERT.Moria.Promocje.Rabaty(),
                new InsERT.Moria.Flagi.FlagiWlasne(), new InsERT.Moria.Kasa.FormyPlatnosci(), new InsERT.Moria.Waluty.Waluty(),
                new InsERT.Moria.DaneDomyslne.RodzajeKontaktu(), new InsERT.Moria.DaneDomyslne.TypyAdresu(),
                new InsERT.Moria.Dokumenty.TransakcjeHandlowe(), new InsERT.Moria.Dzialania.ZrodlaPozyskania(),
                new InsERT.Moria.Dzialania.IstotnosciKlienta(), new InsERT.Moria.Sprzedaz.SposobyDostaw(),
                new InsERT.Moria.PolaWlasne2.PolaWlasne()
            };
            foreach (var menedzer in menedzery)
                foreach (var typ in menedzer.GetType().GetInterfaces())
                    obiekty[typ] = menedzer;
        }

        public T PodajObiektTypu<T>()
        {
            // Only interfaces of the managers built in the constructor are served; any other type
            // throws KeyNotFoundException.
            return (T)obiekty[typeof(T)];
        }

        public SqlConnection PodajPolaczenie()
        {
            return polaczenie;
        }

        /// <summary>
        /// This and ZalogujOperatora give true for any login and password, whereas nexo checks them
        /// against the database's operators.
        /// </summary>
        public bool SprawdzHaslo(string login, string haslo)
        {
            return true;
        }

        public bool ZalogujOperatora(string login, string haslo)
        {
            return true;
        }

        public InsERT.Moria.PolaWlasne2.PolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool tworzJesliBrak)
        {
            return new InsERT.Moria.PolaWlasne2.PolaWlasneAdv2Accessor();
        }

        public void Dispose()
        {
            polaczenie.Dispose();
        }
    }
}
