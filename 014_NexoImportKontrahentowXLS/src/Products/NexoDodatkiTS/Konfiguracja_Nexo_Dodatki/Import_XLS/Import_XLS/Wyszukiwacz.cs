/*
 * Applies spreadsheet cell values to a contractor object of the InsERT Moria Sfera API, one column
 * at a time, and wraps the outcome in report entries. A Wyszukiwacz is built from an Uchwyt
 * session and resolves the managers and dictionaries it needs once, in its constructor.
 * utworzPodmiot creates an empty contractor from a kind name or code, and znajdzCeche is then
 * called for each column name and value, writing into that contractor and returning a
 * PozycjaRaportu with any collected messages. kluczUpdatu must be set before znajdzCeche runs, and
 * with import false the column it names is left untouched and the Usuń column is read. Nothing
 * here saves the contractor; most errors become report text, but some cases throw to the caller.
 */
using System;
using System.Linq;
using InsERT.Moria.Aukcje;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.BibliotekaDokumentow.ObiektyBiznesowe;
using System.Drawing;
using System.IO;
using InsERT.Moria.DaneDomyslne;
using System.Net;
using InsERT.Moria.Wyszukiwarka;
using System.ComponentModel.DataAnnotations;
using InsERT.Mox.DataAnnotations;
using InsERT.Moria.Sprzedaz;
using InsERT.Moria.Flagi;
using InsERT.Moria.Dokumenty.Polecenia;
using InsERT.Moria.Kontekst;
using InsERT.Moria.BBRP;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Api;
using InsERT.Moria.Waluty;
using InsERT.Moria.Kasa;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Promocje;
using InsERT.Moria.Dzialania;

using InsERT.Moria.Uzytkownicy;
using InsERT.Moria.Mapowanie;
using InsERT.Moria.Dokumenty.Logistyka;


namespace Nexo_Import_Kontrahentow_XLS
{
    /// <summary>
    /// Stateful helper tied to one Uchwyt session. The constructor resolves every manager once, and
    /// the instance methods reuse them for every row, so one instance can serve many rows against
    /// the same session. The public kluczUpdatu property has no default and must be assigned before
    /// znajdzCeche, because the NIPUE, NIP, Nazwa Pełna, Nazwa and Symbol cases call Equals on it.
    /// </summary>
    public class Wyszukiwacz
    {
        /// <summary>
        /// Contractor manager, the only manager exposed publicly; utworzPodmiot uses it to create
        /// every kind of contractor.
        /// </summary>
        public IPodmioty managerPodmiotow;
        IGrupy grupyManager;
        IWojewodztwa wojewodztwa;
        IPanstwa panstwa;
        IRegiony regionyManager;
        IUzytkownicy userzyManager;
        ICenniki cennikiManager;
        IPoziomyCen poziomyCenManager;
        IRabaty rabaty;
        IFlagiWlasne flagi;
        IBranze managerBranze;
        ICechy managerCechy;
        IFormyPlatnosci formyPlatMgr;
        IWaluty walutyManager;
        /// <summary>
        /// Holds the predefined contact kinds (Telefon, Email, GaduGadu, Fax, Skype,
        /// StronaInternetowa) taken from DaneDomyslne rather than the manager itself; the contact
        /// cases assign these objects and compare existing contacts against their Nazwa.
        /// </summary>
        InsERT.Moria.ModelDanych.IRodzajeKontaktuDaneDomyslne rodzajeKontaktuManager;
        ITransakcjeHandlowe transHandlSp;
        IZrodlaPozyskania zrodlaPozyskaniaManager;
        IIstotnosciKlienta istotnosciKlientaManager;
        IWielkosciFirm wielkosciFirmManager;
        ISposobyDostaw sposobyDostawManager;

