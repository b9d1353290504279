// Stand-in for the InsERT nexo SDK (InsERT.Moria.PolaWlasne2): custom fields. None is defined in
// memory, so none is offered; values set through the accessor are kept in it.
using InsERT.Moria.ModelDanych;
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Moria.PolaWlasne2
{
    public enum RodzajSlownikowegoZrodlaDanych
    {
        SlownikWlasny,
        SlownikSql,
        SlownikSystemowyWalut
    }

    public enum TypSkalarnyZaawansowanegoPolaWlasnego
    {
        Tekst,
        Data,
        LiczbaCalkowita,
        LiczbaRzeczywista,
        Logiczne
    }

    public class ProstePoleWlasne
    {
        public string Id { get; set; }
    }

    public class DefinicjaSlownika
    {
        public Type TypKlucza { get; set; }
        public Type TypEncji { get; set; }
    }

    public class ZaawansowanePoleWlasne
    {
        public string Nazwa { get; set; }
        public bool JestReferencjaDoSlownika { get; set; }
        public RodzajSlownikowegoZrodlaDanych RodzajSlownika { get; set; }
        public TypSkalarnyZaawansowanegoPolaWlasnego Typ { get; set; }
        public DefinicjaSlownika DefinicjaSlownika { get; set; }

        public DefinicjaSlownika PobierzDefinicjeSlownika()
        {
            return DefinicjaSlownika;
        }
    }

    public class WartoscSlownika<TKlucz>
    {
        public TKlucz Klucz { get; set; }
        public string Wartosc { get; set; }
    }

    public interface IProstePolaWlasne
    {
        bool MaProstePolaWlasne(Type typEncji);
        IEnumerable<ProstePoleWlasne> PobierzProstePolaWlasne(Type typEncji);
    }

    public interface IZaawansowanePolaWlasne
    {
        bool SprobujPobracZaawansowanePolaWlasne<T>(out IEnumerable<ZaawansowanePoleWlasne> pola);
    }

    public class PolaWlasne : IProstePolaWlasne, IZaawansowanePolaWlasne
    {
        public bool MaProstePolaWlasne(Type typEncji)
        {
            return false;
        }

        public IEnumerable<ProstePoleWlasne> PobierzProstePolaWlasne(Type typEncji)
        {
            return Enumerable.Empty<ProstePoleWlasne>();
        }

        public bool SprobujPobracZaawansowanePolaWlasne<T>(out IEnumerable<ZaawansowanePoleWlasne> pola)
        {
            pola = Enumerable.Empty<ZaawansowanePoleWlasne>();
            return false;
        }
    }

    /// <summary>
    /// Wartości pól własnych zaawansowanych jednej encji; słowniki pól są puste
    /// </summary>
    public class PolaWlasneAdv2Accessor
    {
        private readonly Dictionary<string, object> wartosci = new Dictionary<string, object>();

        public IEnumerable<WartoscSlownika<int>> PobierzWartosciTypuSlownikWlasny(string nazwaPola, bool tylkoAktywne) => Enumerable.Empty<WartoscSlownika<int>>();
        public IEnumerable<WartoscSlownika<int>> PobierzWartosciTypuSlownikWlasnySqlByInt(string nazwaPola, bool tylkoAktywne) => Enumerable.Empty<WartoscSlownika<int>>();
        public IEnumerable<WartoscSlownika<Guid>> PobierzWartosciTypuSlownikWlasnySqlByGuid(string nazwaPola, bool tylkoAktywne) => Enumerable.Empty<WartoscSlownika<Guid>>();
        public IEnumerable<Waluta> PobierzWartosciTypuSlownikSystemowyWalut(string nazwaPola) => Enumerable.Empty<Waluta>();

        public void UstawWartoscTypuSlownikWlasny(string nazwaPola, int klucz) => wartosci[nazwaPola] = klucz;
        public void UstawWartoscTypuSlownikWlasnySqlByInt(string nazwaPola, int klucz) => wartosci[nazwaPola] = klucz;
        public void UstawWartoscTypuSlownikWlasnySqlByGuid(string nazwaPola, Guid klucz) => wartosci[nazwaPola] = klucz;
        public void UstawWartoscTypuSlownikSystemowyWalut(string nazwaPola, int id) => wartosci[nazwaPola] = id;
        public void UstawWartoscTypuTekst(string nazwaPola, string wartosc) => wartosci[nazwaPola] = wartosc;
        public void UstawWartoscTypuData(string nazwaPola, DateTime? wartosc) => wartosci[nazwaPola] = wartosc;
        public void UstawWartoscTypuLiczbaCalkowita(string nazwaPola, int wartosc) => wartosci[nazwaPola] = wartosc;
        public void UstawWartoscTypuLiczbaRzeczywista(string nazwaPola, decimal wartosc) => wartosci[nazwaPola] = wartosc;
        public void UstawWartoscTypuLogicznego(string nazwaPola, bool wartosc) => wartosci[nazwaPola] = wartosc;
    }
}
