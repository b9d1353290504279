// Stand-in for the InsERT nexo SDK (InsERT.Moria.Klienci): business partners (podmioty), created,
// found and saved in the memory of their manager.
using InsERT.Moria.ModelDanych;
using InsERT.Mox.BibliotekaDokumentow.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Moria.Klienci
{
    /// <summary>
    /// Unlike the nexo SDK, where partners live in the database, a partner here exists only in the
    /// memory of its Podmioty manager, and is saved there by Zapisz.
    /// </summary>
    public interface IPodmiot : IObiektBiznesowy<Podmiot>
    {
        bool Zmodyfikowany { get; }
        Uzytkownik OpiekunPodstawowy { get; set; }
        AdresPodmiotu DodajAdres(TypAdresu typ);
        void UsunAdres(AdresPodmiotu adres);
        void DodajOpiekuna(Uzytkownik uzytkownik);
        IMediaDokumenty MediaDokumenty();
        void WycofajZmiany();
        void Usun();
    }

    public interface IDanePodmiotow : IDaneSlownika<Podmiot>
    {
        IEnumerable<Podmiot> WyszukajWgNazwy(string nazwa);
    }

    public interface IPodmioty
    {
        IDanePodmiotow Dane { get; }
        IPodmiot UtworzFirme();
        IPodmiot UtworzOsobe();
        IPodmiot UtworzPracownika();
        IPodmiot UtworzWspolnika();
        IPodmiot UtworzOrganPodatkowy();
        IPodmiot UtworzZUS();
        IPodmiot UtworzFunduszPromocji();
        IPodmiot UtworzInstytucjeInna();
        IPodmiot Znajdz(string symbol);
        IPodmiot Znajdz(Podmiot podmiot);
        IPodmiot ZnajdzMojaFirme();
    }

    public class Podmioty : Slownik<Podmiot>, IPodmioty, IDanePodmiotow
    {
        public new IDanePodmiotow Dane => this;

        public IEnumerable<Podmiot> WyszukajWgNazwy(string nazwa)
        {
            return Wszystkie(p => p.NazwaSkrocona == nazwa);
        }

        public IPodmiot UtworzFirme() => Nowy(new Podmiot { Firma = new Firma() });
        public IPodmiot UtworzOsobe() => Nowy(new Podmiot { Osoba = new Osoba() });
        public IPodmiot UtworzPracownika() => Nowy(new Podmiot { Osoba = new Osoba() });
        public IPodmiot UtworzWspolnika() => Nowy(new Podmiot { Osoba = new Osoba() });
        public IPodmiot UtworzOrganPodatkowy() => Nowy(new Podmiot { Firma = new Firma() });
        public IPodmiot UtworzZUS() => Nowy(new Podmiot { Firma = new Firma() });
        public IPodmiot UtworzFunduszPromocji() => Nowy(new Podmiot { Firma = new Firma() });
        public IPodmiot UtworzInstytucjeInna() => Nowy(new Podmiot { Firma = new Firma() });

        public IPodmiot Znajdz(string symbol)
        {
            var podmiot = zapisane.FirstOrDefault(p => p.Sygnatura.PelnaSygnatura == symbol);
            return podmiot == null ? null : Nowy(podmiot);
        }

        public IPodmiot Znajdz(Podmiot podmiot)
        {
            return Nowy(podmiot);
        }

        /// <summary>
        /// Firma właściciela bazy: tu nie ma bazy, więc i jej nie ma
        /// </summary>
        public IPodmiot ZnajdzMojaFirme()
        {
            return null;
        }

        private IPodmiot Nowy(Podmiot podmiot)
        {
            return new PodmiotObiekt(podmiot, zapisane);
        }
    }

    internal class PodmiotObiekt : ObiektBiznesowy<Podmiot>, IPodmiot, IMediaDokumenty
    {
        public PodmiotObiekt(Podmiot dane, List<Podmiot> zapisane) : base(dane, zapisane)
        {
        }

        /// <summary>
        /// Always true here, since changes are not tracked, whereas nexo reports whether the
        /// partner was actually changed.
        /// </summary>
        public bool Zmodyfikowany => true;
        public Uzytkownik OpiekunPodstawowy { get; set; }

        public AdresPodmiotu DodajAdres(TypAdresu typ)
        {
            var adres = new AdresPodmiotu();
            Dane.Adresy.Add(adres);
            if (typ == null && Dane.AdresPodstawowy == null)
                Dane.AdresPodstawowy = adres;
            return adres;
        }

        public void UsunAdres(AdresPodmiotu adres)
        {
            Dane.Adresy.Remove(adres);
            if (Dane.AdresPodstawowy == adres)
                Dane.AdresPodstawowy = null;
        }

        public void DodajOpiekuna(Uzytkownik uzytkownik)
        {
            Dane.Opiekunowie.Add(new Opiekun { UzytkownikId = uzytkownik.Id });
        }

        public IMediaDokumenty MediaDokumenty()
        {
            return this;
        }

        /// <summary>
        /// The path is ignored: an empty MediaDokument is added to the partner's list, whereas nexo
        /// imports the file at that path.
        /// </summary>
        public IObiektBiznesowy<MediaDokument> ImportujMediaDokument(string sciezka)
        {
            var dokument = new ObiektBiznesowy<MediaDokument>(new MediaDokument(), Dane.MediaDokumenty);
            dokument.Zapisz();
            return dokument;
        }

        public void UstawZdjecieGlowne(MediaDokument dokument)
        {
            Dane.MediaDokumenty.Remove(dokument);
            Dane.MediaDokumenty.Insert(0, dokument);
        }

        /// <summary>
        /// Zmiany nie są śledzone: nie ma czego wycofać
        /// </summary>
        public void WycofajZmiany()
        {
        }
    }
}