        /// <summary>
        /// Kept so the advanced custom field branch can create a PolaWlasneAdv2 accessor for the
        /// contractor being filled.
        /// </summary>
        public Uchwyt sfera { get; set; }
        /// <summary>
        /// Name of the column used to match existing contractors when updating. When znajdzCeche is
        /// called with import false and parametr equals this value, the NIPUE, NIP, Nazwa Pełna,
        /// Nazwa and Symbol cases return without writing, so the match key is never overwritten by
        /// its own cell.
        /// </summary>
        public string kluczUpdatu { get; set; }
        public Wyszukiwacz(Uchwyt sfera)
        {
            this.sfera = sfera;
            // These managers are requested with no protection, so if any request throws, the
            // exception leaves the constructor and no instance is created.
            this.managerPodmiotow = sfera.PodajObiektTypu<IPodmioty>();
            this.grupyManager = sfera.PodajObiektTypu<IGrupy>();
            this.wojewodztwa = sfera.PodajObiektTypu<IWojewodztwa>();
            this.panstwa = sfera.PodajObiektTypu<IPanstwa>();
            this.regionyManager = sfera.PodajObiektTypu<IRegiony>();
            this.userzyManager = sfera.PodajObiektTypu<IUzytkownicy>();
            this.flagi = sfera.PodajObiektTypu<IFlagiWlasne>();
            this.managerBranze = sfera.PodajObiektTypu<IBranze>();
            this.managerCechy = sfera.PodajObiektTypu<ICechy>();
            this.formyPlatMgr = sfera.PodajObiektTypu<IFormyPlatnosci>();
            this.walutyManager = sfera.PodajObiektTypu<IWaluty>();
            // Stores only the DaneDomyslne view of the contact kinds manager, which exposes the
            // predefined kinds used by the contact cases.
            this.rodzajeKontaktuManager = sfera.PodajObiektTypu<IRodzajeKontaktu>().DaneDomyslne;
            this.zrodlaPozyskaniaManager = sfera.PodajObiektTypu<IZrodlaPozyskania>();
            this.istotnosciKlientaManager = sfera.PodajObiektTypu<IIstotnosciKlienta>();
            this.wielkosciFirmManager = sfera.PodajObiektTypu<IWielkosciFirm>();

            // The price list, price level, discount, trade transaction and delivery method
            // managers are each requested in their own try block. If a request throws, the
            // exception is discarded, that field keeps its default null and the constructor
            // continues with the next one. Cennik dodatkowy, Cennik główny, the DomyslnyRabat
            // cases, both Trans. handlowa cases and Domyślny sposób dostawy read these fields.
            try
            {
                this.cennikiManager = sfera.PodajObiektTypu<ICenniki>();
            }
            catch (Exception)
            {

            }
            try
            {
                this.poziomyCenManager = sfera.PodajObiektTypu<IPoziomyCen>();
            }
            catch (Exception)
            {

            }
            try
            {
                this.rabaty = sfera.PodajObiektTypu<IRabaty>();
            }
            catch (Exception)
            {

            }
            try
            {
                this.transHandlSp = sfera.PodajObiektTypu<ITransakcjeHandlowe>();
            }
            catch (Exception)
            {

            }
            try
            {
                this.sposobyDostawManager = sfera.PodajObiektTypu<ISposobyDostaw>();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Writes one cell value into podmiot according to the exact column name in parametr,
        /// including case and Polish letters, and returns a PozycjaRaportu holding podmiot, the
        /// collected log text and the Usuń flag. Most failures are appended to log and the method
        /// returns normally. Over-long or empty names and symbols throw SystemException, and
        /// several cases rethrow any error as a new Exception with a field prefix, so the caller
        /// must catch per cell. Unknown column names not starting with a custom field prefix do
        /// nothing.
        /// </summary>
        public PozycjaRaportu znajdzCeche(string parametr, string wartosc, InsERT.Moria.Klienci.IPodmiot podmiot, bool import)
        {
            // log starts null and is only appended to; string concatenation treats null as empty,
            // so a cell that produces no message returns a null log rather than an empty string.
            string log = null;
            // Only the Usuń case changes this value; it becomes the third argument of the returned
            // PozycjaRaportu.
            bool dlaImportu = false;

            switch (parametr)
            {
                // EU VAT number: skipped when it is the update key during an update. Values over
                // 18 characters are logged and not written. On success PodatnikUE is also set to
                // true; if the NIPUE setter throws, PodatnikUE is left as it was and the message
                // is logged.
                case "NIPUE":
                    if (kluczUpdatu.Equals("NIPUE") && !import)
                        break;
                    if (wartosc.Length > 18)
                    {
                        log += "Za długi NIPUE (może mieć do 18 znaków); ";
                        break;

                    }
                    try
                    {
                        podmiot.Dane.NIPUE = wartosc;
                        podmiot.Dane.PodatnikUE = true;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Tax number: skipped when it is the update key during an update; over 16
                // characters is logged and not written. Unlike NIPUE, this case does not touch
                // PodatnikUE.
                case "NIP":
                    if (kluczUpdatu.Equals("NIP") && !import)
                        break;
                    if (wartosc.Length > 16)
                    {
                        log += "Za długi NIP (może mieć do 16 znaków); ";
                        break;

                    }
                    try
                    {
                        podmiot.Dane.NIP = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Full company name, applied only to companies: for any contractor where JestFirma
                // is false the cell is ignored. Over 512 characters the value is cut to 512 when
                // the global skrocNazwyCheckBox option is on; otherwise a SystemException leaves
                // the method, because the try below guards only the assignment. Example: a
                // 600-character name with the option on stores its first 512 characters.
                case "Nazwa Pełna":
                    if ((kluczUpdatu.Equals("Nazwa Pełna") && !import) || !podmiot.Dane.JestFirma())
                        break;
                    if (wartosc.Length > 512)
                    {
                        if (WyszukiwaczUstawienia.skrocNazwyCheckBox)
                            wartosc = wartosc.Substring(0, 512);
                        else
                            throw new SystemException("Za długa Nazwa Pełna (może mieć do 512 znaków); ");
                    }
                    try
                    {
                        podmiot.Dane.Firma.Nazwa = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Short name, stored in NazwaSkrocona and applied only to companies. The JestFirma
                // test comes first, so an empty Nazwa on a person passes silently, while on a
                // company an empty value throws. Over 128 characters follows the same
                // truncate-or-throw rule as the full name.
                case "Nazwa":
                    if ((kluczUpdatu.Equals("Nazwa") && !import) || !podmiot.Dane.JestFirma())
                        break;
                    if (wartosc.Length > 128)
                    {
                        if (WyszukiwaczUstawienia.skrocNazwyCheckBox)
                            wartosc = wartosc.Substring(0, 128);
                        else
                            throw new SystemException("Za długa Nazwa (może mieć do 128 znaków); ");
                    }
                    // A setter failure here is logged with a fixed message rather than the
                    // exception text.
                    if (wartosc != "")
                    {
                        try
                        {
                            podmiot.Dane.NazwaSkrocona = wartosc;
                        }
                        catch
                        {
                            log += "Będna Nazwa.\n";
                        }
                    }
                    else
                        throw new SystemException("Puste pole Nazwa; ");
                    break;
                // Symbol applies to every contractor kind and is written to
                // Sygnatura.PelnaSygnatura. Over 64 characters is truncated or throws depending on
                // skrocNazwyCheckBox, and an empty symbol always throws, so a row cannot leave its
                // symbol blank through this column.
                case "Symbol":
                    if ((kluczUpdatu.Equals("Symbol") && !import))
                        break;
                    if (wartosc.Length > 64)
                    {
                        if (WyszukiwaczUstawienia.skrocNazwyCheckBox)
                            wartosc = wartosc.Substring(0, 64);
                        else
                            throw new SystemException("Za długi Symbol (maksymalny możliwy może mieć 64 znaki); ");
                    }
                    if (wartosc != "")
                    {
                        try
                        {
                            podmiot.Dane.Sygnatura.PelnaSygnatura = wartosc;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        throw new SystemException("Puste pole Symbol; ");
                    break;
                // Surname and first name are written only for persons and are ignored for other
                // kinds. There is no try here, so an exception from either setter leaves the
                // method unlogged.
                case "Nazwisko":
                    if (podmiot.Dane.JestOsoba())
                        podmiot.Dane.Osoba.Nazwisko = wartosc;
                    break;
                case "Imie":
                    if (podmiot.Dane.JestOsoba())
                        podmiot.Dane.Osoba.Imie = wartosc;
                    break;
                // An empty cell leaves PESEL unchanged. A value on a contractor that is not a
                // person throws inside the try and is logged. The literal text null, in any letter
                // case, clears the number through JestNull, e.g. "NULL" stores null while "12345"
                // is stored as given.
                case "PESEL":
                    try
                    {
                        if (!string.IsNullOrEmpty(wartosc))
                        {
                            if (!podmiot.Dane.JestOsoba())
                                throw new Exception("Podmiot nie jest osobą i nie można przypisać mu numeru PESEL");

                            if (JestNull(wartosc))
                            {
                                podmiot.Dane.Osoba.PESEL = null;
                            }
                            else
                            {
                                podmiot.Dane.Osoba.PESEL = wartosc;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas ustawiania pola PESEL: " + e.Message + "\n";
                    }
                    break;
                // REGON and KRS are written through Dane.Firma; any exception raised while
                // reaching Firma or setting the value is logged. An empty cell writes an empty
                // string.
                case "REGON":
                    try
                    {
                        podmiot.Dane.Firma.REGON = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                case "KRS":
                    try
                    {
                        podmiot.Dane.Firma.KRS = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Written unconditionally, so an empty cell replaces existing remarks with an
                // empty string.
                case "Uwagi":
                    try
                    {
                        podmiot.Dane.Uwagi = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Every address column writes into the primary address; when Dane.AdresPodstawowy
                // is null, an address is first created with DodajAdres(null) and the value is set
                // on its details. Values are cut silently to fixed limits (Poczta 64, Ulica 64, Nr
                // Domu 9, Nr Lokalu 10, Miejscowość 64, Kod pocztowy 10), unlike the name columns,
                // which follow skrocNazwyCheckBox. Example: a postal code "12345678901" is stored
                // as "1234567890".
                case "Poczta":
                    try
                    {
                        if (wartosc.Length > 64)
                            wartosc = wartosc.Substring(0, 64);
                        if (podmiot.Dane.AdresPodstawowy == null)
                            podmiot.DodajAdres(null).Szczegoly.Poczta = wartosc;
                        else
                            podmiot.Dane.AdresPodstawowy.Szczegoly.Poczta = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                case "Ulica":
                    try
                    {
                        if (wartosc.Length > 64)
                            wartosc = wartosc.Substring(0, 64);
                        if (podmiot.Dane.AdresPodstawowy == null)
                            podmiot.DodajAdres(null).Szczegoly.Ulica = wartosc;
                        else
                            podmiot.Dane.AdresPodstawowy.Szczegoly.Ulica = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // House number is cut to 9 characters, e.g. "123456789A" becomes "123456789".
                case "Nr Domu":
                    try
                    {
                        if (wartosc.Length > 9)
                            wartosc = wartosc.Substring(0, 9);
                        if (podmiot.Dane.AdresPodstawowy == null)
                            podmiot.DodajAdres(null).Szczegoly.NrDomu = wartosc;
                        else
                            podmiot.Dane.AdresPodstawowy.Szczegoly.NrDomu = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                case "Nr Lokalu":
                    try
                    {
                        if (wartosc.Length > 10)
                            wartosc = wartosc.Substring(0, 10);
                        if (podmiot.Dane.AdresPodstawowy == null)
                            podmiot.DodajAdres(null).Szczegoly.NrLokalu = wartosc;
                        else
                            podmiot.Dane.AdresPodstawowy.Szczegoly.NrLokalu = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // The town is written into both Miejscowosc and Poczta, so column order matters: a
                // Poczta column processed after Miejscowość keeps its own value, while one
                // processed before it is overwritten by the town name.
                case "Miejscowość":
                    try
                    {
                        if (wartosc.Length > 64)
                            wartosc = wartosc.Substring(0, 64);
                        if (podmiot.Dane.AdresPodstawowy == null)
                        {
                            // The new address is held in a local so both fields land on the same
                            // object instead of calling DodajAdres twice.
                            var adres = podmiot.DodajAdres(null);
                            adres.Szczegoly.Miejscowosc = wartosc;
                            adres.Szczegoly.Poczta = wartosc;
                        }
                        else
                        {
                            podmiot.Dane.AdresPodstawowy.Szczegoly.Miejscowosc = wartosc;
                            podmiot.Dane.AdresPodstawowy.Szczegoly.Poczta = wartosc;
                        }
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                case "Kod pocztowy":
                    try
                    {
                        if (wartosc.Length > 10)
                            wartosc = wartosc.Substring(0, 10);
                        if (podmiot.Dane.AdresPodstawowy == null)
                            podmiot.DodajAdres(null).Szczegoly.KodPocztowy = wartosc;
                        else
                            podmiot.Dane.AdresPodstawowy.Szczegoly.KodPocztowy = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Province: blank cells are ignored. The name is compared case-insensitively
                // against every province from the dictionary and the first match is assigned; no
                // match is logged with the cell text.
                case "Województwo":
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var wojewodztwo = wojewodztwa.Dane.Wszystkie().Where(w => w.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                            if (wojewodztwo != null)
                            {
                                try
                                {
                                    if (podmiot.Dane.AdresPodstawowy == null)
                                        podmiot.DodajAdres(null).Szczegoly.Wojewodztwo = wojewodztwo;
                                    else
                                        podmiot.Dane.AdresPodstawowy.Szczegoly.Wojewodztwo = wojewodztwo;
                                }
                                catch (Exception e)
                                {
                                    log += e.Message + "\n";
                                }
                            }
                            else
                                log += "Nie znaleziono województwa (" + wartosc + ").\n";
                        }

                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }

                    break;
                // Country of the primary address: blank cells are ignored. A country matches when
                // the cell equals its Nazwa or its KodPanstwaUE, ignoring case, and it is set on
                // the address itself rather than on Szczegoly. The lookup sits outside the try, so
                // only the assignment errors are logged.
                case "Państwo":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    {
                        var panstwo = panstwa.Dane.Wszystkie()
                                            .FirstOrDefault
                        (
                            x =>
                                x.Nazwa.ToLower() == wartosc.ToLower() ||
                                x.KodPanstwaUE.ToLower() == wartosc.ToLower()
                        );
                        if (panstwo != null)
                        {
                            try
                            {
                                if (podmiot.Dane.AdresPodstawowy == null)
                                    podmiot.DodajAdres(null).Panstwo = panstwo;
                                else
                                    podmiot.Dane.AdresPodstawowy.Panstwo = panstwo;
                            }
                            catch (Exception e)
                            {
                                log += e.Message + "\n";
                            }
                        }
                        else
                            log += "Nie znaleziono Państwa (" + wartosc + ").\n";
                    }
                    break;
                // Country of registration for the EU VAT number, stored in
                // Dane.PanstwoRejestracji, separate from the address country. The cell is trimmed
                // and uppercased once and compared with uppercased names and EU codes, e.g. " pl "
                // becomes "PL" before matching.
                case "NIPUE-Kraj":
                    if (string.IsNullOrEmpty(wartosc)) break;
                    {
                        var kraj = wartosc.Trim().ToUpper();
                        var panstwo = panstwa.Dane.Wszystkie().Where
                        (
                            x =>
                                x.Nazwa.ToUpper() == kraj ||
                                x.KodPanstwaUE.ToUpper() == kraj).FirstOrDefault();
                        if (panstwo != null)
                        {
                            try
                            {
                                podmiot.Dane.PanstwoRejestracji = panstwo;
                            }
                            catch (Exception e)
                            {
                                log += e.Message + "\n";
                            }
                        }
                        else
                            log += "Nie znaleziono Państwa dla NIPUE-Kraj(" + wartosc + ").\n";
                    }
                    break;

                // Region: blank cells are ignored. A missing region is thrown inside the try, so
                // it ends up in the log with the prefix, not outside the method.
                case "Region":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        var region = regionyManager.Dane.Wszystkie().Where(x => x.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                        if (region == null)
                            throw new Exception("Nie znaleziono regionu o nazwie: " + wartosc);
                        podmiot.Dane.Region = region;
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas przypisywania Regionu: " + e.Message + "\n";
                    }
                    break;
                // Caretaker: the cell is matched case-insensitively against both Login and Nazwa
                // of all users and the first hit is taken. There is no blank check, so an empty
                // cell only finds a user whose login or name is empty, otherwise it logs a
                // not-found message.
                case "Opiekun":
                    var user = userzyManager.Dane.Wszystkie().Where(p => p.Login.ToLower() == wartosc.ToLower() || p.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();

                    if (user != null)
                    {
                        try
                        {
                            // A user not yet among Opiekunowie (compared by UzytkownikId) is added
                            // first and then made primary; one already listed is only made
                            // primary. Either way OpiekunPodstawowy ends up as this user.
                            if (podmiot.Dane.Opiekunowie.FirstOrDefault(x => x.UzytkownikId == user.Id) == null)
                            {
                                podmiot.DodajOpiekuna(user);
                                podmiot.OpiekunPodstawowy = user;
                            }
                            else
                                podmiot.OpiekunPodstawowy = user;


                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Nie znaleziono opiekuna o loginie lub nazwie (" + wartosc + ").\n";
                    break;
                case "Zdjęcie":
                    if (!(wartosc != ""))
                        break;
                    if (wartosc.Contains("http://") || wartosc.Contains("https://"))
                    {
                        try
                        {
                            using (WebClient client = new WebClient())
                            {
                                client.DownloadFile(wartosc, Path.GetTempPath() + "img.bin");
                                // The import reads the downloaded temp file, which is why deletion
                                // happens only after it.
                                podmiot.MediaDokumenty().ImportujMediaDokument(Path.GetTempPath() + "img.bin");
                                System.IO.File.Delete(Path.GetTempPath() + "img.bin");
                            }
                        }
                        catch (Exception e)
                        {
                            log += e.Message;
                        }
                    }
                    else if (
                             wartosc.Contains(".jpg")
                          || wartosc.Contains(".png")
                          || wartosc.Contains(".jpeg")
                          || wartosc.Contains(".bmp")
                        )
                    {
                        if (System.IO.File.Exists(wartosc))
                        {
                            try
                            {
                                podmiot.MediaDokumenty().ImportujMediaDokument(wartosc);
                            }
                            catch (Exception e)
                            {
                                log += e.Message;
                            }
                        }
                        else
                            log += "Nie znaleziono takiego pliku.\n";
                    }
                    else
                        log += "Nierozpoznany format pliku.\n";
                    break;
                // Phone and the five contact cases after it share one pattern: an empty cell is
                // ignored, and a contact is added only when no existing contact of the same kind
                // has the same value ignoring case. The new contact becomes primary only if no
                // contact of that kind is already primary. Example: first phone "600" becomes
                // primary, a second phone "700" is added as non-primary, and "600" again adds
                // nothing.
                case "Telefon":
                    if (!(wartosc != ""))
                        break;
                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.Telefon.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var tel = new Kontakt();
                        // The contact is added to the collection before its kind and value are
                        // set; the primary check below then finds only contacts already present
                        // with Podstawowy true.
                        podmiot.Dane.Kontakty.Add(tel);
                        tel.Rodzaj = rodzajeKontaktuManager.Telefon;
                        tel.Wartosc = wartosc;
                        // The primary check matches kinds by the literal name "telefon", while the
                        // duplicate check above compares with
                        // rodzajeKontaktuManager.Telefon.Nazwa.
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "telefon" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            tel.Podstawowy = false;
                        }
                        else
                            tel.Podstawowy = true;
                    }
                    break;
                // E-mail contact, same pattern as the phone case; the primary check uses the
                // literal kind name "e-mail".
                case "E-mail":
                    if (!(wartosc != ""))
                        break;
                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.Email.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var email = new Kontakt();
                        podmiot.Dane.Kontakty.Add(email);
                        email.Rodzaj = rodzajeKontaktuManager.Email;
                        email.Wartosc = wartosc;
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "e-mail" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            email.Podstawowy = false;
                        }
                        else
                            email.Podstawowy = true;
                    }
                    break;
                // Instant messenger contact using the GaduGadu kind; the primary check uses the
                // literal kind name "GaduGadu".
                case "GG":
                    if (!(wartosc != ""))
                        break;
                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.GaduGadu.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var gg = new Kontakt();
                        podmiot.Dane.Kontakty.Add(gg);
                        gg.Rodzaj = rodzajeKontaktuManager.GaduGadu;
                        gg.Wartosc = wartosc;
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "GaduGadu" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            gg.Podstawowy = false;
                        }
                        else
                            gg.Podstawowy = true;
                    }
                    break;
                // Fax contact using the Fax kind; the primary check uses the literal kind name
                // "fax".
                case "Faks":
                    if (!(wartosc != ""))
                        break;

                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.Fax.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var fax = new Kontakt();
                        podmiot.Dane.Kontakty.Add(fax);
                        fax.Rodzaj = rodzajeKontaktuManager.Fax;
                        fax.Wartosc = wartosc;
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "fax" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            fax.Podstawowy = false;
                        }
                        else
                            fax.Podstawowy = true;
                    }
                    break;
                // Skype contact; the primary check uses the literal kind name "Skype".
                case "Skype":
                    if (!(wartosc != ""))
                        break;

                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.Skype.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var skype = new Kontakt();
                        podmiot.Dane.Kontakty.Add(skype);
                        skype.Rodzaj = rodzajeKontaktuManager.Skype;
                        skype.Wartosc = wartosc;
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "Skype" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            skype.Podstawowy = false;
                        }
                        else
                            skype.Podstawowy = true;
                    }
                    break;
                // Website contact using the StronaInternetowa kind; the primary check uses the
                // literal kind name "strona internetowa".
                case "Strona internetowa":
                    if (!(wartosc != ""))
                        break;

                    if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == rodzajeKontaktuManager.StronaInternetowa.Nazwa && k.Wartosc.ToLower() == wartosc.ToLower()).FirstOrDefault() == null)
                    {
                        var kontakt = new Kontakt();
                        podmiot.Dane.Kontakty.Add(kontakt);
                        kontakt.Rodzaj = rodzajeKontaktuManager.StronaInternetowa;
                        kontakt.Wartosc = wartosc;
                        if (podmiot.Dane.Kontakty.Where(k => k.Rodzaj.Nazwa == "strona internetowa" && k.Podstawowy == true).FirstOrDefault() != null)
                        {
                            kontakt.Podstawowy = false;
                        }
                        else
                            kontakt.Podstawowy = true;
                    }
                    break;
                // The Usuń flag is read only when import is false: 1, TAK or TRUE sets it, 0, NIE
                // or FALSE clears it, and anything else, including an empty cell, is logged. When
                // import is true the cell is not parsed and a notice is logged whatever it holds,
                // even when empty.
                case "Usuń":
                    if (!import)
                    {
                        if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                            dlaImportu = true;
                        else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                            dlaImportu = false;
                        else
                            log += "Błędna wartość pola Usuń - musi być: 0/1/TAK/NIE/TRUE/FALSE;  ";
                    }
                    else
                        log += "Wartość pola Usuń jest pomijana przy imporcie.\n";
                    break;
                // Active flag: blank cells are ignored. Accepted values, compared after ToUpper,
                // are 1/TAK/TRUE/YES/T for true and 0/NIE/FALSE/NO/N for false; anything else is
                // logged and the flag stays unchanged. The error text lists only six of the
                // accepted values.
                case "Aktywny":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE") || wartosc.ToUpper().Equals("YES") || wartosc.ToUpper().Equals("T"))
                            podmiot.Dane.Aktywny = true;
                        else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE") || wartosc.ToUpper().Equals("NO") || wartosc.ToUpper().Equals("N"))
                            podmiot.Dane.Aktywny = false;
                        else
                            log += "Błędna wartość pola Aktywny - pole przyjmuje wartości: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas aktywacji/deaktywacji: " + e.Message + "\n";
                    }

                    break;
                // Loyalty programme membership flag, parsed with the same ten accepted values as
                // Aktywny; blank cells are ignored.
                case "Uczestnik programu lojalnościowego":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE") || wartosc.ToUpper().Equals("YES") || wartosc.ToUpper().Equals("T"))
                            podmiot.Dane.UczestnikProgramuLojalnosciowego = true;
                        else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE") || wartosc.ToUpper().Equals("NO") || wartosc.ToUpper().Equals("N"))
                            podmiot.Dane.UczestnikProgramuLojalnosciowego = false;
                        else
                            log += "Błędna wartość pola Uczestnik programu lojalnościowego - pole przyjmuje wartości: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Card number is written to the first entry of
                // UczestnictwaProgramowLojalnosciowych only. When the contractor has no
                // participation entry the cell is dropped without a message; when it has one, an
                // empty cell writes an empty card number.
                case "Uczestnik programu lojalnościowego-Nr karty":
                    try
                    {
                        var uczestnictwo = podmiot.Dane.UczestnictwaProgramowLojalnosciowych.FirstOrDefault();
                        if (uczestnictwo != null)
                            uczestnictwo.NumerKarty = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas ustawiania Uczestnik programu lojalnościowego-Nr karty: " + e.Message + "\n";
                    }
                    break;
                // Loyalty points: blank cells are ignored and the first participation is used, if
                // any. Dots become commas and spaces are removed before Decimal.TryParse in the
                // current culture, so "1 234.5" becomes "1234,5", which parses as 1234.5 under a
                // comma decimal separator. Unparseable text is thrown and logged with the prefix.
                case "Uczestnik programu lojalnościowego-Punkty":
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var uczestnictwo = podmiot.Dane.UczestnictwaProgramowLojalnosciowych.FirstOrDefault();
                            if (uczestnictwo != null)
                            {
                                decimal punkty;
                                if (Decimal.TryParse(wartosc.Replace(".", ",").Replace(" ", ""), out punkty))
                                    uczestnictwo.Punkty = punkty;
                                else
                                    throw new Exception("Wartość \"" + wartosc + "\" nie jest liczbą. Punkty muszą być liczbą");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas ustawiania Uczestnik programu lojalnościowego-Punkty: " + e.Message + "\n";
                    }
                    break;
                // Issue date of the first loyalty participation: blank is ignored, the text null
                // (any case, surrounding spaces allowed) clears the date, and anything else must
                // parse with DateTime.TryParse in the current culture or is logged.
                case "Uczestnik programu lojalnościowego-Data wydania":
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var uczestnictwo = podmiot.Dane.UczestnictwaProgramowLojalnosciowych.FirstOrDefault();
                            if (uczestnictwo != null)
                            {
                                DateTime dataWydania;
                                if (wartosc.ToLower().Trim() == "null")
                                    uczestnictwo.DataWydania = null;
                                else if (DateTime.TryParse(wartosc, out dataWydania))
                                    uczestnictwo.DataWydania = dataWydania;
                                else
                                    throw new Exception("Wartość \"" + wartosc + "\" nie jest poprawną datą");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas ustawiania Uczestnik programu lojalnościowego-Data wydania: " + e.Message + "\n";
                    }
                    break;
                // Expiry date of the first loyalty participation, with the same null, blank and
                // parsing rules as the issue date.
                case "Uczestnik programu lojalnościowego-Data ważności":
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var uczestnictwo = podmiot.Dane.UczestnictwaProgramowLojalnosciowych.FirstOrDefault();
                            if (uczestnictwo != null)
                            {
                                DateTime dataWaznosci;
                                if (wartosc.ToLower().Trim() == "null")
                                    uczestnictwo.DataWaznosci = null;
                                else if (DateTime.TryParse(wartosc, out dataWaznosci))
                                    uczestnictwo.DataWaznosci = dataWaznosci;
                                else
                                    throw new Exception("Wartość \"" + wartosc + "\" nie jest poprawną datą");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Błąd podczas ustawiania Uczestnik programu lojalnościowego-Data ważności: " + e.Message + "\n";
                    }
                    break;
                // Whether the contractor's message is shown, parsed with the same ten accepted
                // boolean values as Aktywny; blank cells are ignored.
                case "Komunikat-Wyświetlaj":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE") || wartosc.ToUpper().Equals("YES") || wartosc.ToUpper().Equals("T"))
                            podmiot.Dane.WyswietlajKomunikat = true;
                        else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE") || wartosc.ToUpper().Equals("NO") || wartosc.ToUpper().Equals("N"))
                            podmiot.Dane.WyswietlajKomunikat = false;
                        else
                            log += "Błędna wartość pola Komunikat-Wyświetlaj - pole przyjmuje wartości: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Start of message display: ZAWSZE in any case clears the date, meaning no start
                // date is set; the break inside the try leaves the switch at once. Otherwise the
                // cell must parse as a date in the current culture or the accepted forms are
                // logged.
                case "Komunikat-Wyświetlaj od":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        if (wartosc.ToUpper().Equals("ZAWSZE"))
                        {
                            podmiot.Dane.WyswietlajKomunikatOd = null;
                            break;
                        }
                        DateTime time;
                        if (DateTime.TryParse(wartosc, out time))
                            podmiot.Dane.WyswietlajKomunikatOd = time;
                        else
                            log += "Błędna wartość pola Komunikat-Wyświetlaj od - pole przyjmuje wartości: \"Zawsze\" lub Datę.\n";
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Message form is stored as a number 0 to 4. Comparisons use the uppercased cell:
                // Komunikat gives 0; KomunikatZInformacja, INFORMACJA or text containing Z
                // INFORMACJĄ gives 1; the warning variants give 2; TylkoInformacja or TYLKO
                // INFORMACJA gives 3; TylkoOstrzeżenie or TYLKO OSTRZEŻENIE (with or without
                // diacritics) gives 4. Example: "Komunikat z informacją" uppercases to "KOMUNIKAT
                // Z INFORMACJĄ", which contains the 1 pattern.
                case "Komunikat-Forma":
                    if (string.IsNullOrWhiteSpace(wartosc))
                        break;
                    try
                    {
                        if (wartosc.ToUpper().Equals("Komunikat".ToUpper()))
                            podmiot.Dane.WyswietlajKomunikatJako = 0;
                        else if (wartosc.ToUpper().Equals("KomunikatZInformacja".ToUpper()) || wartosc.ToUpper().Equals("INFORMACJA") || wartosc.ToUpper().Contains("Z INFORMACJĄ"))
                            podmiot.Dane.WyswietlajKomunikatJako = 1;
                        else if (wartosc.ToUpper().Equals("KomunikatZOstrzeżeniem".ToUpper()) || wartosc.ToUpper().Equals("OSTRZEZENIE") || wartosc.ToUpper().Equals("OSTRZEŻENIE") || wartosc.ToUpper().Contains("Z OSTRZEŻENIEM"))
                            podmiot.Dane.WyswietlajKomunikatJako = 2;
                        else if (wartosc.ToUpper().Equals("TylkoInformacja".ToUpper()) || wartosc.ToUpper().Equals("TYLKO INFORMACJA"))
                            podmiot.Dane.WyswietlajKomunikatJako = 3;
                        else if (wartosc.ToUpper().Equals("TylkoOstrzeżenie".ToUpper()) || wartosc.ToUpper().Equals("TYLKO OSTRZEZENIE") || wartosc.ToUpper().Equals("TYLKO OSTRZEŻENIE"))
                            podmiot.Dane.WyswietlajKomunikatJako = 4;
                        else
                            log += "Błędna wartość pola Komunikat-Forma - pole przyjmuje wartości: Informacja/Ostrzeżenie/Tylko informacja/Tylko ostrzeżenie.\n";
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Message text is always written, so an empty cell clears existing text.
                case "Komunikat-Tekst":
                    try
                    {
                        podmiot.Dane.TekstKomunikatu = wartosc;
                    }
                    catch (Exception e)
                    {
                        log += e.Message + "\n";
                    }
                    break;
                // Maximum number of unpaid documents: empty cells are ignored and the value must
                // parse with Int32.TryParse; a failure logs only the column name.
                case "Maks. liczba niespłaconych dokumentów":
                    if (!(wartosc != ""))
                        break;
                    if (Int32.TryParse(wartosc, out int maksNiesplaconych))
                    {
                        try
                        {
                            podmiot.Dane.MaksymalnaLiczbaNiesplaconychDok = maksNiesplaconych;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Maks. liczba niespłaconych dokumentów.\n";
                    break;
                // Maximum days overdue, same integer rules as the unpaid documents limit.
                case "Maks. liczba dni spóźnień":
                    if (!(wartosc != ""))
                        break;
                    if (Int32.TryParse(wartosc, out int maksLiczbaSp))
                    {
                        try
                        {
                            podmiot.Dane.MaksymalnyLiczbaDniSpoznien = maksLiczbaSp;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Maks. liczba dni spóźnień.\n";
                    break;
                // Trade credit limit parsed with Decimal.TryParse in the current culture, with no
                // dot or space normalisation as the points case does.
                case "Maks. wartość kredytu kupieckiego":
                    if (!(wartosc != ""))
                        break;
                    if (Decimal.TryParse(wartosc, out decimal maksWarKredytu))
                    {
                        try
                        {
                            podmiot.Dane.LimitKredytuKupieckiego = maksWarKredytu;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu Maks. wartość kredytu kupieckiego.\n";
                    break;
                // Default payment form: the name is matched case-insensitively, then all existing
                // default forms are removed and one new FormaPlatnosciPodmiotu for the found form
                // is added with Procent 100. An unknown name is thrown inside the try and logged.
                case "Forma płatności":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var formaPlatnosci = formyPlatMgr.Dane.Wszystkie().Where(f => f.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                        if (formaPlatnosci != null)
                        {
                            podmiot.Dane.DomyslneFormyPlatnosci.Clear();
                            // The new entry is added to the collection before its form and
                            // percentage are set.
                            var formaPodmiotu = new FormaPlatnosciPodmiotu();
                            podmiot.Dane.DomyslneFormyPlatnosci.Add(formaPodmiotu);
                            formaPodmiotu.FormaPlatnosci = formaPlatnosci;
                            formaPodmiotu.Procent = 100;
                        }
                        else
                            throw new Exception("Nie znaleziono formy płatności o nazwie \"" + wartosc + "\"");
                    }
                    catch (Exception e)
                    {
                        log += "Błąd przy ustawianiu pola Forma płatności: " + e.Message + "\n";
                    }
                    break;
                // Deferred payment form for trade credit: NIE ZEZWALAJ or NIE (any case) sets the
                // form of DomyslnaFormaOdroczona to null; any other value must match a payment
                // form name ignoring case, otherwise the not-found error is logged.
                case "Kredyt Kupiecki Forma":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (wartosc.ToUpper() == "NIE ZEZWALAJ" || wartosc.ToUpper() == "NIE")
                            podmiot.Dane.DomyslnaFormaOdroczona().FormaPlatnosci = null;
                        else
                        {
                            var forma = formyPlatMgr.Dane.Wszystkie().Where(f => f.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                            if (forma != null)
                                podmiot.Dane.DomyslnaFormaOdroczona().FormaPlatnosci = forma;
                            else
                                throw new Exception("Nie znaleziono formy płatności " + wartosc);
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Błąd przy ustawianiu Kredy Kupiecki Forma: " + e.Message + "\n";
                    }
                    break;
                // Allows trade credit: TAK, TRUE or 1 sets it, NIE, NO, FALSE or 0 clears it,
                // comparing after ToUpper; other text is thrown and logged. YES and T are not
                // accepted here, unlike Aktywny.
                case "Kredyt Kupiecki Zezwalaj":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (wartosc.ToUpper() == "TAK" || wartosc.ToUpper() == "TRUE" || wartosc == "1")
                            podmiot.Dane.ZezwalajNaKredytKupiecki = true;
                        else if (wartosc.ToUpper() == "NIE" || wartosc.ToUpper() == "NO" || wartosc.ToUpper() == "FALSE" || wartosc == "0")
                            podmiot.Dane.ZezwalajNaKredytKupiecki = false;
                        else
                            throw new Exception("Nieprawidłowa warotść pola. Dostępne wartości, to: tak/nie/true/false/1/0");
                    }
                    catch (Exception e)
                    {
                        log += "Błąd przy ustawianiu Kredy Kupiecki Zezwalaj: " + e.Message + "\n";
                    }
                    break;
                // Maximum credit payment term as an integer; unparseable text is logged.
                case "Kredyt Kupiecki MaksTerminPłatności":
                    if (!(wartosc != ""))
                        break;
                    if (Int32.TryParse(wartosc, out int maxTerminPlat))
                    {
                        try
                        {
                            podmiot.Dane.MaksymalnyTerminPlatnosciKredytu = maxTerminPlat;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu Kredyt Kupiecki MaksTerminPłatności.\n";
                    break;
                // Default payment term for sales as an integer; unparseable text is logged.
                case "Kredyt Kupiecki TerminPlatnosciSprzedaz":
                    if (!(wartosc != ""))
                        break;
                    if (Int32.TryParse(wartosc, out int terminPlatSprzedaz))
                    {
                        try
                        {
                            podmiot.Dane.TerminPlatnosciSprzedaz = terminPlatSprzedaz;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu Kredyt Kupiecki TerminPlatnosciSprzedaz.\n";
                    break;
                // Default payment term for purchases as an integer; unparseable text is logged.
                case "Kredyt Kupiecki TerminPlatnosciZakup":
                    if (!(wartosc != ""))
                        break;
                    if (Int32.TryParse(wartosc, out int terminPlatZakup))
                    {
                        try
                        {
                            podmiot.Dane.TerminPlatnosciZakup = terminPlatZakup;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu Kredyt Kupiecki TerminPlatnosciZakup.\n";
                    break;
                // Share of the deferred default payment form. Any parsed value above 1 is treated
                // as a percentage and divided by 100; values up to 1 are taken as fractions.
                // Examples: 30 becomes 0.3, 0.3 stays 0.3, 1 stays 1, and 1.5 becomes 0.015.
                case "Kredyt Kupiecki Domyślny":
                    if (!(wartosc != ""))
                        break;
                    if (Decimal.TryParse(wartosc, out decimal procentKredytu))
                    {
                        if (procentKredytu > 1)
                            procentKredytu /= 100;
                        try
                        {
                            podmiot.Dane.DomyslnaFormaOdroczona().Procent = procentKredytu;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu Kredyt Kupiecki Domyślny.\n";
                    break;
                // Main price level: empty cells are ignored. The text is rewritten with its first
                // letter uppercase and the rest lowercase, e.g. "dETAL" becomes "Detal"; because
                // the lookup compares lowercase anyway, the rewrite only shows in the log message.
                // The match runs over price levels and its result is assigned to PoziomCen.
                case "Cennik główny":
                    if (!(wartosc != ""))
                        break;
                    wartosc = wartosc.First().ToString().ToUpper() + string.Join("", wartosc.ToLower().Skip(1));
                    var cennik = poziomyCenManager.Dane.Wszystkie().Where(c => c.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                    if (cennik != null)
                    {
                        try
                        {
                            podmiot.Dane.PoziomCen = cennik;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Nie znaleziono takiego poziomu cen(" + wartosc + ").\n";
                    break;
                // Cash accounting flag accepts 0/1/TAK/NIE/TRUE/FALSE only. There is no blank
                // check, so an empty cell logs the error message and leaves the flag unchanged.
                case "Metoda kasowa":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                    {
                        podmiot.Dane.MetodaKasowa = true;
                    }
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                    {
                        podmiot.Dane.MetodaKasowa = false;
                    }
                    else
                        log += "Błędna wartość pola Metoda kasowa - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                // Additional price list: same capitalisation as the main price level, but matched
                // against Tytul of price lists; ToList loads every price list before the in-memory
                // filter.
                case "Cennik dodatkowy":
                    if (!(wartosc != ""))
                        break;
                    wartosc = wartosc.First().ToString().ToUpper() + string.Join("", wartosc.ToLower().Skip(1));
                    var cennikDod = cennikiManager.Dane.Wszystkie().ToList().Where(c => c.Tytul.ToLower() == wartosc.ToLower()).FirstOrDefault();
                    if (cennikDod != null)
                    {
                        try
                        {
                            podmiot.Dane.CennikDodatkowy = cennikDod;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Nie znaleziono takiego Cennik dodatkowy(" + wartosc + ").\n";
                    break;
                // Document calculation mode: brutto or netto, ignoring case, select the matching
                // operation ID; other text is logged. An exception from the setter is rethrown
                // with a prefix and leaves the method.
                case "Dokument liczony":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (wartosc.ToLower() == "brutto")
                            podmiot.Dane.DokumentLiczony = InsERT.Moria.Dokumenty.Logistyka.OperacjePrzeliczaniaPozycji.Brutto_ID;
                        else if (wartosc.ToLower() == "netto")
                            podmiot.Dane.DokumentLiczony = InsERT.Moria.Dokumenty.Logistyka.OperacjePrzeliczaniaPozycji.Netto_ID;
                        else
                            log += "Nierozpoznana wartość dla pola Dokument liczony, przyjmuje wartości: brutto/netto\n";
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Dokument liczony: " + e.Message);
                    }
                    break;
                // Amount discount: the parsed amount is written to the Rabat object the contractor
                // currently references, and Procentowy is set to false on that same object.
                case "DomyslnyRabatKwota":
                    if (!(wartosc != ""))
                        break;
                    if (Decimal.TryParse(wartosc, out decimal decWartosc))
                    {
                        try
                        {
                            podmiot.Dane.Rabat.Kwota = decWartosc;
                            podmiot.Dane.Rabat.Procentowy = false;
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    else
                        log += "Błąd podczas odczytu DomyslnyRabatKwota\n";
                    break;
                // Percentage discount: the parsed value must equal a discount's Procent exactly,
                // so "10" matches a discount of 10.00 but not 10.5; the first match replaces
                // Dane.Rabat. The break inside the block ends the case.
                case "DomyslnyRabatProcent":
                    if (!(wartosc != ""))
                        break;
                    {
                        decimal rabatProc;
                        if (Decimal.TryParse(wartosc, out rabatProc))
                        {
                            try
                            {
                                var rabat = rabaty.Dane.Wszystkie().Where(r => r.Procent == rabatProc).FirstOrDefault();
                                if (rabat != null)
                                    podmiot.Dane.Rabat = rabat;
                                else
                                    log += "Nie znaleziono rabatu o wartości " + wartosc;
                            }
                            catch (Exception e)
                            {
                                log += "Bład przy polu DomyslnyRabatProcent: " + e.Message + "\n";
                            }
                        }
                        else
                            log += "Błąd podczas odczytu DomyslnyRabatProcent\n";
                        break;
                    }
                // Named discount: the first discount whose Nazwa matches ignoring case replaces
                // Dane.Rabat; no match is logged.
                case "DomyslnyRabatNazwa":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var rabat = rabaty.Dane.Wszystkie().Where(r => r.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                        if (rabat != null)
                            podmiot.Dane.Rabat = rabat;
                        else
                            log += "Nie znaleziono rabatu o nazwie " + wartosc;
                    }
                    catch (Exception e)
                    {
                        log += "Bład przy polu DomyslnyRabatNazwa: " + e.Message + "\n";
                    }

                    break;
                // Group: found by name ignoring case, or created and saved when missing. On a
                // failed save WypiszBledy runs, the static Rozszerzenia error text is appended to
                // the log and then cleared. The contractor's groups are replaced by this single
                // group. There is no blank check here, unlike Cecha and Branża.
                case "Grupa":
                    Grupa grupa = grupyManager.Dane.Wszystkie().Where(x => x.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                    if (grupa == null)
                    {
                        using (var gr = grupyManager.Utworz())
                        {
                            gr.Dane.Nazwa = wartosc;
                            if (!gr.Zapisz())
                            {
                                gr.WypiszBledy();
                                log += "Błąd przy tworzeniu Grupy (" + wartosc + ") - " + Rozszerzenia.getBledy();
                                Rozszerzenia.bledy = null;
                            }
                            else
                                grupa = gr.Dane;
                        }

                    }
                    if (grupa != null)
                    {
                        try
                        {
                            podmiot.Dane.Grupy.Clear();
                            podmiot.Dane.Grupy.Add(grupa);
                        }
                        catch (Exception e)
                        {
                            log += e.Message + "\n";
                        }
                    }
                    break;
                // Attribute: found by name ignoring case or created and saved. It is added without
                // clearing existing attributes, so several Cecha columns accumulate on one
                // contractor.
                case "Cecha":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var cecha = managerCechy.Dane.Wszystkie().FirstOrDefault(x => x.Nazwa.ToLower() == wartosc.ToLower());
                        if (cecha == null)
                        {
                            using (var nowaCecha = managerCechy.Utworz())
                            {
                                nowaCecha.Dane.Nazwa = wartosc;
                                if (!nowaCecha.Zapisz())
                                {
                                    nowaCecha.WypiszBledy();
                                    log += "Błąd przy tworzeniu Cechy (" + wartosc + ") - " + Rozszerzenia.getBledy();
                                    Rozszerzenia.bledy = null;
                                }
                                else
                                    cecha = nowaCecha.Dane;
                            }
                        }
                        if (cecha != null)
                            podmiot.Dane.Cechy.Add(cecha);
                    }
                    catch (Exception e)
                    {
                        log += "Błąd przy ustawianiu Cechy (" + wartosc + ") - " + e.Message + ".\n";
                    }
                    break;
                // Industry: uses the filtering overload of Wszystkie, otherwise follows the Cecha
                // pattern, including creation on a miss and adding without clearing.
                case "Branża":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var branza = managerBranze.Dane.Wszystkie(x => x.Nazwa.ToLower() == wartosc.ToLower()).FirstOrDefault();
                        if (branza == null)
                        {
                            using (var nowaBranza = managerBranze.Utworz())
                            {
                                nowaBranza.Dane.Nazwa = wartosc;
                                if (!nowaBranza.Zapisz())
                                {
                                    nowaBranza.WypiszBledy();
                                    log += "Błąd przy tworzeniu Branży (" + wartosc + ") - " + Rozszerzenia.getBledy();
                                    Rozszerzenia.bledy = null;
                                }
                                else
                                    branza = nowaBranza.Dane;
                            }
                        }
                        if (branza != null)
                            podmiot.Dane.Branze.Add(branza);
                    }
                    catch (Exception e)
                    {
                        log += "Błąd przy ustawianiu Branża (" + wartosc + ") - " + e.Message + ".\n";
                    }
                    break;
                // Own flag: only flags whose Domena is null or 21 are considered, matched by name
                // ignoring case; an unknown name is logged.
                case "Flaga":
                    if (wartosc == "")
                        break;
                    try
                    {
                        var fla = flagi.Dane.Wszystkie().FirstOrDefault(x => (x.Domena == null || x.Domena == (byte)21) && x.Nazwa.ToLower() == wartosc.ToLower());
                        if (fla != null)
                        {
                            podmiot.Dane.FlagaWlasna = fla;
                        }
                        else
                        {
                            log += "Nie znaleziono flagi własnej o nazwie " + wartosc;
                        }
                    }
                    catch (Exception e)
                    {
                        log += "Bład przy polu Flaga: " + e.Message + "\n";
                    }
                    break;
                // Acquisition date: a cell of spaces passes the empty check but is then skipped by
                // the whitespace check. An unparseable date is thrown inside the try, caught, and
                // rethrown with a prefix, so it leaves the method instead of being logged.
                case "Relacje-Data pozyskania":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            DateTime date;
                            if (DateTime.TryParse(wartosc, out date))
                            {
                                podmiot.Dane.DataPozyskania = date;
                            }
                            else
                                throw new Exception("Wartość \"" + wartosc + "\" nie jest poprawną datą.");
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Relacje-Data pozyskania: " + e.Message);
                    }
                    break;
                // Acquisition source must already exist in the dictionary under that name,
                // ignoring case; a miss or any error leaves the method as an exception.
                case "Relacje-Źródło pozyskania":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var zrodlo = zrodlaPozyskaniaManager.Dane.Wszystkie().FirstOrDefault(x => x.Nazwa.ToLower() == wartosc.ToLower());
                            if (zrodlo != null)
                                podmiot.Dane.ZrodloPozyskania = zrodlo;
                            else
                                throw new Exception("Nie znaleziono \"" + wartosc + "\". Dodaj je do słownika nexo");
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Relacje-Źródło pozyskania: " + e.Message);
                    }
                    break;
                // Client importance must already exist in the dictionary; a miss or any error
                // leaves the method as an exception.
                case "Relacje-Istotność":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var istotnosc = istotnosciKlientaManager.Dane.Wszystkie().FirstOrDefault(x => x.Nazwa.ToLower() == wartosc.ToLower());
                            if (istotnosc != null)
                                podmiot.Dane.IstotnoscKlienta = istotnosc;
                            else
                                throw new Exception("Nie znaleziono \"" + wartosc + "\". Dodaj je do słownika nexo");
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Relacje-Istotność: " + e.Message);
                    }
                    break;
                // Default sales transaction is resolved through ZnajdzTypTransakcji; an unknown
                // value is logged and the break leaves the switch from within the try. Only
                // exceptions are rethrown.
                case "Trans. handlowa - sprzedaż":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var typTransakcji = ZnajdzTypTransakcji(wartosc);
                        if (typTransakcji == null)
                        {
                            log += "Nie znaleziono transakcji handlowej o nazwie \"" + wartosc + "\"\n";
                            break;
                        }
                        podmiot.Dane.DomyslnaTransakcjaHandlowaSprzedaz = typTransakcji;

                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania Trans. handlowa - sprzedaż: " + e.Message);
                    }
                    break;
                // Default purchase transaction, resolved the same way as the sales one and written
                // to DomyslnaTransakcjaHandlowaZakup.
                case "Trans. handlowa - zakup":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var typTransakcji = ZnajdzTypTransakcji(wartosc);
                        if (typTransakcji == null)
                        {
                            log += "Nie znaleziono transakcji handlowej o nazwie \"" + wartosc + "\"\n";
                            break;
                        }
                        podmiot.Dane.DomyslnaTransakcjaHandlowaZakup = typTransakcji;
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania Trans. handlowa - zakup: " + e.Message);
                    }
                    break;
                // Default sales currency is matched by Symbol or Nazwa ignoring case, and the
                // first hit is assigned; a miss is logged, while any exception is rethrown with a
                // prefix.
                case "Domyślna waluta":
                    if (!(wartosc != ""))
                        break;

                    try
                    {
                        var waluta = walutyManager.Dane.Wszystkie()
                            .Where(x => x.Aktywna && x.Symbol.ToLower() == wartosc.ToLower() || x.Nazwa.ToLower() == wartosc.ToLower())
                            .FirstOrDefault();

                        if (waluta != null)
                            podmiot.Dane.DomyslnaWalutaSprzedazy = waluta;
                        else
                            log += "Błąd ustawiania Domyślna waluta: nie znaleziono waluty \"" + wartosc + ")\".\n";
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Domyślna waluta: " + e.Message);
                    }
                    break;
                // Consent flags and the price negotiation flag below accept only
                // 0/1/TAK/NIE/TRUE/FALSE. None has a blank check, so an empty cell logs the error
                // text and leaves the flag as it was.
                case "ZgodaPrzetwarzanieDanychOsobowych":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                        podmiot.Dane.PrzetwarzanieDanychOsobowych = true;
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                        podmiot.Dane.PrzetwarzanieDanychOsobowych = false;
                    else
                        log += "Błędna wartość pola ZgodaPrzetwarzanieDanychOsobowych - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                case "ZgodaPrzetwarzanieDanychWCelachMarketingowych":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                        podmiot.Dane.PrzetwarzanieWCelachMarketingowych = true;
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                        podmiot.Dane.PrzetwarzanieWCelachMarketingowych = false;
                    else
                        log += "Błędna wartość pola PrzetwarzanieWCelachMarketingowych - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                case "ZgodaOtrzymywanieInforZaPomocaSrodKomElektr":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                        podmiot.Dane.PrzetwarzanieDrogaElektroniczna = true;
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                        podmiot.Dane.PrzetwarzanieDrogaElektroniczna = false;
                    else
                        log += "Błędna wartość pola ZgodaOtrzymywanieInforZaPomocaSrodKomElektr - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                case "ZgodaOtrzymywanieNewsletteraVendero":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                        podmiot.Dane.ZgodaNaOtrzymywanieNewsletteraVendero = true;
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                        podmiot.Dane.ZgodaNaOtrzymywanieNewsletteraVendero = false;
                    else
                        log += "Błędna wartość pola ZgodaNaOtrzymywanieNewsletteraVendero - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                case "Możliwość negocjacji ceny":
                    if (wartosc.Equals("1") || wartosc.ToUpper().Equals("TAK") || wartosc.ToUpper().Equals("TRUE"))
                        podmiot.Dane.MozliwoscNegocjacjiCeny = true;
                    else if (wartosc.Equals("0") || wartosc.ToUpper().Equals("NIE") || wartosc.ToUpper().Equals("FALSE"))
                        podmiot.Dane.MozliwoscNegocjacjiCeny = false;
                    else
                        log += "Błędna wartość pola Możliwość negocjacji ceny - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n";
                    break;
                // Default delivery method must exist in the dictionary under that name, ignoring
                // case; a miss or any error is rethrown and leaves the method.
                case "Domyślny sposób dostawy":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(wartosc))
                        {
                            var sposobDostawy = sposobyDostawManager.Dane.Wszystkie().FirstOrDefault(x => x.Nazwa.ToLower() == wartosc.ToLower());
                            if (sposobDostawy != null)
                                podmiot.Dane.DomyslnySposobDostawy = sposobDostawy;
                            else
                                throw new Exception("Nie znaleziono \"" + wartosc + "\". Dodaj je do słownika nexo");
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Relacje-Źródło pozyskania: " + e.Message);
                    }
                    break;
                // Sugar levy handling is stored as 1 or 0 after lowercasing and trimming the cell:
                // tak, true, t, 1 or y give 1; nie, n, no, 0 or false give 0; other text is
                // logged. Note that yes is not in the accepted set here.
                case "Opłata cukrowa":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        wartosc = wartosc.ToLower().Trim();
                        if (wartosc == "tak" || wartosc == "true" || wartosc == "t" || wartosc == "1" || wartosc == "y")
                            podmiot.Dane.ObslugaOplatyCukrowej = 1;
                        else if (wartosc == "nie" || wartosc == "n" || wartosc == "no" || wartosc == "0" || wartosc == "false")
                            podmiot.Dane.ObslugaOplatyCukrowej = 0;
                        else
                            log += "Nierozpoznana wartość dla pola Opłata cukrowa, przyjmuje wartości: tak/nie/true/false/1/0\n";
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas ustawiania pola Opłata cukrowa: " + e.Message);
                    }
                    break;
                // Main photo: same URL and local file rules as Zdjęcie, and after the import the
                // returned media document's Dane is marked as the main picture.
                case "Zdjęcie Główne":
                    if (!(wartosc != ""))
                        break;
                    if (wartosc.Contains("http://") || wartosc.Contains("https://"))
                    {
                        try
                        {
                            using (WebClient client = new WebClient())
                            {
                                client.DownloadFile(wartosc, Path.GetTempPath() + "img.bin");
                                var dokument = podmiot.MediaDokumenty().ImportujMediaDokument(Path.GetTempPath() + "img.bin");
                                podmiot.MediaDokumenty().UstawZdjecieGlowne(dokument.Dane);
                                System.IO.File.Delete(Path.GetTempPath() + "img.bin");
                            }
                        }
                        catch (Exception e)
                        {
                            log += e.Message;
                        }
                    }
                    else if (
                            wartosc.Contains(".jpg")
                         || wartosc.Contains(".png")
                         || wartosc.Contains(".jpeg")
                         || wartosc.Contains(".bmp")
                       )
                    {
                        if (System.IO.File.Exists(wartosc))
                        {
                            try
                            {
                                var dokument = podmiot.MediaDokumenty().ImportujMediaDokument(wartosc);
                                podmiot.MediaDokumenty().UstawZdjecieGlowne(dokument.Dane);
                            }
                            catch (Exception e)
                            {
                                log += e.Message;
                            }
                        }
                        else
                            log += "Nie znaleziono takiego pliku.\n";
                    }
                    else
                        log += "Nierozpoznany format pliku.\n";
                    break;
                // Note: each non-empty cell adds a new note whose subject and body are both the
                // cell text, so repeated imports add repeated notes.
                case "Notatka":
                    if (!(wartosc != ""))
                        break;
                    try
                    {
                        var note = new Notatka();
                        note.Temat = wartosc;
                        note.Tresc = wartosc;
                        podmiot.Dane.Notatki.Add(note);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas dodawania pola Notatka: " + e.Message);
                    }
                    break;
                default:
                    {
                        // Custom fields use the column name after the prefix as the field key,
                        // e.g. "Pole Własne - Kolor" writes field "Kolor". The value is written as
                        // given, even when empty; a failure is logged with the key.
                        if (parametr.StartsWith("Pole Własne - "))
                        {
                            string key = parametr.Replace("Pole Własne - ", "");
                            try
                            {
                                podmiot.Dane.PolaWlasne.UstawWartoscPola(key, wartosc);
                            }
                            catch (Exception e)
                            {
                                log += "Błąd podczas ustawiania wartości pola własnego \"" + key + "\": " + e.Message + "\n";
                            }
                        }

                        // Advanced custom fields are tested independently of the prefix above.
                        // Empty cells are skipped entirely. The field name after the prefix must
                        // match a definition in WyszukiwaczUstawienia.PolaAdv exactly, or an error
                        // is thrown and logged by the outer catch.
                        if (parametr.StartsWith("Pole Adv - "))
                        {
                            if (wartosc != "")
                            {
                                try
                                {
                                    string nazwaPola = parametr.Replace("Pole Adv - ", "");

                                    var definicjaPolaAdv = WyszukiwaczUstawienia.PolaAdv.FirstOrDefault(x => x.Nazwa == nazwaPola);
                                    if (definicjaPolaAdv != null)
                                    {
                                        // A new accessor is created for every cell from the
                                        // session and the contractor's Dane.
                                        var accessor = sfera.UtworzPolaWlasneAdv2Accessor(podmiot.Dane, true);

                                        // Dictionary fields translate the displayed text into the
                                        // stored key, comparing case-insensitively: own
                                        // dictionaries store Klucz, SQL dictionaries store an int
                                        // or Guid key depending on TypKlucza, and the currency
                                        // dictionary stores the currency Id matched by symbol or
                                        // name. SQL dictionaries with other key types set nothing.
                                        // Other dictionary kinds throw; every error here is
                                        // rethrown with a prefix and then logged by the outer
                                        // catch.
                                        if (definicjaPolaAdv.JestReferencjaDoSlownika)
                                        {
                                            try
                                            {
                                                var slownikDef = definicjaPolaAdv.PobierzDefinicjeSlownika();
                                                if (definicjaPolaAdv.RodzajSlownika == InsERT.Moria.PolaWlasne2.RodzajSlownikowegoZrodlaDanych.SlownikWlasny)
                                                {
                                                    var klucz = accessor.PobierzWartosciTypuSlownikWlasny(nazwaPola, true).FirstOrDefault(x => x.Wartosc.ToLower() == wartosc.ToLower());

                                                    if (klucz != null)
                                                        accessor.UstawWartoscTypuSlownikWlasny(nazwaPola, klucz.Klucz);
                                                    else
                                                        throw new Exception("Nie znaleziono w słowniku pola własnego wartości \"" + wartosc + "\". Dodaj najpierw wartość do słownika własnego.");
                                                }
                                                else if (definicjaPolaAdv.RodzajSlownika == InsERT.Moria.PolaWlasne2.RodzajSlownikowegoZrodlaDanych.SlownikSql)
                                                {
                                                    if (slownikDef.TypKlucza == typeof(int))
                                                    {
                                                        var klucz = accessor.PobierzWartosciTypuSlownikWlasnySqlByInt(nazwaPola, true).FirstOrDefault(x => x.Wartosc.ToLower() == wartosc.ToLower());

                                                        if (klucz != null)
                                                            accessor.UstawWartoscTypuSlownikWlasnySqlByInt(nazwaPola, klucz.Klucz);
                                                        else
                                                            throw new Exception("Nie znaleziono w słowniku pola własnego wartości \"" + wartosc + "\". Dodaj najpierw wartość do słownika własnego.");
                                                    }
                                                    else if (slownikDef.TypKlucza == typeof(Guid))
                                                    {
                                                        var klucz = accessor.PobierzWartosciTypuSlownikWlasnySqlByGuid(nazwaPola, true).FirstOrDefault(x => x.Wartosc.ToLower() == wartosc.ToLower());

                                                        if (klucz != null)
                                                            accessor.UstawWartoscTypuSlownikWlasnySqlByGuid(nazwaPola, klucz.Klucz);
                                                        else
                                                            throw new Exception("Nie znaleziono w słowniku pola własnego wartości \"" + wartosc + "\". Dodaj najpierw wartość do słownika własnego.");
                                                    }
                                                }
                                                else if (definicjaPolaAdv.RodzajSlownika == InsERT.Moria.PolaWlasne2.RodzajSlownikowegoZrodlaDanych.SlownikSystemowyWalut)
                                                {
                                                    if (slownikDef.TypEncji == typeof(InsERT.Moria.ModelDanych.Waluta))
                                                    {
                                                        var waluta = accessor.PobierzWartosciTypuSlownikSystemowyWalut(nazwaPola).FirstOrDefault(x => x.Symbol.ToLower() == wartosc.ToLower() || x.Nazwa.ToLower() == wartosc.ToLower());

                                                        if (waluta != null)
                                                            accessor.UstawWartoscTypuSlownikSystemowyWalut(nazwaPola, waluta.Id);
                                                        else
                                                            throw new Exception("Nie znaleziono w słowniku waluty \"" + wartosc + "\". Dodaj najpierw wartość do słownika walut.");

                                                    }
                                                    else
                                                        throw new NotSupportedException(slownikDef.TypEncji.FullName);
                                                }
                                                else
                                                    throw new Exception("Nieobsługiwany rodzaj pola własnego słownikowego: " + definicjaPolaAdv.RodzajSlownika.ToString());

                                            }
                                            catch (Exception e)
                                            {
                                                throw new Exception("Błąd podczas ustawiania pola zaawansowanego: " + e.Message);
                                            }
                                        }
                                        else
                                        {
                                            // Scalar fields convert by declared type: text is
                                            // stored as is, dates go through DateTimeConverter,
                                            // which throws on invalid text, integers and decimals
                                            // use TryParse in the current culture, and logical
                                            // values accept 1/tak/yes/t/y/true or
                                            // 0/nie/no/n/false. Types outside these five are left
                                            // unset.
                                            if (definicjaPolaAdv.Typ == InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Tekst)
                                            {
                                                accessor.UstawWartoscTypuTekst(nazwaPola, wartosc);
                                            }
                                            else if (definicjaPolaAdv.Typ == InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Data)
                                            {
                                                DateTime? data = new System.ComponentModel.DateTimeConverter().ConvertFromString(wartosc) as DateTime?;
                                                accessor.UstawWartoscTypuData(nazwaPola, data);
                                            }
                                            else if (definicjaPolaAdv.Typ == InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaCalkowita)
                                            {
                                                int iWartosc;
                                                if (int.TryParse(wartosc, out iWartosc))
                                                {
                                                    accessor.UstawWartoscTypuLiczbaCalkowita(nazwaPola, iWartosc);
                                                }
                                                else
                                                    throw new Exception($"To pole własne przyjmuje liczbę całkowitą, nie udało się skonwertować wartości \"{wartosc}\" na liczbę");
                                            }
                                            else if (definicjaPolaAdv.Typ == InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaRzeczywista)
                                            {
                                                decimal wartoscRzeczywista;

                                                if (decimal.TryParse(wartosc, out wartoscRzeczywista))
                                                {
                                                    accessor.UstawWartoscTypuLiczbaRzeczywista(nazwaPola, wartoscRzeczywista);
                                                }
                                                else
                                                    throw new Exception($"To pole własne przyjmuje liczbę rzeczywistą, nie udało się skonwertować wartości \"{wartosc}\" na liczbę rzeczywistą");
                                            }
                                            else if (definicjaPolaAdv.Typ == InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Logiczne)
                                            {
                                                var wartoscLower = wartosc.ToLower().Trim();
                                                if (wartoscLower == "1" || wartoscLower == "tak" || wartoscLower == "yes" || wartoscLower == "t" || wartoscLower == "y" || wartoscLower == "true")
                                                {
                                                    accessor.UstawWartoscTypuLogicznego(nazwaPola, true);
                                                }
                                                else if (wartoscLower == "0" || wartoscLower == "nie" || wartoscLower == "no" || wartoscLower == "n" || wartoscLower == "false")
                                                {
                                                    accessor.UstawWartoscTypuLogicznego(nazwaPola, false);
                                                }
                                                else
                                                    throw new Exception($"To pole własne przyjmuje wartość logiczną, nie udało się skonwertować wartości \"{wartosc}\" na wartość logiczną. Dopuszczalne wartości, to: 1/0/TAK/NIE/TRUE/FALSE/T/N/Y/N");

                                            }
                                        }
                                    }
                                    else
                                        throw new Exception("Nie udało się wczytać pola zaawansowanego " + nazwaPola);
                                }
                                catch (Exception e)
                                {
                                    log += "Błąd przy ustawianiu " + parametr + ": " + e.Message + "\n";
                                }
                            }
                        }
                    }
                    break;

            }

            // The log is null when no message was added, and the contractor is returned unsaved.
            return new PozycjaRaportu(podmiot, log, dlaImportu);
        }

        /// <summary>
        /// Creates an empty contractor from a kind name or a two-letter code, after lowercasing and
        /// trimming, so " Osoba " and "OF" both create a person. Unrecognised text returns null,
        /// which the caller must check; a null argument throws at ToLower. ZUS, promotion fund and
        /// other institution kinds also get StatusKlienta 0.
        /// </summary>
        public IPodmiot utworzPodmiot(string rodzaj)
        {
            IPodmiot pod = null;
            rodzaj = rodzaj.ToLower().Trim();
            if (rodzaj == "firma" || rodzaj == "fi")
                pod = managerPodmiotow.UtworzFirme();
            else if (rodzaj == "osoba" || rodzaj == "of")
                pod = managerPodmiotow.UtworzOsobe();
            else if (rodzaj == "pracownik" || rodzaj == "kd")
                pod = managerPodmiotow.UtworzPracownika();
            else if (rodzaj == "wspólnik" || rodzaj == "wspolnik" || rodzaj == "ws")
                pod = managerPodmiotow.UtworzWspolnika();
            else if (rodzaj == "organ podatkowy" || rodzaj == "or")
                pod = managerPodmiotow.UtworzOrganPodatkowy();
            else if (rodzaj == "zus" || rodzaj == "oddział zus" || rodzaj == "oddzial zus" || rodzaj == "zu")
            {
                pod = managerPodmiotow.UtworzZUS();
                pod.Dane.StatusKlienta = 0;
            }
            else if (rodzaj == "fundusz promocji" || rodzaj == "fq")
            {
                pod = managerPodmiotow.UtworzFunduszPromocji();
                pod.Dane.StatusKlienta = 0;
            }
            else if (rodzaj == "podmiot cesyjny" || rodzaj == "pc")
            {
                // Assignee, financial institution and bailiff kinds are created as companies with
                // a specific Firma.Typ byte and StatusKlienta 2; the financial institution and
                // bailiff kinds also attach a new detail object of their own type.
                pod = managerPodmiotow.UtworzFirme();
                pod.Dane.Firma.Typ = (byte)5;
                pod.Dane.StatusKlienta = 2;
            }
            else if (rodzaj == "instytucja finansowa" || rodzaj == "if")
            {
                pod = managerPodmiotow.UtworzFirme();
                pod.Dane.Firma.Typ = (byte)4;
                pod.Dane.StatusKlienta = 2;
                pod.Dane.Firma.InstytucjaFinansowa = new InstytucjaFinansowa();
            }
            else if (rodzaj == "komornik" || rodzaj == "ik")
            {
                pod = managerPodmiotow.UtworzFirme();
                pod.Dane.Firma.Typ = (byte)7;
                pod.Dane.StatusKlienta = 2;
                pod.Dane.Firma.Komornik = new Komornik();
            }
            else if (rodzaj == "inna" || rodzaj == "inna instytucja" || rodzaj == "ii")
            {
                pod = managerPodmiotow.UtworzInstytucjeInna();
                pod.Dane.StatusKlienta = 0;
            }
            else
                pod = null;
            return pod;
        }

        /// <summary>
        /// Reads the whole file at the path into memory; File.ReadAllBytes throws if the file is
        /// missing or unreadable.
        /// </summary>
        byte[] imgToByte(string path)
        {
            byte[] img;
            img = File.ReadAllBytes(path);
            return img;
        }

        /// <summary>
        /// Maps a transaction name to one of the predefined transactions in DaneDomyslne. The text
        /// is lowercased but not trimmed, and matches a short code, the Polish full name with
        /// diacritics, or the lowercased identifier, e.g. "WDT" becomes "wdt" and returns
        /// WewnatrzwspolnotowaDostawaTowarow, while " wdt" returns null. One table serves both the
        /// sales and purchase columns; unknown text returns null.
        /// </summary>
        private TransakcjaHandlowa ZnajdzTypTransakcji(string wartosc)
        {
            wartosc = wartosc.ToLower();
            if (wartosc == "s" || wartosc == "sk" || wartosc == "sprzedaż krajowa" || wartosc == "sprzedazkrajowa")
                return transHandlSp.DaneDomyslne.SprzedazKrajowa;
            if (wartosc == "wdt" || wartosc == "wewnątrzwspólnotowa dostawa towarów" || wartosc == "WewnatrzwspolnotowaDostawaTowarow".ToLower())
                return transHandlSp.DaneDomyslne.WewnatrzwspolnotowaDostawaTowarow;
            if (wartosc == "ex" || wartosc == "eksport towarów" || wartosc == "EksportTowarow".ToLower())
                return transHandlSp.DaneDomyslne.EksportTowarow;
            if (wartosc == "suptk" || wartosc == "świadczenie usług poza terytorium kraju" || wartosc == "SwiadczenieUslugPozaTerytoriumKraju".ToLower())
                return transHandlSp.DaneDomyslne.SwiadczenieUslugPozaTerytoriumKraju;
            if (wartosc == "dptk" || wartosc == "dostawa towarów i usług poza terytorium kraju" || wartosc == "DostawaTowarowIUslugPozaTerytoriumKraju".ToLower())
                return transHandlSp.DaneDomyslne.DostawaTowarowIUslugPozaTerytoriumKraju;
            if (wartosc == "wttd" || wartosc == "wtt-d" || wartosc == "transakcja trójstronna dostawa" || wartosc == "transakcja trójstronna - dostawa" || wartosc == "TransakcjaTrojstronnaDostawa".ToLower())
                return transHandlSp.DaneDomyslne.TransakcjaTrojstronnaDostawa;
            if (wartosc == "wstosk" || wartosc == "wsto-sk")
                return transHandlSp.DaneDomyslne.WewnatrzWspolnotowaSprzedazTowarowNaOdlegloscPonizejLimitu;
            if (wartosc == "oss" || wartosc == "wstooss" || wartosc == "wsto-oss")
                return transHandlSp.DaneDomyslne.WewnatrzWspolnotowaSprzedazTowarowNaOdlegloscWProcedurzeUproszczonej;


            // Purchase-side transactions follow; the same lookup returns them for either column.
            if (wartosc == "z" || wartosc == "zk" || wartosc == "zakup krajowy" || wartosc == "ZakupKrajowy".ToLower())
                return transHandlSp.DaneDomyslne.ZakupKrajowy;
            if (wartosc == "wnt" || wartosc == "wewnątrzwspólnotowe nabycie towarów" || wartosc == "WewnatrzwspolnotoweNabycieTowarow".ToLower())
                return transHandlSp.DaneDomyslne.WewnatrzwspolnotoweNabycieTowarow;
            if (wartosc == "im" || wartosc == "import towarów" || wartosc == "ImportTowarow".ToLower())
                return transHandlSp.DaneDomyslne.ImportTowarow;
            if (wartosc == "iuzue" || wartosc == "iu-zue" || wartosc == "import usług z ue" || wartosc == "ImportUslugZUE".ToLower())
                return transHandlSp.DaneDomyslne.ImportUslugZUE;
            if (wartosc == "wttn" || wartosc == "wtt-n" || wartosc == "transakcja trójstronna nabycie" || wartosc == "transakcja trójstronna - nabycie" || wartosc == "TransakcjaTrojstronnaNabycie".ToLower())
                return transHandlSp.DaneDomyslne.TransakcjaTrojstronnaNabycie;

            return null;
        }

        /// <summary>
        /// True only for the text null in any letter case, e.g. "NULL" or "Null". A null argument
        /// gives false through the null-conditional call, and " null" with a space gives false
        /// because nothing is trimmed.
        /// </summary>
        private bool JestNull(string wartosc)
        {
            if (wartosc?.ToLower() == "null")
                return true;
            return false;
        }


    }
}
