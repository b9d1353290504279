/*
 * Reads rows of contractor data from an XLS, XLSX, CSV or TXT file into a DataTable, lets the user
 * map each file column to a target field, and then imports, updates, or updates-or-imports those
 * rows as subjects (podmioty) in an InsERT nexo database through the Sfera API. Loading fills
 * dTable and rebuilds wiersze, one grid row per file column, and every later step pairs column i
 * of dTable with grid item i, so the two must stay in the same order. The three start handlers
 * check the mapping, copy the option checkboxes into the static WyszukiwaczUstawienia, check the
 * licence and start one BackgroundWorker, which processes the rows off the UI thread and reports
 * one WynikOperacji per row to the report window. A static System.Timers.Timer can repeat the
 * chosen operation automatically by calling the same handlers with a null sender, which they take
 * as a signal to show no message boxes.
 */
using InsERT.Mox;
using InsERT.Mox.Product;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using Microsoft.Win32;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Threading.Tasks;
using ApiNexoDodatki;
using System.Timers;
using GusGetterClient;
using GenericParsing;
using System.Windows.Media;

namespace Nexo_Import_Kontrahentow_XLS
{
    public partial class MainWindow : Window
    {
        /// <summary>
		/// Dane z zakładki oraz reszty UI
		/// </summary>
        public List<DGVRow> wiersze { get; set; }

        /// <summary>
        /// Zmienna określająca czy UI zostało załadwoane
        /// </summary>
        static bool UI_Zaladowano = false;

        /// <summary>
        /// OLEdb connection
        /// </summary>
        OleDbConnection excelConn;
        /// <summary>
        /// Źródłowa tabela dt
        /// </summary>
        DataTable dTable = new DataTable();
        /// <summary>
        /// Lista pól schematu dla Comboboxa
        /// </summary>
        List<string> ComboboxLista = new List<string>();

        #region Timer

        /// <summary>
        /// Ticks every 1000 ms; each tick adds one second to timerAutoOperacji_Sekund, so the
        /// countdown in timerAutoOperacji_Elapsed is measured in timer ticks rather than clock
        /// time.
        /// </summary>
        static Timer timerAutoOperacji = new Timer(1000);
        /// <summary>
        /// Seconds counted since the last automatic run; reset to zero when the target is reached
        /// or the checkbox is checked again.
        /// </summary>
        static int timerAutoOperacji_Sekund = 0;
        /// <summary>
        /// Target interval in seconds, taken from the minutes typed in textBoxPowtarzajAutoCo
        /// multiplied by 60.
        /// </summary>
        static int ustawionoSekund = 0;
        /// <summary>
        /// Counter used by checkBoxAutoOperacje_Checked before showing its missing-file message; it
        /// goes up to 1 and is reset to 0 right after the message is shown.
        /// </summary>
        static int ileWyswietlonoRazyMsgBoxZTimera = 0;
        /// <summary>
        /// Set to true at the end of ZapiszSchematLokalnie; the timer handler waits on it before it
        /// queues the file reload.
        /// </summary>
        static bool ZapisanoSchematLokalnie = false;

        #endregion

        #region Csv
        /// <summary>
        /// Passed to the CSV parser as the column delimiter; the CSV settings dialog overwrites it
        /// on interactive loads, while automatic reloads reuse the last value.
        /// </summary>
        static char CsvKolumna = ';';
        /// <summary>
        /// Passed to the CSV parser as the text qualifier, the character that wraps quoted fields,
        /// despite the name.
        /// </summary>
        static char CsvSeparator = '"';
        /// <summary>
        /// Encoding name given to Encoding.GetEncoding when a CSV file is read.
        /// </summary>
        static string CsvKodowanie = "UTF-8";
        /// <summary>
        /// Always true on the paths shown, because wczytajCSV forces it back to true after the
        /// dialog closes.
        /// </summary>
        static bool CsvPierwszyHeader = true;
        #endregion

        /// <summary>
        /// Schemat importu z pliku schemat.impsch
        /// </summary>
        static DataTable wczytanySchematDT = null;
        /// <summary>
        /// Field name chosen for each file column, written by the three start handlers at the
        /// position of the column.
        /// </summary>
        string[] schemat = new string[350];
        /// <summary>
        /// Dane z zakładki, które są zapisywane do pliku schematu importu
        /// </summary>
        static List<DGVRow> SchematImportu = new List<DGVRow>();
        List<string> ceny = new List<string>();
        /// <summary>
        /// File name without its path; used only to build the default name offered when a schema is
        /// saved.
        /// </summary>
        string nazwaWczytanegoPliku = "";
        /// <summary>
        /// Lookup key for update runs ("Symbol", "Nazwa", "NIP" or "NIPUE"), set by the update
        /// handlers and copied into each Wyszukiwacz before its run.
        /// </summary>
        string kluczUpdatu = "";
        /// <summary>
        /// NIP typed at startup; the constructor replaces the default, and the value is used for
        /// the company check, the licence check and the usage log.
        /// </summary>
        string nip = "demo";
        /// <summary>
        /// When true, the workers stop after the first five data rows.
        /// </summary>
        private bool demo = false;
        public bool bladSubiekta = false;
        /// <summary>
        /// Report window for the latest run; it is disposed and replaced each time a run starts and
        /// receives one entry per processed row.
        /// </summary>
        public RaportWindow raportWindow;
        /// <summary>
        /// One worker per operation kind; the three share dTable, the grid and the report window,
        /// so the UI is disabled while any of them runs.
        /// </summary>
        BackgroundWorker importWorker = new BackgroundWorker();
        BackgroundWorker updateWorker = new BackgroundWorker();
        BackgroundWorker updImpWorker = new BackgroundWorker();
        /// <summary>
        /// Set when the version read from UstawieniaGlobalne.InfoOWersji is higher than the running
        /// one; it blocks the error-report window.
        /// </summary>
        private bool czyJestNowszaWersja = false;
        /// <summary>
        /// Set on a mouse press inside a grid combo box so that ComboBox_SelectionChanged reacts
        /// only to changes the user makes and ignores changes made from code.
        /// </summary>
        private bool userKliknalComboBoxDgv = false;
        /// <summary>
        /// Connects and logs in to nexo before anything else, using DanePolaczeniaZeStartu, so that
        /// sfera and the cached managers exist before any handler runs; an exception thrown by
        /// UruchomSfere leaves the constructor. The demo flag and the NIP come from the caller and
        /// drive the five-row limit and the company check after rendering.
        /// </summary>
        public MainWindow(bool demo, string nip, string nazwaPodmiotu = "", string wersjaNexo = "")
        {
            InitializeComponent();

            this.labelWersja.Text = "Wersja: " + UstawieniaGlobalne.Wersja;

            // UruchomSfere also fills rodzajeKontaktuManager, typyAdresow, waluty and wojewodztwa,
            // which PobierzDanePriorytetowe needs for every row.
            sfera = UruchomSfere(DanePolaczeniaZeStartu.Serwer, DanePolaczeniaZeStartu.Baza, DanePolaczeniaZeStartu.Program, DanePolaczeniaZeStartu.LoginNexo, DanePolaczeniaZeStartu.HasloNexo, DanePolaczeniaZeStartu.Autentykacja, DanePolaczeniaZeStartu.BazaUser, DanePolaczeniaZeStartu.BazaPassword);

            this.demo = demo;
            this.nip = nip;

            // Each worker gets a DoWork handler that runs on a pool thread plus ProgressChanged
            // and RunWorkerCompleted handlers that touch controls; cancellation is enabled so
            // zatrzymajButton_Click can stop a run between rows.
            importWorker.DoWork += new DoWorkEventHandler(importWorker_DoWork);
            importWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(importWorker_RunWorkerCompleted);
            importWorker.ProgressChanged += new ProgressChangedEventHandler(importWorker_ProgressChanged);
            importWorker.WorkerReportsProgress = true;
            importWorker.WorkerSupportsCancellation = true;

            updateWorker.DoWork += new DoWorkEventHandler(updateWorker_DoWork);
            updateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(updateWorker_RunWorkerCompleted);
            updateWorker.ProgressChanged += new ProgressChangedEventHandler(updateWorker_ProgressChanged);
            updateWorker.WorkerReportsProgress = true;
            updateWorker.WorkerSupportsCancellation = true;

            updImpWorker.DoWork += new DoWorkEventHandler(updImpWorker_DoWork);
            updImpWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(updImpWorker_RunWorkerCompleted);
            updImpWorker.ProgressChanged += new ProgressChangedEventHandler(updImpWorker_ProgressChanged);
            updImpWorker.WorkerSupportsCancellation = true;
            updImpWorker.WorkerReportsProgress = true;

            // System.Timers.Timer raises Elapsed on a pool thread, so the handler reaches controls
            // only through the Dispatcher.
            timerAutoOperacji.Elapsed += new ElapsedEventHandler(timerAutoOperacji_Elapsed);

            #region IsNowaWersjaDostepna
            // Colours the version label: green when the running version equals the published one,
            // red with the newer number appended when the published one is higher.
            if (UstawieniaGlobalne.InfoOWersji != null && UstawieniaGlobalne.InfoOWersji[0] != null)
            {
                try
                {
                    // Versions are compared as integers after the dots are removed: for example
                    // 1.4.2 becomes 142 and 1.5.0 becomes 150, so 142 < 150 turns the label red. A
                    // parse failure is swallowed and leaves the label unchanged.
                    int liczba = int.Parse(UstawieniaGlobalne.Wersja.Replace(".", ""));
                    int liczbaNetto = int.Parse(UstawieniaGlobalne.InfoOWersji[0].Replace(".", ""));

                    if (liczbaNetto == liczba)
                    {
                        this.labelWersja.Foreground = Brushes.DarkGreen;
                    }
                    else
                    {
                        if (liczba < liczbaNetto)
                        {
                            this.labelWersja.Foreground = Brushes.DarkRed;
                            this.labelWersja.Text = this.labelWersja.Text + " (jest już " + UstawieniaGlobalne.InfoOWersji[0] + ")";
                            czyJestNowszaWersja = true;
                        }
                    }
                }
                catch { }
            }
            #endregion

            try
            {
                // Adds the company name and nexo version passed by the caller to the window title.
                this.Title = this.Title + " (" + nazwaPodmiotu + ", wersja: " + wersjaNexo + ")";
            }
            catch (Exception)
            {
            }

            // Sends the usage log on a pool thread without waiting for it, so slow network lookups
            // do not hold up the window.
            Task.Run(async () => { await WyslijLog(); });
        }

        /// <summary>
        /// Runs once the window has been drawn. In demo mode it shows the limit notice and the buy
        /// link; otherwise it checks the entered NIP against the company in the open database and
        /// ends the process when they differ.
        /// </summary>
        private void kreatorWindow_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                if (this.demo == true)
                {
                    System.Windows.MessageBox.Show("Program działa w wersji demo. \n\nTo znaczy, że można importować / aktualizować do 5 podmiotów. \nJeśli chcesz skorzystać z pełnej funkcjonalności musisz zakupić licencję.", "Wersja demo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    kupLabel.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // Dashes are removed first; czyNipPoprawny also strips spaces before it
                    // compares. A mismatch calls Environment.Exit, so nothing after it runs.
                    nip = nip.Replace("-", "");
                    if (!czyNipPoprawny(nip))
                    {
                        System.Windows.MessageBox.Show("Podany NIP nie odpowiada numerowi NIP wybranego podmiotu w Subiekcie nexo. Sprawdź poprawność numeru NIP. \n\nAby skorzystaj z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        Environment.Exit(0);
                    }
                }

                // UI_Zaladowano is set only after the saved settings have been pushed into the
                // controls, so handlers that check it ignore the changes made while loading and do
                // not write the settings back.
                UI_WczytajUstawienia();
                UI_Zaladowano = true;
                Task.Run(async () => { await Zaladuj(); });
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Błąd po inicjalizacji nexo:\n\n" + ex.Message, "Błąd po inicjalizacji nexo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Gathers the public IP, falling back to the first IPv4 address of the local host (or "nie
        /// pobrano" when there is none), the host name and the database name, and passes them with
        /// the add-in symbol, the entered NIP and the version to ApiZenrilor.WyslijLog. Every
        /// failure is swallowed. The method contains no await, so it runs synchronously inside the
        /// Task.Run that starts it.
        /// </summary>
        private async Task WyslijLog()
        {
            string ipMojegoKomputera = "nie pobrano";

            try
            {
                ipMojegoKomputera = ApiZenrilor.GetPublicIP();
            }
            catch (Exception)
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                // Only InterNetwork (IPv4) entries are taken; when the host has none, the
                // placeholder text stays.
                var ip = host.AddressList.Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).FirstOrDefault();
                if (ip != null)
                    ipMojegoKomputera = ip.ToString();
            }

            try
            {
                var hostE = Dns.GetHostEntry(Dns.GetHostName());
                string nazwaBazyDoLogu = this.sfera.PodajPolaczenie().Database;

                #region DOPISANIE NIP PODMIOTU

                try
                {
                    // When the formatted NIP of the company in the database differs from the NIP
                    // entered at startup, it is appended in parentheses, so a database named BazaA
                    // becomes "BazaA(<company NIP>)" in the log.
                    var mojaFirma = this.sfera.PodajObiektTypu<IPodmioty>().ZnajdzMojaFirme();
                    string nipMojejFirmy = mojaFirma.Dane.NIPSformatowany;
                    if (nipMojejFirmy != nip)
                        nazwaBazyDoLogu = nazwaBazyDoLogu + "(" + nipMojejFirmy + ")";
                }
                catch { }

                #endregion

                ApiZenrilor.WyslijLog(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol, nip, UstawieniaGlobalne.Wersja, ipMojegoKomputera, hostE.HostName, nazwaBazyDoLogu);
            }
            catch { }
        }

        /// <summary>
        /// Points the embedded browser at UstawieniaGlobalne.PromoLink from a pool task, so the
        /// window's loading code does not wait on the request.
        /// </summary>
        private async Task Zaladuj()
        {
            await Task.Run(() =>
            {
                webBrowser.Navigate(UstawieniaGlobalne.PromoLink);
            });
        }

        /// <summary>
        /// Uchwyt sfery
        /// </summary>
        /// <param name="serwer"></param>
        /// <param name="baza"></param>
        /// <param name="program"></param>
        /// <param name="login"></param>
        /// <param name="loginPass"></param>
        /// <param name="autentykacja"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        public InsERT.Moria.Sfera.Uchwyt UruchomSfere(string serwer, string baza, int program, string login, string loginPass, bool autentykacja = true, string user = "sa", string pass = "")
        {
            // Builds explicit connection data, connects as the chosen nexo product, checks the
            // operator's password, logs in and caches the default-data managers used later when
            // rows are imported. Every failure becomes an exception with a readable message, which
            // the constructor does not catch.
            DanePolaczenia danePolaczenia;
            InsERT.Moria.Sfera.Uchwyt sfera;

            try
            {
                #region Jawne
                // With autentykacja true the connection uses Windows authentication and ignores
                // user and pass; otherwise it logs in to SQL Server with them.
                if (autentykacja == true)
                {
                    danePolaczenia = DanePolaczenia.Jawne(serwer, baza, true, null, null, false, null, null, null, null, null, null);
                }
                else
                {
                    danePolaczenia = DanePolaczenia.Jawne(serwer, baza, false, user, pass, false, null, null, null, null, null, null);
                }
                #endregion

                MenedzerPolaczen menedzerPolaczenNexo = new MenedzerPolaczen();
                ProductId productId = ProductId.Subiekt;

                // 0, 1 and 2 select Subiekt, Rewizor and Rachmistrz; any other value keeps the
                // Subiekt default set above.
                if (program == 0) productId = ProductId.Subiekt;
                if (program == 1) productId = ProductId.Rewizor;
                if (program == 2) productId = ProductId.Rachmistrz;

                sfera = menedzerPolaczenNexo.Polacz(danePolaczenia, productId);

            }
            catch (Exception e)
            {
                // This specific message from the connect call is translated into a hint that the
                // program and the database do not match, for example Subiekt chosen against a
                // database from another product.
                if (e.Message.Contains("Ze względu na bieżący stan obiektu operacja jest nieprawidłowa."))
                    throw new Exception("Prawdopodobnie wybrano błędny program lub bazę.\n\nPrzykładowo: wybrano uruchomienie pod Subiekta, a baza jest z Rewizora nexo PRO.\n\nŹródłowa treść komunikatu:\n" + e.Message);

                // Only the message is kept, so the original exception type and stack trace are
                // lost to the caller.
                throw new Exception(e.Message);
            }

            //Sprawdzenie czy istnieje Operator o podanych danych
            if (!sfera.SprawdzHaslo(login, loginPass))
            {
                // The password is checked before login, so a wrong name or password gets its own
                // message, separate from a login that fails for other reasons.
                throw new ArgumentException("Nieprawidłowa nazwa lub hasło użytkownika.");
            }

            // An empty password is passed to ZalogujOperatora as null, while SprawdzHaslo above
            // receives it as the empty string.
            if (loginPass == "")
            {
                loginPass = null;
            }

            //Login
            if (!sfera.ZalogujOperatora(login, loginPass))
            {
                throw new ArgumentException("Nie udało się zalogować mimo poprawnego hasła.\n\nByć może przekroczono liczbę stanowisk.");
            }

            // These four objects are stored once per session and shared by every row of every run.
            rodzajeKontaktuManager = sfera.PodajObiektTypu<IRodzajeKontaktu>().DaneDomyslne;
            typyAdresow = sfera.PodajObiektTypu<ITypyAdresu>().DaneDomyslne;
            waluty = sfera.PodajObiektTypu<IWaluty>();
            wojewodztwa = sfera.PodajObiektTypu<IWojewodztwa>();

            return sfera;
        }
        /// <summary>
        /// Session handle shared by loading, validation and the workers; kreatorWindow_Closing
        /// closes its connection and disposes it.
        /// </summary>
        InsERT.Moria.Sfera.Uchwyt sfera;
        IRodzajeKontaktuDaneDomyslne rodzajeKontaktuManager;
        ITypyAdresowDaneDomyslne typyAdresow;
        IWaluty waluty;
        IWojewodztwa wojewodztwa;

        /// <summary>
        /// Closes the nexo connection and disposes the session and the OLE DB connection, ignoring
        /// errors from the session, then calls Environment.Exit, which also ends any running worker
        /// and the timer.
        /// </summary>
        private void kreatorWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.sfera != null)
                {
                    this.sfera.PodajPolaczenie().Close();
                    this.sfera.Dispose();
                }
            }
            catch { }

            if (excelConn != null)
            {
                excelConn.Dispose();
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// Returns true when the entered NIP, with spaces and dashes removed, appears anywhere
        /// inside the stored NIP or NIPUE of the company in the database.
        /// </summary>
        private bool czyNipPoprawny(string nip)
        {
            IPodmioty podmioty = sfera.PodajObiektTypu<IPodmioty>();
            nip = nip.Replace(" ", "").Replace("-", "").ToString();
            var mojaFirma = podmioty.ZnajdzMojaFirme();
            // Contains rather than equality, so a NIPUE stored as "PL1234567890" also accepts the
            // entered "1234567890".
            if (mojaFirma.Dane.NIP.Contains(nip) ||
                mojaFirma.Dane.NIPUE.Contains(nip))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick an input file, stores its path and name, and loads it at once.
        /// </summary>
        private void przegladajButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The first filter entry shows every supported type; TXT files are listed with CSV and
            // read by the same parser.
            openFileDialog.Filter = "Wszystkie dostępne |*.xlsx;*.xls;*.csv;*.txt; | Skoroszyt Excel (*.xlsx)|*.xlsx| Skoroszyt Excel 97-2003 (*.xls)|*.xls| Pliki CSV (*.csv)|*.csv;*.txt";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    sciezkaTextBox.Text = openFileDialog.FileName;
                    this.nazwaWczytanegoPliku = openFileDialog.SafeFileName;
                    wczytajButton.IsEnabled = true;

                    if (openFileDialog.OpenFile() != null)
                    {
                        // Clearing the sheet list makes the reader refill it from the new file and
                        // select its first sheet.
                        arkuszeCombo.Items.Clear();
                        // The original non-null sender is passed on, so the field list is built on
                        // the first load and errors are shown to the user.
                        wczytajButton_Click(sender, e);
                    }

                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the file named in sciezkaTextBox with the reader that matches its extension and
        /// rebuilds the column mapping. A null sender marks an automatic call (sheet change or
        /// timer): then no message box or CSV dialog appears and the field list is not generated.
        /// </summary>
        private void wczytajButton_Click(object sender, RoutedEventArgs e)
        {
            bool wyswietlajMessageBox = true;

            if (sender == null)
                wyswietlajMessageBox = false;

            try
            {
                string sciezka = sciezkaTextBox.Text;

                if (sender != null)
                {
                    // ComboboxLista is filled only once, on the first interactive load, because
                    // GenerujListy appends without clearing.
                    if (ComboboxLista.Count() == 0)
                    {
                        GenerujListy();
                    }
                }

                // The extension is compared case-insensitively; a path with another extension
                // reads nothing but still enables the schema buttons below.
                if (sciezka.ToLower().EndsWith("xls"))
                {
                    wczytajXLS(sciezka, wyswietlajMessageBox);
                }
                else if (sciezka.ToLower().EndsWith("xlsx"))
                {
                    wczytajXLSX(sciezka, wyswietlajMessageBox);
                }
                else if (sciezka.ToLower().EndsWith("csv") || sciezka.ToLower().EndsWith("txt"))
                {
                    wczytajCSV(sciezka, wyswietlajMessageBox);
                }

                zapiszSchematButton.IsEnabled = true;
                otworzSchematButton.IsEnabled = true;
            }
            catch (Exception ex)
            {
                if (sender != null)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Converts an EPPlus worksheet into a DataTable: the first sheet row gives the column
        /// names, and every later row becomes one DataRow of strings covering the sheet's used
        /// range.
        /// </summary>
        private DataTable WorksheetToDataTable(ExcelWorksheet oSheet)
        {

            int totalRows = oSheet.Dimension.End.Row;
            int totalCols = oSheet.Dimension.End.Column;
            // Suffix counter for duplicate headers, shared by the whole header row, so the numbers
            // keep rising across different repeated names.
            int powtarzajWWierszu = 1;
            DataTable dt = new DataTable(oSheet.Name);
            DataRow dr = null;
            for (int i = 1; i <= totalRows; i++)
            {
                if (i > 1)
                {
                    // A DataRow is added for every sheet row after the header, so the row already
                    // exists before its cells are written below.
                    dr = dt.Rows.Add();
                }

                for (int j = 1; j <= totalCols; j++)
                {
                    if (i == 1)
                    {
                        if (oSheet.Cells[i, j].Value != null)
                        {
                            string schematColName = oSheet.Cells[i, j].Value.ToString();

                            // Trace for headers Cena, Cena, Cena: the second becomes Cena_2
                            // (counter 2); for the third, removing "_2" from "Cena" changes
                            // nothing, so it becomes Cena_3. A later repeated Ilosc would become
                            // Ilosc_4, since the counter is shared.
                            while (dt.Columns.Contains(schematColName))
                            {
                                schematColName = schematColName.Replace("_" + powtarzajWWierszu.ToString(), "");
                                schematColName = schematColName + "_" + (++powtarzajWWierszu).ToString();
                            }

                            dt.Columns.Add(schematColName);
                        }
                        else
                        {
                            // An empty header cell still adds a column so positions stay aligned;
                            // DataTable gives a nameless column a default name such as Column1.
                            dt.Columns.Add("");
                        }
                    }
                    else
                    {
                        // Every cell of a data row is written, with null cells stored as empty
                        // strings, so later ToString calls on ItemArray get text.
                        if (oSheet.Cells[i, j].Value != null)
                            dr[j - 1] = oSheet.Cells[i, j].Value.ToString();
                        else
                            dr[j - 1] = "";
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Parses a delimited text file with GenericParserAdapter, using column as the delimiter
        /// and text as the quote character, and returns every row as a DataTable. An unknown
        /// encoding name makes Encoding.GetEncoding throw, and the callers show or swallow that
        /// error.
        /// </summary>
        public DataTable GetDataTableFromCsv(string path, char column, char text, string kodowanie = "utf-8", bool firstRowHeader = true)
        {
            string directory = Path.GetDirectoryName(path);
            string fileName = Path.GetFileName(path);

            DataTable dt = new DataTable();

            using (var parser = new GenericParserAdapter(path))
            {
                parser.MaxBufferSize = 198000;
                parser.MaxRows = 0;

                System.Text.Encoding kod = System.Text.Encoding.GetEncoding(kodowanie);
                parser.SetDataSource(path, kod);
                parser.ColumnDelimiter = column;
                parser.TextQualifier = text;
                // With firstRowHeader false, used for schema files, the first line becomes data
                // row 0 instead of column names.
                parser.FirstRowHasHeader = firstRowHeader;
                dt = parser.GetDataTable();
            }

            return dt;
        }

        /// <summary>
        /// For an interactive load it shows the CSV settings dialog and reads the file only after
        /// OK; for an automatic load it skips the dialog and reuses the settings kept in the static
        /// Csv fields. The using block disposes the dialog either way.
        /// </summary>
        private void wczytajCSV(string source, bool wyswietlajMessageBox = true)
        {
            using (CsvSettingsForm csvForm = new CsvSettingsForm(this, source))
            {
                if ((!wyswietlajMessageBox) || (csvForm.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    this.dataGridView1.ItemsSource = null;

                    try
                    {
                        if (wyswietlajMessageBox == true)
                        {
                            CsvKodowanie = csvForm.encode;
                            CsvKolumna = csvForm.column;
                            // The header flag is forced to true whatever the dialog returns, so
                            // the first line of a CSV file always gives the column names.
                            CsvPierwszyHeader = true;
                            CsvSeparator = csvForm.text;
                        }

                        dTable = GetDataTableFromCsv(source, CsvKolumna, CsvSeparator, CsvKodowanie, CsvPierwszyHeader);
                        // A CSV file has no sheets, so one pseudo-entry "CSV" keeps the sheet list
                        // filled. Setting SelectedIndex raises arkuszeCombo_SelectionChanged,
                        // which reads the file again through the null-sender path.
                        if (this.arkuszeCombo.Items.Count == 0)
                        {
                            this.arkuszeCombo.Items.Add("CSV");
                            this.arkuszeCombo.SelectedIndex = 0;
                        }
                        PrzyporzadkujPolaDoKolumn();
                    }
                    catch (Exception e)
                    {
                        if (wyswietlajMessageBox)
                        {
                            System.Windows.MessageBox.Show(e.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads an old-format workbook through the Jet OLE DB provider. HDR=YES takes the first
        /// row as column names and IMEX=1 reads mixed-type columns as text. On first load it fills
        /// the sheet list from the provider's table list, then reads the selected sheet.
        /// </summary>
        private void wczytajXLS(string source, bool wyswietlajMessageBox = true)
        {
            this.dataGridView1.ItemsSource = null;
            DataTable dtexcel = null;

            try
            {
                string connectionString = null;

                connectionString = "Provider=Microsoft.Jet.OleDb.4.0; data source=" + source + "; Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";

                // The connection is kept in excelConn and closed after the read;
                // kreatorWindow_Closing disposes it.
                excelConn = new OleDbConnection(connectionString);

                excelConn.Open();

                // The Tables schema lists the workbook's sheets and named ranges under TABLE_NAME,
                // with names in the provider's form such as "Arkusz1$", which the query below uses
                // unchanged.
                dtexcel = excelConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (arkuszeCombo.Items.Count == 0)
                {
                    for (int i = 0; i < dtexcel.Rows.Count; i++)
                    {
                        arkuszeCombo.Items.Add(dtexcel.Rows[i]["TABLE_NAME"].ToString());
                    }

                    // Selecting the first entry raises arkuszeCombo_SelectionChanged, which
                    // reloads the sheet through the null-sender path.
                    arkuszeCombo.SelectedIndex = 0;
                }

                string sheet = arkuszeCombo.Text;
                // The sheet name is taken from the combo text and wrapped in brackets; the same
                // bracketed name is used as the DataSet table name so it can be looked up after
                // Fill.
                OleDbDataAdapter oada = new OleDbDataAdapter("select * from [" + sheet + "]", excelConn);
                DataSet ds = new DataSet();
                oada.Fill(ds, "[" + sheet + "]");
                excelConn.Close();

                this.dTable = ds.Tables["[" + sheet + "]"];
                PrzyporzadkujPolaDoKolumn();
            }
            catch (Exception e)
            {
                if (wyswietlajMessageBox)
                {
                    System.Windows.MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Reads a new-format workbook with EPPlus, fills the sheet list on first load and converts
        /// the selected worksheet. The package is disposed before the mapping is rebuilt, which is
        /// possible because the returned DataTable holds copies of the cell text.
        /// </summary>
        private void wczytajXLSX(string source, bool wyswietlajMessageBox = true)
        {
            this.dataGridView1.ItemsSource = null;

            try
            {
                using (ExcelPackage package = new ExcelPackage(new System.IO.FileInfo(source)))
                {
                    if (arkuszeCombo.Items.Count == 0)
                    {
                        // Worksheets are addressed from 1 here, so list position i maps to
                        // Worksheets[i + 1], and the selected combo index is shifted the same way
                        // below.
                        for (int i = 0; i < package.Workbook.Worksheets.Count; i++)
                        {
                            arkuszeCombo.Items.Add(package.Workbook.Worksheets[i + 1].Name);
                        }

                        arkuszeCombo.SelectedIndex = 0;
                    }

                    this.dTable = WorksheetToDataTable(package.Workbook.Worksheets[arkuszeCombo.SelectedIndex + 1]);
                }

                PrzyporzadkujPolaDoKolumn();
            }
            catch (Exception ex)
            {
                if (wyswietlajMessageBox)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds one grid row per dTable column and guesses a field for it: first an exact
        /// case-insensitive match, then alias words, then the shortest field containing the name,
        /// then the longest field contained in the name, and finally the first entry of the sorted
        /// list.
        /// </summary>
        private void PrzyporzadkujPolaDoKolumn()
        {
            wiersze = new List<DGVRow>();

            for (int i = 0; i < dTable.Columns.Count; i++)
            {
                SchematRow schematRow = new SchematRow();
                // Every row shares the same ComboboxLista instance as its drop-down list.
                schematRow.ListaPolTw = ComboboxLista;
                string wartoscKomorki = null;
                string temp = dTable.Columns[i].ColumnName.ToLower();
                // Names of one or two characters skip every match and get the default, so a column
                // named "GG" does not match the field GG.
                if (temp?.Length > 2)
                {
                    // Exact match ignoring case, e.g. column "nip" maps to field "NIP".
                    wartoscKomorki = ComboboxLista.Where(c => c.ToLower() == dTable.Columns[i].ColumnName.ToLower()).FirstOrDefault();

                    if (wartoscKomorki == null)
                    {
                        // Aliases rewrite common column names into words the next search can find;
                        // they apply only when no exact match was found.
                        if (temp == "typ")
                        {
                            temp = "rodzaj";
                        }
                        else if (temp == "adres")
                        {
                            temp = "ulica";
                        }
                        else if (temp == "kategoria")
                        {
                            temp = "grupa";
                        }
                        else if (temp == "nrdomu")
                        {
                            temp = "nr domu";
                        }
                        else if (temp == "nrlokalu")
                        {
                            temp = "nr lokalu";
                        }
                        else if (temp == "kod")
                        {
                            temp = "kod pocztowy";
                        }
                        else if (temp == "kodpocztowy")
                        {
                            temp = "kod pocztowy";
                        }
                        else if (temp == "cennik")
                        {
                            temp = "cennik główny";
                        }
                        else if (temp == "kraj")
                        {
                            temp = "państwo";
                        }
                    }

                    if (wartoscKomorki == null)
                    {
                        // Shortest field whose lower-case name contains the search text: "kod" is
                        // rewritten to "kod pocztowy" and finds "Kod pocztowy"; a search for "nip"
                        // would prefer "NIP" over the longer "NIPUE".
                        wartoscKomorki = ComboboxLista.OrderBy(c => c.Length).Where(c => c.ToLower().Contains(temp)).FirstOrDefault();
                    }

                    if (wartoscKomorki == null)
                    {
                        // Longest field whose name appears inside the column name: "Nazwa firmy"
                        // maps to "Nazwa" and "Telefon komórkowy" to "Telefon".
                        wartoscKomorki = ComboboxLista.OrderByDescending(c => c.Length).Where(c => dTable.Columns[i].ColumnName.ToLower().Contains(c.ToLower())).FirstOrDefault();
                    }
                }

                if (wartoscKomorki != null)
                {
                    schematRow.WybranePole = wartoscKomorki;
                }
                else
                {
                    // Without any match the row gets the first entry of the sorted field list.
                    schematRow.WybranePole = schematRow.ListaPolTw[0];
                }

                // Index keeps the column position; ComboBox_SelectionChanged compares it with the
                // position held in the combo's ToolTip.
                wiersze.Add(new DGVRow()
                {
                    ColExcel = dTable.Columns[i].ColumnName,
                    schemat = schematRow,
                    Index = i
                });
                wartoscKomorki = null;
            }
            // Binding the new list replaces whatever mapping the grid showed before, so a reload
            // loses manual choices unless a schema is applied again.
            this.dataGridView1.ItemsSource = wiersze;

        }

        /// <summary>
        /// Fills the drop-down with the fixed target field names, then appends the custom fields
        /// defined for podmioty, and finally sorts the list. The fixed names must match, character
        /// for character, the strings this class compares against, such as "Rachunek Numer",
        /// "Symbol", "NIP" and "Rodzaj".
        /// </summary>
        private void GenerujListy()
        {
            ComboboxLista.Add("Aktywny");
            ComboboxLista.Add("Nazwa");
            ComboboxLista.Add("Nazwa Pełna");
            ComboboxLista.Add("NIP");
            ComboboxLista.Add("NIPUE");
            ComboboxLista.Add("NIPUE-Kraj");
            ComboboxLista.Add("Ulica");
            ComboboxLista.Add("Nr Domu");
            ComboboxLista.Add("Nr Lokalu");
            ComboboxLista.Add("Kod pocztowy");
            ComboboxLista.Add("Miejscowość");
            ComboboxLista.Add("Poczta");
            ComboboxLista.Add("Województwo");
            ComboboxLista.Add("Państwo");
            ComboboxLista.Add("Region");
            ComboboxLista.Add("Uwagi");
            ComboboxLista.Add("Grupa");
            ComboboxLista.Add("Symbol");
            ComboboxLista.Add("REGON");
            ComboboxLista.Add("PESEL");
            ComboboxLista.Add("KRS");
            ComboboxLista.Add("Opiekun");
            ComboboxLista.Add("ZgodaPrzetwarzanieDanychOsobowych");
            ComboboxLista.Add("ZgodaPrzetwarzanieDanychWCelachMarketingowych");
            ComboboxLista.Add("ZgodaOtrzymywanieInforZaPomocaSrodKomElektr");
            ComboboxLista.Add("ZgodaOtrzymywanieNewsletteraVendero");
            ComboboxLista.Add("Nie wysyłaj żadnych informacji");
            ComboboxLista.Add("Cennik główny");
            ComboboxLista.Add("Cennik dodatkowy");
            ComboboxLista.Add("DomyslnyRabatNazwa");
            ComboboxLista.Add("DomyslnyRabatProcent");
            ComboboxLista.Add("Możliwość negocjacji ceny");
            ComboboxLista.Add("Metoda kasowa");
            ComboboxLista.Add("Maks. wartość kredytu kupieckiego");
            ComboboxLista.Add("Maks. liczba niespłaconych dokumentów");
            ComboboxLista.Add("Maks. liczba dni spóźnień");
            ComboboxLista.Add("Flaga");
            ComboboxLista.Add("Forma płatności");
            ComboboxLista.Add("Kredyt Kupiecki Zezwalaj");
            ComboboxLista.Add("Kredyt Kupiecki Forma");
            ComboboxLista.Add("Kredyt Kupiecki Domyślny");
            ComboboxLista.Add("Kredyt Kupiecki MaksTerminPłatności");
            ComboboxLista.Add("Kredyt Kupiecki TerminPlatnosciSprzedaz");
            ComboboxLista.Add("Kredyt Kupiecki TerminPlatnosciZakup");
            ComboboxLista.Add("Cecha");
            ComboboxLista.Add("Branża");
            ComboboxLista.Add("Zdjęcie");
            ComboboxLista.Add("Zdjęcie Główne");
            ComboboxLista.Add("Usuń");
            ComboboxLista.Add("Rachunek Numer");
            ComboboxLista.Add("Rachunek Nazwa");
            ComboboxLista.Add("Rachunek Waluta");
            ComboboxLista.Add("Rachunek Czy Podstawowy");
            ComboboxLista.Add("Telefon");
            ComboboxLista.Add("E-mail");
            ComboboxLista.Add("GG");
            ComboboxLista.Add("Faks");
            ComboboxLista.Add("Skype");
            ComboboxLista.Add("Strona internetowa");
            ComboboxLista.Add("Kontakt Wartość");
            ComboboxLista.Add("Kontakt Komentarz");
            ComboboxLista.Add("Kontakt Czy Podstawowy");
            ComboboxLista.Add("Kontakt Rodzaj");
            ComboboxLista.Add("DodatkowyAdresNazwa");
            ComboboxLista.Add("DodatkowyAdresUlica");
            ComboboxLista.Add("DodatkowyAdresNrDomu");
            ComboboxLista.Add("DodatkowyAdresNrLokalu");
            ComboboxLista.Add("DodatkowyAdresKodPocztowy");
            ComboboxLista.Add("DodatkowyAdresMiejscowość");
            ComboboxLista.Add("DodatkowyAdresPoczta");
            ComboboxLista.Add("DodatkowyAdresWojewództwo");
            ComboboxLista.Add("DodatkowyAdresTypAdresu");
            ComboboxLista.Add("DodatkowyAdresPocztaCzyPodstawowy");
            ComboboxLista.Add("Rodzaj");
            ComboboxLista.Add("Imie");
            ComboboxLista.Add("Nazwisko");
            ComboboxLista.Add("Relacje-Data pozyskania");
            ComboboxLista.Add("Relacje-Źródło pozyskania");
            ComboboxLista.Add("Relacje-Istotność");
            ComboboxLista.Add("Trans. handlowa - sprzedaż");
            ComboboxLista.Add("Trans. handlowa - zakup");
            ComboboxLista.Add("Notatka");
            ComboboxLista.Add("Dokument liczony");
            ComboboxLista.Add("Domyślna waluta");
            ComboboxLista.Add("Domyślny sposób dostawy");
            ComboboxLista.Add("Opłata cukrowa");
            ComboboxLista.Add("Komunikat-Wyświetlaj");
            ComboboxLista.Add("Komunikat-Tekst");
            ComboboxLista.Add("Komunikat-Forma");
            ComboboxLista.Add("Komunikat-Wyświetlaj od");
            ComboboxLista.Add("Uczestnik programu lojalnościowego");
            ComboboxLista.Add("Uczestnik programu lojalnościowego-Nr karty");
            ComboboxLista.Add("Uczestnik programu lojalnościowego-Punkty");
            ComboboxLista.Add("Uczestnik programu lojalnościowego-Data wydania");
            ComboboxLista.Add("Uczestnik programu lojalnościowego-Data ważności");

            try
            {
                // Simple custom fields are added as "Pole Własne - " followed by the field Id; a
                // failure only shows a warning, and the fixed list stays usable.
                var pw = sfera.PodajObiektTypu<IProstePolaWlasne>();

                if (pw.MaProstePolaWlasne(typeof(InsERT.Moria.ModelDanych.Podmiot)))
                {
                    var poleWlasne = pw.PobierzProstePolaWlasne(typeof(InsERT.Moria.ModelDanych.Podmiot));

                    foreach (var pole in poleWlasne)
                    {
                        ComboboxLista.Add("Pole Własne - " + pole.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Błąd przy pobieraniu nazw pól własnych podstawowych:\n\n" + ex.Message, "Błąd pól własnych", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            }
            try
            {
                var pwa = sfera.PodajObiektTypu<IZaawansowanePolaWlasne>();

                // Advanced custom fields are stored through the out argument in
                // WyszukiwaczUstawienia.PolaAdv and listed as "Pole Adv - " followed by the field
                // name.
                if (pwa.SprobujPobracZaawansowanePolaWlasne<InsERT.Moria.ModelDanych.Podmiot>(out WyszukiwaczUstawienia.PolaAdv))
                {
                    foreach (var pole in WyszukiwaczUstawienia.PolaAdv)
                    {
                        ComboboxLista.Add("Pole Adv - " + pole.Nazwa);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Błąd przy pobieraniu nazw pól własnych zaawansowanych:\n\n" + ex.Message, "Błąd pól własnych adv", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            }

            // "---" is the empty choice: JestPolemMulti accepts it on any number of columns, and
            // the reset button in the grid assigns it. Sort orders the whole list alphabetically,
            // so the order in which entries were added is not kept.
            ComboboxLista.Add("---");
            ComboboxLista.Sort();
        }

        /// <summary>
        /// Applies the per-row data that needs several columns together (bank account, contact,
        /// additional address) to podmiot before the ordinary columns are written. k is the dTable
        /// row and wdBG collects error text. Column i is read through grid item i, so the grid must
        /// be in column order.
        /// </summary>
        private void PobierzDanePriorytetowe(InsERT.Moria.Klienci.IPodmiot podmiot, WynikOperacji wdBG, int k)
        {
            string rachunekBankowyNumer = null;
            string rachunekBankowyNazwa = null;
            string rachunekBankowyWaluta = null;
            bool rachunekBankowyCzyPodstawowy = true;
            // Defaults used when the related column is missing or blank: the contact is a phone,
            // and both the contact and the account become primary; the extra address is for
            // correspondence.
            string kontaktRodzaj = "telefon";
            string kontaktWartosc = null;
            bool kontaktCzyPodstawowy = true;
            string kontaktKomentarz = null;
            string adresNazwa = null;
            string adresUlica = null;
            string adresNrDomu = null;
            string adresNrLokalu = null;
            string adresKodPocztowy = null;
            string adresMiejscowosc = null;
            string adresPoczta = null;
            string adresWojewodztwo = null;
            string dodAdrRodzaj = "korespondencyjny";

            for (int i = 0; i < dTable.Columns.Count; i++)
            {
                if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rachunek Numer"))
                {
                    // When several columns map to the same field, each one overwrites the
                    // variable, so the last column wins.
                    rachunekBankowyNumer = dTable.Rows[k].ItemArray[i].ToString();
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rachunek Nazwa"))
                {
                    rachunekBankowyNazwa = dTable.Rows[k].ItemArray[i].ToString();
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rachunek Waluta"))
                {
                    rachunekBankowyWaluta = dTable.Rows[k].ItemArray[i].ToString();
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rachunek Czy Podstawowy"))
                {
                    string rachunekBankowyCzyPodst = dTable.Rows[k].ItemArray[i].ToString();
                    if (!string.IsNullOrWhiteSpace(rachunekBankowyCzyPodst))
                    {
                        // Accepted spellings, ignoring case: tak/true/1 and nie/false/0. A blank
                        // cell keeps the default true; any other text adds an error and also keeps
                        // true.
                        if (rachunekBankowyCzyPodst.ToLower() == "tak" || rachunekBankowyCzyPodst.ToLower() == "true" || rachunekBankowyCzyPodst.ToLower() == "1")
                        {
                            rachunekBankowyCzyPodstawowy = true;
                        }
                        else if (rachunekBankowyCzyPodst.ToLower() == "nie" || rachunekBankowyCzyPodst.ToLower() == "false" || rachunekBankowyCzyPodst.ToLower() == "0")
                        {
                            rachunekBankowyCzyPodstawowy = false;
                        }
                        else
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nieprawidłowa wartość Rachunek Czy Podstawowy. Dopuszczalne wartości, to: Tak, True, 1, Nie, False, 0).\n";
                        }
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Kontakt Wartość"))
                {
                    kontaktWartosc = dTable.Rows[k].ItemArray[i].ToString();
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Kontakt Komentarz"))
                {
                    kontaktKomentarz = dTable.Rows[k].ItemArray[i].ToString();
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Kontakt Czy Podstawowy"))
                {
                    string kontaktCzyPodst = dTable.Rows[k].ItemArray[i].ToString();
                    if (!string.IsNullOrWhiteSpace(kontaktCzyPodst))
                    {
                        if (kontaktCzyPodst.ToLower() == "tak" || kontaktCzyPodst.ToLower() == "true" || kontaktCzyPodst.ToLower() == "1")
                        {
                            kontaktCzyPodstawowy = true;
                        }
                        else if (kontaktCzyPodst.ToLower() == "nie" || kontaktCzyPodst.ToLower() == "false" || kontaktCzyPodst.ToLower() == "0")
                        {
                            kontaktCzyPodstawowy = false;
                        }
                        else
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nieprawidłowa wartość Kontakt Czy Podstawowy. Dopuszczalne wartości, to: Tak, True, 1, Nie, False, 0).\n";
                        }
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Kontakt Rodzaj"))
                {
                    // Kind aliases are normalised to one internal word, e.g. "email" and "mail"
                    // become "e-mail" and "www" becomes "strona internetowa"; unknown text adds an
                    // error and keeps "telefon".
                    string kontaktRod = dTable.Rows[k].ItemArray[i].ToString();
                    if (!string.IsNullOrWhiteSpace(kontaktRod))
                    {
                        if (kontaktRod.ToLower() == "telefon")
                        {
                            kontaktRodzaj = "telefon";
                        }
                        else if (kontaktRod.ToLower() == "e-mail" || kontaktRod.ToLower() == "email" || kontaktRod.ToLower() == "mail")
                        {
                            kontaktRodzaj = "e-mail";
                        }
                        else if (kontaktRod.ToLower() == "gg" || kontaktRod.ToLower() == "gadugadu")
                        {
                            kontaktRodzaj = "gg";
                        }
                        else if (kontaktRod.ToLower() == "fax")
                        {
                            kontaktRodzaj = "fax";
                        }
                        else if (kontaktRod.ToLower() == "skype")
                        {
                            kontaktRodzaj = "skype";
                        }
                        else if (kontaktRod.ToLower() == "strona internetowa" || kontaktRod.ToLower() == "www")
                        {
                            kontaktRodzaj = "strona internetowa";
                        }
                        else
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nieprawidłowa wartość Kontakt Rodzaj. Dopuszczalne wartości sprawdź w instrukcji.\n";
                        }
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresNazwa"))
                {
                    adresNazwa = dTable.Rows[k].ItemArray[i].ToString();
                    // Address parts are cut to fixed lengths before they are set: the name to 128
                    // characters, street, town, voivodeship and post office to 64, house number to
                    // 9, flat number and postcode to 10. A 70-character street keeps its first 64.
                    if (adresNazwa.Length > 128)
                    {
                        adresNazwa = adresNazwa.Substring(0, 128);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresUlica"))
                {
                    adresUlica = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresUlica.Length > 64)
                    {
                        adresUlica = adresUlica.Substring(0, 64);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresNrDomu"))
                {
                    adresNrDomu = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresNrDomu.Length > 9)
                    {
                        adresNrDomu = adresNrDomu.Substring(0, 9);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresNrLokalu"))
                {
                    adresNrLokalu = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresNrLokalu.Length > 10)
                    {
                        adresNrLokalu = adresNrLokalu.Substring(0, 10);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresKodPocztowy"))
                {
                    adresKodPocztowy = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresKodPocztowy.Length > 10)
                    {
                        adresKodPocztowy = adresKodPocztowy.Substring(0, 10);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresMiejscowość"))
                {
                    adresMiejscowosc = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresMiejscowosc.Length > 64)
                    {
                        adresMiejscowosc = adresMiejscowosc.Substring(0, 64);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresWojewództwo"))
                {
                    adresWojewodztwo = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresWojewodztwo.Length > 64)
                    {
                        adresWojewodztwo = adresWojewodztwo.Substring(0, 64);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresPoczta"))
                {
                    adresPoczta = dTable.Rows[k].ItemArray[i].ToString();
                    if (adresPoczta.Length > 64)
                    {
                        adresPoczta = adresPoczta.Substring(0, 64);
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresTypAdresu"))
                {
                    // Only the correspondence type and the shipping type are recognised; the
                    // listed spellings with and without Polish letters all map to "do wysyłki".
                    string dodatkowyAdresRodzaj = dTable.Rows[k].ItemArray[i].ToString();
                    if (!string.IsNullOrWhiteSpace(dodatkowyAdresRodzaj))
                    {
                        if (dodatkowyAdresRodzaj.ToLower() == "korespondencyjny")
                        {
                            dodAdrRodzaj = "korespondencyjny";
                        }
                        else if (dodatkowyAdresRodzaj.ToLower() == "do wysyłki" || dodatkowyAdresRodzaj.ToLower() == "do wysylki" || dodatkowyAdresRodzaj.ToLower() == "wysylkowy" || dodatkowyAdresRodzaj.ToLower() == "wysyłkowy")
                        {
                            dodAdrRodzaj = "do wysyłki";
                        }
                        else
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nieprawidłowa wartość DodatkowyAdresTypAdresu. Dopuszczalne wartości, to: korespondencyjny, do wysyłki, wysylkowy.\n";
                        }
                    }
                }
                else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("DodatkowyAdresPocztaCzyPodstawowy"))
                {
                    // The text is only checked against the usual tak/nie spellings; an unexpected
                    // value adds an error.
                    string adresPoczCzyPodst = dTable.Rows[k].ItemArray[i].ToString();
                    if (!string.IsNullOrWhiteSpace(adresPoczCzyPodst))
                    {
                        if (!(adresPoczCzyPodst.ToLower() == "tak" || adresPoczCzyPodst.ToLower() == "true" || adresPoczCzyPodst.ToLower() == "1" || adresPoczCzyPodst.ToLower() == "nie" || adresPoczCzyPodst.ToLower() == "false" || adresPoczCzyPodst.ToLower() == "0"))
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nieprawidłowa wartość DodatkowyAdresPocztaCzyPodstawowy. Dopuszczalne wartości, to: Tak, True, 1, Nie, False, 0).\n";
                        }
                    }
                }
            }

            // A bank account is added only when both its name and number are non-blank and the
            // subject has no account with the same name or the same number.
            if (!string.IsNullOrWhiteSpace(rachunekBankowyNazwa) && !string.IsNullOrWhiteSpace(rachunekBankowyNumer))
            {
                RachunekBankowy nowyRachunekBankowy = new RachunekBankowy();
                // Numbers are compared without separators: "12 3456-78" becomes "12345678" and is
                // matched against NumerBezSeparatorow, both lower-cased; names are compared
                // ignoring case.
                if (podmiot.Dane.Rachunki.FirstOrDefault(x => x.Nazwa.ToLower() == rachunekBankowyNazwa.ToLower() || x.NumerBezSeparatorow.ToLower() == rachunekBankowyNumer.ToLower().Replace(" ", "").Replace("-", "")) == null)
                {
                    podmiot.Dane.Rachunki.Add(nowyRachunekBankowy);
                    nowyRachunekBankowy.Nazwa = rachunekBankowyNazwa;
                    nowyRachunekBankowy.Numer = rachunekBankowyNumer;

                    if (!string.IsNullOrWhiteSpace(rachunekBankowyWaluta))
                    {
                        // The currency must be active and match either its symbol or its name,
                        // ignoring case; when none matches, the account keeps its default currency
                        // and an error is noted.
                        var walutaDlaRachunku = waluty.Dane.Wszystkie().Where(x => x.Aktywna && (x.Symbol.ToLower() == rachunekBankowyWaluta.ToLower() || x.Nazwa.ToLower() == rachunekBankowyWaluta.ToLower())).FirstOrDefault();
                        if (walutaDlaRachunku != null)
                        {
                            nowyRachunekBankowy.Waluta = walutaDlaRachunku;
                        }
                        else
                        {
                            wdBG.Bledy = wdBG.Bledy + "Nie znaleziono takiej waluty dla rachunku (" + rachunekBankowyWaluta + "). Przypisano domyślną.\n";
                        }
                    }

                    // With the default true, every newly added account becomes the primary account
                    // unless the row says otherwise.
                    if (rachunekBankowyCzyPodstawowy == true)
                    {
                        podmiot.Dane.RachunekPodstawowy = nowyRachunekBankowy;
                    }
                }
                else
                {
                    wdBG.Bledy = wdBG.Bledy + "Istnieje już rachunek bankowy o takiej nazwie lub numerze, przypisany do tego podmiotu.\n";
                }
            }
            else if (!string.IsNullOrEmpty(rachunekBankowyNazwa) && string.IsNullOrWhiteSpace(rachunekBankowyNumer))
            {
                wdBG.Bledy = wdBG.Bledy + "Podano nazwę rachunku bankowego, ale nie wskazano numeru rachunku lub jest on pusty.\n";
            }
            else if (string.IsNullOrEmpty(rachunekBankowyNazwa) && !string.IsNullOrWhiteSpace(rachunekBankowyNumer))
            {
                wdBG.Bledy = wdBG.Bledy + "Podano numer rachunku bankowego, ale nie wskazano nazwy rachunku lub jest ona pusta.\n";
            }

            if (!string.IsNullOrWhiteSpace(kontaktWartosc))
            {
                // A contact with the same trimmed value (ignoring case) and the same kind is
                // reused, so repeating a run does not add duplicate phones or e-mails.
                var kontakt = podmiot.Dane.Kontakty.Where(x => x.Wartosc.ToLower().Trim() == kontaktWartosc.ToLower().Trim() && x.Rodzaj.Nazwa.ToLower() == kontaktRodzaj.ToLower()).FirstOrDefault();
                if (kontakt == null)
                {
                    kontakt = new Kontakt();
                    kontakt.Podmiot = podmiot.Dane;
                    podmiot.Dane.Kontakty.Add(kontakt);

                    // A new contact is tied to the subject and added to its contacts before its
                    // kind is set from the cached default kinds.
                    if (kontaktRodzaj == "telefon")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.Telefon;
                    }
                    else if (kontaktRodzaj == "e-mail")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.Email;
                    }
                    else if (kontaktRodzaj == "gg")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.GaduGadu;
                    }
                    else if (kontaktRodzaj == "fax")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.Fax;
                    }
                    else if (kontaktRodzaj == "skype")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.Skype;
                    }
                    else if (kontaktRodzaj == "strona internetowa")
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.StronaInternetowa;
                    }
                    else
                    {
                        kontakt.Rodzaj = rodzajeKontaktuManager.Telefon;
                        wdBG.Bledy = wdBG.Bledy + "Nie wybrano rodzaju kontaktu, dlatego przypisano domyślny (telefon).\n";
                    }
                }

                // The value and the primary flag are written on both new and reused contacts; the
                // comment is changed only when the cell is non-blank.
                kontakt.Wartosc = kontaktWartosc;
                kontakt.Podstawowy = kontaktCzyPodstawowy;

                if (!string.IsNullOrWhiteSpace(kontaktKomentarz))
                {
                    kontakt.Komentarz = kontaktKomentarz;
                }
            }

            // Any non-blank address part adds a new additional address; existing addresses are not
            // searched, so each run adds another one unless the checkbox for removing additional
            // addresses cleared them first.
            if (!string.IsNullOrWhiteSpace(adresNazwa) || !string.IsNullOrWhiteSpace(adresUlica) || !string.IsNullOrWhiteSpace(adresNrDomu) || !string.IsNullOrWhiteSpace(adresNrLokalu) || !string.IsNullOrWhiteSpace(adresKodPocztowy) || !string.IsNullOrWhiteSpace(adresMiejscowosc) || !string.IsNullOrWhiteSpace(adresWojewodztwo) || !string.IsNullOrWhiteSpace(adresPoczta))
            {
                AdresPodmiotu adres;
                if (dodAdrRodzaj == "korespondencyjny")
                {
                    adres = podmiot.DodajAdres(typyAdresow.Korespondencyjny);
                }
                else
                {
                    adres = podmiot.DodajAdres(typyAdresow.DoWysylki);
                }
                #region NazwaNaFakturze
                // The checks are for null, so a mapped column with an empty cell writes an empty
                // string into that address field.
                if (adresNazwa != null)
                {
                    adres.Szczegoly.Adres.Nazwa = adresNazwa;
                }
                #endregion
                #region Ulica
                if (adresUlica != null)
                {
                    adres.Szczegoly.Ulica = adresUlica;
                }
                #endregion
                #region NrDomu
                if (adresNrDomu != null)
                {
                    adres.Szczegoly.NrDomu = adresNrDomu;
                }
                #endregion
                #region NrLokalu
                if (adresNrLokalu != null)
                {
                    adres.Szczegoly.NrLokalu = adresNrLokalu;
                }
                #endregion
                #region KodPocztowy
                if (adresKodPocztowy != null)
                {
                    adres.Szczegoly.KodPocztowy = adresKodPocztowy;
                }
                #endregion
                #region Miejscowosc
                if (adresMiejscowosc != null)
                {
                    adres.Szczegoly.Miejscowosc = adresMiejscowosc;
                }
                #endregion
                #region Poczta
                if (adresPoczta != null)
                {
                    adres.Szczegoly.Poczta = adresPoczta;
                }
                #endregion
                #region Wojewodztwo
                // The voivodeship is looked up by name ignoring case; when none matches, the field
                // stays unset and an error is noted.
                if (!string.IsNullOrWhiteSpace(adresWojewodztwo))
                {
                    var wojewodztwo = wojewodztwa.Dane.Wszystkie().Where(w => w.Nazwa.ToLower() == adresWojewodztwo.ToLower()).FirstOrDefault();
                    if (wojewodztwo != null)
                    {
                        adres.Szczegoly.Wojewodztwo = wojewodztwo;
                    }
                    else
                    {
                        wdBG.Bledy = wdBG.Bledy + "Nie znaleziono województwa (" + adresWojewodztwo + ").\n";
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Returns the NIP cell of the given row from the column mapped to "NIP", the last such
        /// column if there are several, or an empty string when none is mapped, which callers take
        /// as "no GUS lookup".
        /// </summary>
        private string PobierzNIPzPliku(int row)
        {
            string nip = "";
            for (int j = 0; j < dTable.Columns.Count; j++)
            {
                if ((dataGridView1.Items[j] as DGVRow).schemat.WybranePole.Equals("NIP"))
                {
                    nip = dTable.Rows[row].ItemArray[j].ToString();
                }
            }
            return nip;
        }

        /// <summary>
        /// Copies name and address data returned from GUS onto the subject by passing each value
        /// through Wyszukiwacz.znajdzCeche under the matching field name. Each field has its own
        /// try block, so one failure adds an error and the remaining fields are still set.
        /// </summary>
        private void UstawDanePobraneZGus(Wyszukiwacz wyszukiwacz, WynikOperacji wynikOperacji, DanePodmiotu gusResp, PozycjaRaportu pozRap)
        {
            // The last argument of znajdzCeche is true only for Import runs and for
            // update-or-import rows that switched to Import.
            bool dodajDoBD = true;
            if (wynikOperacji.RodzajOperacji == ERodzajOperacji.Import)
            {
                dodajDoBD = true;
            }
            else
            {
                dodajDoBD = false;
            }

            try
            {
                // Both the short name and the full name are set from the same GUS name value.
                pozRap = wyszukiwacz.znajdzCeche("Nazwa", gusResp.Nazwa, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                // The error text uses the message of the last report item assigned in this method,
                // which comes from an earlier field when this call failed.
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Nazwa\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Nazwa Pełna", gusResp.Nazwa, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Nazwa Pełna\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Ulica", gusResp.Ulica, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Ulica\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Nr Domu", gusResp.NrNieruchomosci, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Nr Domu\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Nr Lokalu", gusResp.NrLokalu, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Nr Lokalu\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Kod pocztowy", gusResp.KodPocztowy, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Kod pocztowy\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Miejscowość", gusResp.Miejscowosc, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Miejscowość\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Poczta", gusResp.MiejscowoscPoczty, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Poczta\" z GUS:" + pozRap.wiadomosc;
            }
            try
            {
                pozRap = wyszukiwacz.znajdzCeche("Województwo", gusResp.Wojewodztwo, pozRap.podmiot, dodajDoBD);
            }
            catch (Exception)
            {
                wynikOperacji.Bledy = wynikOperacji.Bledy + "Błąd ustawiania pola \"Województwo\" z GUS:" + pozRap.wiadomosc;
            }
        }

        /// <summary>
        /// Checks the mapping, resets the report and counters, copies the options, checks the
        /// licence and starts the import worker. A null sender (timer) suppresses every message
        /// box, and each failed start path in automatic mode turns the timer back on so the next
        /// cycle still runs.
        /// </summary>
        private void importButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Settings are saved first, so the recognition key and timer options persist even
                // when the start fails.
                UI_ZapiszUstawienia();

                bool czyJestKolumnaSymbol = false;
                bool czyJestKolumnaNazwa = false;
                bool czyJestKolumnaNIP = false;
                bool chceWybracKolumneNIP = false;

                // The scan stops as soon as both Symbol and Nazwa or Nazwisko have been seen, so
                // later columns are neither copied into schemat nor checked for NIP.
                for (int i = 0; i < dTable.Columns.Count; i++)
                {
                    schemat[i] = (dataGridView1.Items[i] as DGVRow).schemat.WybranePole;

                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Symbol"))
                    {
                        czyJestKolumnaSymbol = true;
                    }
                    else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Nazwa") || (dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Nazwisko"))
                    {
                        czyJestKolumnaNazwa = true;
                    }
                    else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIP"))
                    {
                        czyJestKolumnaNIP = true;
                    }
                    if (czyJestKolumnaSymbol && czyJestKolumnaNazwa)
                    {
                        break;
                    }
                }

                // The GUS warning is asked only when the user started the run; answering Yes
                // cancels the start so a NIP column can be mapped first.
                if (aktualizujZGusCheckBox.IsChecked.Value && !czyJestKolumnaNIP && sender != null)
                {
                    if (System.Windows.MessageBox.Show("Wybrano opcję pobierania danych z GUS, ale nie zaznaczono na schemacie pola \"NIP\" koniecznego do pobrania tych danych z GUS. Bez wskazania danych z numerem NIP podmiotu nie pobiorą się żadne dane z GUS.\n\nCzy chcesz wskazać na schemacie kolumnę z numerem NIP podmiotu przed procesem importu?", "Czy chcesz wybrać kolumnę z numerem NIP?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        chceWybracKolumneNIP = true;
                    }
                }

                if (chceWybracKolumneNIP == false)
                {
                    // Starting requires a Nazwa or Nazwisko column; a Symbol column is looked for
                    // but not required here.
                    if (czyJestKolumnaNazwa)
                    {
                        // SprawdzPolaSchematu shows its own message and returns false when a
                        // single-use field is mapped twice.
                        if (SprawdzPolaSchematu())
                        {
                            if (!importWorker.IsBusy)
                            {
                                if (raportWindow != null)
                                {
                                    // The previous report window is disposed and replaced, so the
                                    // report shows only this run.
                                    raportWindow.Dispose();
                                }
                                raportWindow = new RaportWindow();
                                pomyslnieLabel.Content = "0";
                                blednieLabel.Content = "0";
                                // The checkbox options must be copied into WyszukiwaczUstawienia
                                // before the worker starts, because the worker and
                                // usunStareWedlugCheckBoxow read only those static copies.
                                PobierzUstawieniaZGUI();
                                ZmienStanUI(false);
                                WyszukiwaczUstawienia.skrocNazwyCheckBox = skrocNazwyCheckBox.IsChecked.Value;

                                #region Licencja
                                // The licence is checked again at every start: a failed check
                                // switches to demo mode, which limits the run to five rows.
                                if (UstawieniaGlobalne.CzyWaznaLicencja(this.nip))
                                {
                                    this.demo = false;
                                    this.kupLabel.Visibility = System.Windows.Visibility.Hidden;
                                }
                                else
                                {
                                    this.demo = true;
                                    this.kupLabel.Visibility = System.Windows.Visibility.Visible;

                                    if (sender != null)
                                    {
                                        System.Windows.MessageBox.Show("Nie udało się pobrać danych licencji. Być może w trakcie działania programu licencja właśnie wygasła lub nastąpił problem z połączeniem internetowym lub chwilowo nie działa serwer licencji.\n\nProgram przechodzi w tryb demo. Jeżeli posiadasz aktywną licencję, uruchom program ponownie i sprawdź status licencji.", "Błąd licencji", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                    }
                                }
                                #endregion

                                // IsBusy is checked again because the licence message box can keep
                                // this handler waiting.
                                if (!importWorker.IsBusy)
                                {
                                    PobierzSchematImportu();
                                    WyszukiwaczUstawienia.aktualizujDaneZGus = aktualizujZGusCheckBox.IsChecked.Value;
                                    importWorker.RunWorkerAsync();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (sender != null)
                        {
                            System.Windows.MessageBox.Show("Nie wybrano wszystkich obowiązkowych pól: Symbol i Nazwa / Nazwisko.", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }

                        // In automatic mode the timer was disabled when it fired, so it is turned
                        // back on here; otherwise no further cycle would run.
                        if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                        {
                            timerAutoOperacji.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZmienStanUI(true);

                if (sender != null)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }

                if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                {
                    timerAutoOperacji.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Creates a new subject for every data row, applies the multi-column data, optional GUS
        /// data and then every mapped column, saves it and reports one result per row. An error
        /// inside a row marks only that row as failed; an error outside the loop is reported as one
        /// extra entry.
        /// </summary>
        private void importWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Wyszukiwacz wyszukiwacz = new Wyszukiwacz(this.sfera);
                wyszukiwacz.kluczUpdatu = kluczUpdatu;
                // The operation kind is static, shared with Wyszukiwacz and the other workers.
                WyszukiwaczUstawienia.RodzajOperacji = ERodzajOperacji.Import;

                // One GUS client serves the whole run.
                var executorGetter = new Executor(UstawieniaGlobalne.GusGetterUrl, UstawieniaGlobalne.GusGetterToken);

                for (int row = 0; row < dTable.Rows.Count; row++)
                {
                    // Cancellation is checked before each row, so a stop request finishes the
                    // current row first; demo mode stops at the sixth row.
                    if (importWorker.CancellationPending || (demo == true && row >= 5))
                    {
                        break;
                    }

                    WynikOperacji iteracja = new WynikOperacji();
                    // The sheet row number is the data index plus 2, because sheet row 1 holds the
                    // headers: data row 0 is sheet row 2.
                    iteracja.WierszExcela = row + 2;
                    IPodmiot podmiot = null;
                    try
                    {
                        // The subject kind defaults to "Firma". The first column mapped to
                        // "Rodzaj" decides it; the listed full names and two-letter codes are
                        // accepted, ignoring case and surrounding spaces, and any other value
                        // fails the row.
                        string rodzajTworzonejOsoby = "Firma";
                        for (int i = 0; i < dTable.Columns.Count; i++)
                        {
                            if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rodzaj"))
                            {
                                string rodzajTworzonejOsobyTemp = dTable.Rows[row].ItemArray[i]?.ToString()?.ToLower()?.Trim();
                                if (rodzajTworzonejOsobyTemp == "firma" || rodzajTworzonejOsobyTemp == "fi" ||
                                    rodzajTworzonejOsobyTemp == "osoba" || rodzajTworzonejOsobyTemp == "of" ||
                                    rodzajTworzonejOsobyTemp == "wspólnik" || rodzajTworzonejOsobyTemp == "ws" ||
                                    rodzajTworzonejOsobyTemp == "wspolnik" ||
                                    rodzajTworzonejOsobyTemp == "pracownik" || rodzajTworzonejOsobyTemp == "kd" ||
                                    rodzajTworzonejOsobyTemp == "organ podatkowy" || rodzajTworzonejOsobyTemp == "or" ||
                                    rodzajTworzonejOsobyTemp == "zus" || rodzajTworzonejOsobyTemp == "oddział zus" || rodzajTworzonejOsobyTemp == "oddzial zus" || rodzajTworzonejOsobyTemp == "zu" ||
                                    rodzajTworzonejOsobyTemp == "fundusz promocji" || rodzajTworzonejOsobyTemp == "fq" ||
                                    rodzajTworzonejOsobyTemp == "podmiot cesyjny" || rodzajTworzonejOsobyTemp == "pc" ||
                                    rodzajTworzonejOsobyTemp == "instytucja finansowa" || rodzajTworzonejOsobyTemp == "if" ||
                                    rodzajTworzonejOsobyTemp == "komornik" || rodzajTworzonejOsobyTemp == "ik" ||
                                    rodzajTworzonejOsobyTemp == "inna" || rodzajTworzonejOsobyTemp == "inna instytucja" || rodzajTworzonejOsobyTemp == "ii")
                                {
                                    rodzajTworzonejOsoby = rodzajTworzonejOsobyTemp;
                                    break;
                                }
                                else
                                {
                                    iteracja.Bledy = iteracja.Bledy + "Nieprawidłowa wartość Rodzaju. Dopuszczalne wartości, to: Firma, Osoba, Wspólnik lub Pracownik, Organ podatkowy, Oddział ZUS itd.).\n ";
                                    throw new Exception(iteracja.Bledy);
                                }
                            }
                        }
                        podmiot = wyszukiwacz.utworzPodmiot(rodzajTworzonejOsoby);

                        PozycjaRaportu pozycjaRaportu = new PozycjaRaportu(podmiot);

                        #region LOAD PRIORYTET
                        // Multi-column data goes first, then GUS data, then the single columns, so
                        // a mapped file column is applied after the GUS value for the same field.
                        PobierzDanePriorytetowe(podmiot, iteracja, row);
                        #endregion

                        #region GUS

                        if (WyszukiwaczUstawienia.aktualizujDaneZGus == true)
                        {
                            string nip = PobierzNIPzPliku(row);

                            if (!string.IsNullOrEmpty(nip))
                            {
                                try
                                {
                                    // The asynchronous GUS call is waited on synchronously on the
                                    // worker thread; its failure is recorded for the row without
                                    // failing it.
                                    var danePodmiotu = executorGetter.GetByNIP(nip).GetAwaiter().GetResult();

                                    if (danePodmiotu != null)
                                    {
                                        UstawDanePobraneZGus(wyszukiwacz, iteracja, danePodmiotu, pozycjaRaportu);
                                    }
                                }
                                catch (Exception EGUS)
                                {
                                    iteracja.Bledy = iteracja.Bledy + "Błąd pobierania danych z GUS: " + EGUS.Message + "\n";
                                }
                            }
                        }
                        #endregion

                        #region LOAD NORMAL
                        // Every column passes its field name and cell text to znajdzCeche in
                        // import mode; the returned report item carries the updated subject on to
                        // the next column and supplies any message for the row.
                        for (int j = 0; j < dTable.Columns.Count; j++)
                        {
                            pozycjaRaportu = wyszukiwacz.znajdzCeche((dataGridView1.Items[j] as DGVRow).schemat.WybranePole, dTable.Rows[row].ItemArray[j].ToString(), pozycjaRaportu.podmiot, true);
                            iteracja.Bledy = iteracja.Bledy + pozycjaRaportu.wiadomosc;
                        }
                        #endregion

                        #region SAVE ZMIANY

                        podmiot = pozycjaRaportu.podmiot;

                        iteracja.Symbol = podmiot.Dane.Sygnatura.PelnaSygnatura;
                        iteracja.Nazwa = podmiot.Dane.NazwaSkrocona;

                        // When Zapisz fails, the row's errors are replaced by the text from
                        // Rozszerzenia.getBledy() after WypiszBledy, and Rozszerzenia.bledy is
                        // reset to null so the next row starts empty.
                        if (podmiot.Zapisz())
                        {
                            iteracja.Status = EStatusOperacji.Dodano;
                            podmiot.Dispose();
                        }
                        else
                        {
                            iteracja.Status = EStatusOperacji.Blad;
                            podmiot.WypiszBledy();
                            iteracja.Bledy = Rozszerzenia.getBledy();
                            Rozszerzenia.bledy = null;
                            podmiot.Dispose();
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // A row that failed before its name was read is listed as "(---)".
                        if (iteracja.Nazwa == null || iteracja.Nazwa != null && iteracja.Nazwa == "")
                        {
                            iteracja.Nazwa = "(---)";
                        }

                        iteracja.Status = EStatusOperacji.Blad;

                        if (podmiot != null)
                        {
                            podmiot.WypiszBledy();
                            iteracja.Bledy = ex.Message + "\n" + Rozszerzenia.getBledy();
                        }
                        else
                        {
                            iteracja.Bledy = ex.Message;
                        }

                        if (podmiot != null)
                            podmiot.Dispose();

                        Rozszerzenia.bledy = null;
                    }

                    if (iteracja != null)
                    {
                        iteracja.WierszExcela = row + 2;
                    }
                    // Percent is computed with integer division: with 200 rows, row index 50
                    // reports 25; the first row always reports 0.
                    importWorker.ReportProgress((row * 100 / dTable.Rows.Count), iteracja);
                }
            }
            catch (Exception r)
            {
                // A failure outside the row loop is reported as a single result labelled "bg
                // worker" with the error message.
                WynikOperacji bledyIter = new WynikOperacji("bg worker", "bg worker", ERodzajOperacji.AktualizacjaIImport, EStatusOperacji.Blad);
                bledyIter.Bledy = r.Message;
                importWorker.ReportProgress(0, bledyIter);
            }

            // A full collection runs after every run, once all the subjects have been disposed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Runs on the UI thread for each reported row: it moves the bar, adds the result to the
        /// report and increments the success or error counter shown in the labels.
        /// </summary>
        private void importWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar moves only while its current value is above 0 and at most 100, and reported
            // values are capped at 100.
            if (progressBar.Value > 0 && progressBar.Value <= 100)
            {
                progressBar.Value = e.ProgressPercentage >= 100 ? 100 : e.ProgressPercentage;
            }

            WynikOperacji wynik = e.UserState as WynikOperacji;

            if (wynik != null)
            {
                raportWindow.DodajInfo(wynik);

                // Any status other than Blad counts as a success, deleted rows included.
                if (wynik.Status != EStatusOperacji.Blad)
                {
                    // The counters are kept only as label text and are parsed back before each
                    // increment.
                    int iloscPomyslnych = int.Parse(pomyslnieLabel.Content.ToString());
                    pomyslnieLabel.Content = (iloscPomyslnych + 1).ToString();
                }
                else
                {
                    int iloscBledow = int.Parse(blednieLabel.Content.ToString());
                    blednieLabel.Content = (iloscBledow + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Unblocks the UI. In automatic mode, with the timer off, it turns the timer back on and
        /// leaves the report closed; otherwise it shows the report.
        /// </summary>
        private void importWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Value = 100;
            ZmienStanUI(true);

            if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
            {
                timerAutoOperacji.Enabled = true;
            }
            else
            {
                raportWindow.Show();
            }
        }

        /// <summary>
        /// Starts an update run. A recognition field must be chosen and some column must be mapped
        /// to that same field name; after that the flow matches the import start (reset, options,
        /// licence, worker), without the Nazwa requirement.
        /// </summary>
        private void updateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UI_ZapiszUstawienia();

                if (rozpoznajCombo.SelectedItem == null)
                {
                    if (sender != null)
                    {
                        System.Windows.MessageBox.Show("Musisz wybrać według jakiego pola rozpoznawani będą kontrahenci, aby móc ich zaktualizować (np. Symbol, NIP). \n\n(Opcja \"Rozpoznaj Klientów według:\")", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }

                    if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                    {
                        timerAutoOperacji.Enabled = true;
                    }
                }
                else
                {
                    bool jestWybraneRozpoznawaniePoPolu = false;
                    bool czyWybranoPoleNIP = false;
                    bool chceWybracKolumneNIP = false;

                    for (int i = 0; i < dTable.Columns.Count; i++)
                    {
                        schemat[i] = (dataGridView1.Items[i] as DGVRow).schemat.WybranePole;
                        // The selected value is compared with the mapped field names, so the
                        // recognition combo's entries must match ComboboxLista entries exactly.
                        if (schemat[i].Equals(rozpoznajCombo.SelectedValue.ToString()))
                        {
                            jestWybraneRozpoznawaniePoPolu = true;
                        }
                        if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIP"))
                        {
                            czyWybranoPoleNIP = true;
                        }
                    }

                    if (aktualizujZGusCheckBox.IsChecked.Value && !czyWybranoPoleNIP && sender != null)
                    {
                        if (System.Windows.MessageBox.Show("Wybrano opcję pobierania danych z GUS, ale nie zaznaczono na schemacie pola \"NIP\" koniecznego do pobrania tych danych z GUS. Bez wskazania danych z numerem NIP podmiotu nie pobiorą się żadne dane z GUS.\n\nCzy chcesz wskazać na schemacie kolumnę z numerem NIP podmiotu przed procesem importu?", "Czy chcesz wybrać kolumnę z numerem NIP?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            chceWybracKolumneNIP = true;
                        }
                    }
                    if (chceWybracKolumneNIP == false)
                    {
                        if (jestWybraneRozpoznawaniePoPolu)
                        {
                            if (!updateWorker.IsBusy)
                            {
                                if (raportWindow != null)
                                {
                                    raportWindow.Dispose();
                                }
                                raportWindow = new RaportWindow();

                                // Only these four choices set a key; any other selection leaves
                                // kluczUpdatu unchanged from an earlier run, and the worker
                                // rejects an unknown key for each row.
                                if (rozpoznajCombo.SelectedValue.ToString().Equals("Symbol"))
                                {
                                    kluczUpdatu = "Symbol";
                                }
                                else if (rozpoznajCombo.SelectedValue.ToString().Equals("Nazwa"))
                                {
                                    kluczUpdatu = "Nazwa";
                                }
                                else if (rozpoznajCombo.SelectedValue.ToString().Equals("NIP"))
                                {
                                    kluczUpdatu = "NIP";
                                }
                                else if (rozpoznajCombo.SelectedValue.ToString().Equals("NIPUE"))
                                {
                                    kluczUpdatu = "NIPUE";
                                }

                                if (SprawdzPolaSchematu())
                                {
                                    pomyslnieLabel.Content = "0";
                                    blednieLabel.Content = "0";

                                    PobierzUstawieniaZGUI();
                                    ZmienStanUI(false);

                                    #region Licencja
                                    if (UstawieniaGlobalne.CzyWaznaLicencja(this.nip))
                                    {
                                        this.demo = false;
                                        this.kupLabel.Visibility = System.Windows.Visibility.Hidden;
                                    }
                                    else
                                    {
                                        this.demo = true;
                                        this.kupLabel.Visibility = System.Windows.Visibility.Visible;

                                        if (sender != null)
                                        {
                                            System.Windows.MessageBox.Show("Nie udało się pobrać danych licencji. Być może w trakcie działania programu licencja właśnie wygasła lub nastąpił problem z połączeniem internetowym lub chwilowo nie działa serwer licencji.\n\nProgram przechodzi w tryb demo. Jeżeli posiadasz aktywną licencję, uruchom program ponownie i sprawdź status licencji.", "Błąd licencji", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        }
                                    }
                                    #endregion

                                    if (!updateWorker.IsBusy)
                                    {
                                        PobierzSchematImportu();
                                        WyszukiwaczUstawienia.aktualizujDaneZGus = aktualizujZGusCheckBox.IsChecked.Value;

                                        updateWorker.RunWorkerAsync();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (sender != null)
                            {
                                System.Windows.MessageBox.Show("Na schemacie nie wybrano pola, które zaznaczono w opcji \"Rozpoznaj Klientów według:\".", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            }

                            if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                            {
                                timerAutoOperacji.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZmienStanUI(true);

                if (sender != null)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }

                if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                {
                    timerAutoOperacji.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Finds an existing subject for each row by the chosen key, optionally clears collections,
        /// applies multi-column, GUS and ordinary data in update mode, then saves the subject or
        /// deletes it. A row whose subject cannot be found uniquely is reported as an error.
        /// </summary>
        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Wyszukiwacz wyszukiwacz = new Wyszukiwacz(this.sfera);
                wyszukiwacz.kluczUpdatu = kluczUpdatu;
                WyszukiwaczUstawienia.RodzajOperacji = ERodzajOperacji.Aktualizacja;

                var executorGetter = new Executor(UstawieniaGlobalne.GusGetterUrl, UstawieniaGlobalne.GusGetterToken);

                for (int row = 0; row < dTable.Rows.Count; row++)
                {
                    if (updateWorker.CancellationPending || (demo == true && row >= 5))
                    {
                        break;
                    }

                    WynikOperacji iteracja = new WynikOperacji();
                    iteracja.WierszExcela = row + 2;
                    IPodmiot podmiot = null;
                    try
                    {
                        // Each case scans for the column mapped to the key field: break inside the
                        // loop stops the scan once a subject is found, while an empty cell or a
                        // failed search throws and fails the row.
                        switch (kluczUpdatu)
                        {
                            case "Symbol":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Symbol"))
                                    {
                                        string symbol = dTable.Rows[row].ItemArray[i].ToString();
                                        if (symbol != "")
                                        {
                                            // Lookup by symbol goes straight to Znajdz with the
                                            // cell text.
                                            podmiot = wyszukiwacz.managerPodmiotow.Znajdz(symbol);
                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                throw new System.SystemException("Nie znaleziono podmiotu o takim symbolu (" + symbol + "); ");
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole symbol; ");
                                        }
                                    }
                                }
                                break;
                            case "Nazwa":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Nazwa"))
                                    {
                                        string nazwa = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nazwa != "")
                                        {
                                            // Name search must return exactly one subject: several
                                            // matches fail the row as ambiguous, and none leaves
                                            // podmiot null, which fails it as not found.
                                            var znalezieniPoNazwie = wyszukiwacz.managerPodmiotow.Dane.WyszukajWgNazwy(nazwa);
                                            if (znalezieniPoNazwie.Count() == 1)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(znalezieniPoNazwie.ElementAt(0));
                                            }
                                            else if (znalezieniPoNazwie.Count() > 1)
                                            {
                                                throw new System.SystemException("Istnieje kilka podmiotów o takiej samej nazwie (" + nazwa + ").\n");
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                throw new System.SystemException("Nie znaleziono podmiotu o takiej nazwie (" + nazwa + "); ");
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole Nazwa; ");
                                        }
                                    }
                                }
                                break;
                            case "NIP":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIP"))
                                    {
                                        string nip = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nip != "")
                                        {
                                            // Dashes and outer spaces are removed before an exact
                                            // comparison with NIPSformatowany: "123-456-78-90" is
                                            // searched as "1234567890".
                                            nip = nip.Replace("-", "").Trim();
                                            var znalezieniPoNIP = wyszukiwacz.managerPodmiotow.Dane.Wszystkie().Where(x => x.NIPSformatowany == nip);
                                            if (znalezieniPoNIP.Count() == 1)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(znalezieniPoNIP.ElementAt(0));
                                            }
                                            else if (znalezieniPoNIP.Count() > 1)
                                            {
                                                throw new System.SystemException("Istnieje kilka podmiotów o takiem samym nr NIP (" + nip + ").\n");
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                throw new System.SystemException("Nie znaleziono podmiotu o takiem nr NIP (" + nip + "); ");
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole NIP; ");
                                        }
                                    }
                                }
                                break;
                            case "NIPUE":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIPUE"))
                                    {
                                        string nipue = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nipue != "")
                                        {
                                            // NIPUE is compared exactly as written in the cell,
                                            // and the first matching subject is used.
                                            var tempPodmiot = wyszukiwacz.managerPodmiotow.Dane.Wszystkie().ToList().Where(p => p.NIPUE == nipue).FirstOrDefault();

                                            if (tempPodmiot != null)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(tempPodmiot);
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                throw new SystemException("Nie znaleziono podmiotu o takim NIPUE (" + nipue + "); ");
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole NIPUE; ");
                                        }
                                    }
                                }
                                break;
                            default:
                                iteracja.Bledy = iteracja.Bledy + "Nie znaleziono klucza według, którego ma być wyszukiwany towar; ";
                                throw new System.Exception(iteracja.Bledy);
                        }

                        PozycjaRaportu pozycjaRaportu = new PozycjaRaportu(podmiot);
                        #region LOAD PRIORYTET
                        // The selected collections are cleared before the multi-column data is
                        // applied, so the file's values replace the old ones instead of being
                        // added to them.
                        usunStareWedlugCheckBoxow(podmiot);
                        PobierzDanePriorytetowe(podmiot, iteracja, row);
                        #endregion
                        #region GUS

                        if (WyszukiwaczUstawienia.aktualizujDaneZGus == true)
                        {
                            string nip = PobierzNIPzPliku(row);

                            if (!string.IsNullOrEmpty(nip))
                            {
                                try
                                {
                                    var danePodmiotu = executorGetter.GetByNIP(nip).GetAwaiter().GetResult();

                                    if (danePodmiotu != null)
                                    {
                                        UstawDanePobraneZGus(wyszukiwacz, iteracja, danePodmiotu, pozycjaRaportu);
                                    }
                                }
                                catch (Exception EGUS)
                                {
                                    iteracja.Bledy = iteracja.Bledy + "Błąd pobierania danych z GUS: " + EGUS.Message + "\n";
                                }
                            }
                        }
                        #endregion

                        #region LOAD NORMAL

                        // A column whose handling sets usun marks the subject for deletion and
                        // stops processing the remaining columns.
                        bool czyUsunObiektAktualizowany = false;
                        for (int j = 0; j < dTable.Columns.Count; j++)
                        {
                            pozycjaRaportu = wyszukiwacz.znajdzCeche((dataGridView1.Items[j] as DGVRow).schemat.WybranePole, dTable.Rows[row].ItemArray[j].ToString(), pozycjaRaportu.podmiot, false);

                            iteracja.Bledy = iteracja.Bledy + pozycjaRaportu.wiadomosc;

                            if (pozycjaRaportu.usun == true)
                            {
                                czyUsunObiektAktualizowany = true;
                                break;
                            }
                        }
                        #endregion

                        #region SAVE ZMIANY

                        podmiot = pozycjaRaportu.podmiot;

                        iteracja.Symbol = podmiot.Dane.Sygnatura.PelnaSygnatura;
                        iteracja.Nazwa = podmiot.Dane.NazwaSkrocona;

                        if (czyUsunObiektAktualizowany == true)
                        {
                            // Pending changes from this row are discarded before the subject is
                            // deleted.
                            podmiot.WycofajZmiany();
                            podmiot.Usun();
                            iteracja.Status = EStatusOperacji.Usunieto;
                        }
                        else if (podmiot.Zapisz())
                        {
                            iteracja.Status = EStatusOperacji.Zaktualizowano;
                            podmiot.Dispose();
                        }
                        else
                        {
                            iteracja.Status = EStatusOperacji.Blad;
                            podmiot.WypiszBledy();
                            iteracja.Bledy = Rozszerzenia.getBledy();
                            Rozszerzenia.bledy = null;
                            podmiot.Dispose();
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        if (iteracja.Nazwa == null || (iteracja.Nazwa != null && iteracja.Nazwa == ""))
                        {
                            iteracja.Nazwa = "(---)";
                        }

                        iteracja.Status = EStatusOperacji.Blad;

                        if (podmiot != null)
                        {
                            podmiot.WypiszBledy();
                            iteracja.Bledy = ex.Message + "\n" + Rozszerzenia.getBledy();
                        }
                        else
                        {
                            iteracja.Bledy = ex.Message;
                        }

                        if (podmiot != null)
                            podmiot.Dispose();

                        Rozszerzenia.bledy = null;
                    }

                    if (iteracja != null)
                    {
                        iteracja.WierszExcela = row + 2;
                    }
                    updateWorker.ReportProgress((row * 100 / dTable.Rows.Count), iteracja);
                }
            }
            catch (Exception r)
            {
                WynikOperacji bledyIter = new WynikOperacji("bg worker", "bg worker", ERodzajOperacji.AktualizacjaIImport, EStatusOperacji.Blad);
                bledyIter.Bledy = r.Message;
                updateWorker.ReportProgress(0, bledyIter);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Same handling as importWorker_ProgressChanged: bar, report entry and counters.
        /// </summary>
        private void updateWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progressBar.Value > 0 && progressBar.Value <= 100)
            {
                progressBar.Value = e.ProgressPercentage >= 100 ? 100 : e.ProgressPercentage;
            }

            WynikOperacji wynik = e.UserState as WynikOperacji;

            if (wynik != null)
            {
                raportWindow.DodajInfo(wynik);

                if (wynik.Status != EStatusOperacji.Blad)
                {
                    int iloscPomyslnych = int.Parse(pomyslnieLabel.Content.ToString());
                    pomyslnieLabel.Content = (iloscPomyslnych + 1).ToString();
                }
                else
                {
                    int iloscBledow = int.Parse(blednieLabel.Content.ToString());
                    blednieLabel.Content = (iloscBledow + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Same completion handling as importWorker_RunWorkerCompleted.
        /// </summary>
        private void updateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Value = 100;
            ZmienStanUI(true);

            if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
            {
                timerAutoOperacji.Enabled = true;
            }
            else
            {
                raportWindow.Show();
            }
        }

        /// <summary>
        /// Starts an update-or-import run. It needs a recognition field mapped on the schema and a
        /// column mapped to "Nazwa" (Nazwisko is not enough here); otherwise it follows the same
        /// reset, options, licence and worker steps as the other starts.
        /// </summary>
        private void updImpButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UI_ZapiszUstawienia();

                bool czyJestKolumnaNazwa = false;
                bool czyJestKolumnaNIP = false;
                bool chceWybracKolumneNIP = false;

                if (rozpoznajCombo.SelectedItem == null)
                {
                    if (sender != null)
                    {
                        System.Windows.MessageBox.Show("Musisz wybrać według jakiego pola rozpoznawani będą klienci, aby móc ich zaktualizować (np. Symbol, NIP). \n\n(Opcja \"Rozpoznaj Klientów według:\")", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }

                    if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                    {
                        timerAutoOperacji.Enabled = true;
                    }
                }
                else
                {
                    bool czyJestKolumnaPoRozpoznawaniu = false;
                    for (int i = 0; i < dTable.Columns.Count; i++)
                    {
                        schemat[i] = (dataGridView1.Items[i] as DGVRow).schemat.WybranePole;
                        if (schemat[i].Equals(rozpoznajCombo.SelectedValue.ToString()))
                        {
                            czyJestKolumnaPoRozpoznawaniu = true;
                        }

                        // Symbol columns are skipped when looking for Nazwa and NIP columns.
                        if (!(dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Symbol"))
                        {
                            if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Nazwa"))
                            {
                                czyJestKolumnaNazwa = true;
                            }
                            else if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIP"))
                            {
                                czyJestKolumnaNIP = true;
                            }
                        }
                    }

                    if (aktualizujZGusCheckBox.IsChecked.Value && !czyJestKolumnaNIP && sender != null)
                    {
                        if (System.Windows.MessageBox.Show("Wybrano opcję pobierania danych z GUS, ale nie zaznaczono na schemacie pola \"NIP\" koniecznego do pobrania tych danych z GUS. Bez wskazania danych z numerem NIP podmiotu nie pobiorą się żadne dane z GUS.\n\nCzy chcesz wskazać na schemacie kolumnę z numerem NIP podmiotu przed procesem importu?", "Czy chcesz wybrać kolumnę z numerem NIP?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            chceWybracKolumneNIP = true;
                        }
                    }
                    if (chceWybracKolumneNIP == false)
                    {
                        if (czyJestKolumnaNazwa)
                        {
                            if (czyJestKolumnaPoRozpoznawaniu)
                            {
                                if (!updImpWorker.IsBusy)
                                {
                                    if (raportWindow != null)
                                    {
                                        raportWindow.Dispose();
                                    }
                                    raportWindow = new RaportWindow();

                                    if (rozpoznajCombo.SelectedValue.ToString().Equals("Symbol"))
                                    {
                                        kluczUpdatu = "Symbol";
                                    }
                                    else if (rozpoznajCombo.SelectedValue.ToString().Equals("Nazwa"))
                                    {
                                        kluczUpdatu = "Nazwa";
                                    }
                                    else if (rozpoznajCombo.SelectedValue.ToString().Equals("NIP"))
                                    {
                                        kluczUpdatu = "NIP";
                                    }
                                    else if (rozpoznajCombo.SelectedValue.ToString().Equals("NIPUE"))
                                    {
                                        kluczUpdatu = "NIPUE";
                                    }

                                    if (SprawdzPolaSchematu())
                                    {
                                        pomyslnieLabel.Content = "0";
                                        blednieLabel.Content = "0";
                                        PobierzUstawieniaZGUI();
                                        ZmienStanUI(false);

                                        #region Licencja
                                        if (UstawieniaGlobalne.CzyWaznaLicencja(this.nip))
                                        {
                                            this.demo = false;
                                            this.kupLabel.Visibility = System.Windows.Visibility.Hidden;
                                        }
                                        else
                                        {
                                            this.demo = true;
                                            this.kupLabel.Visibility = System.Windows.Visibility.Visible;

                                            if (sender != null)
                                            {
                                                System.Windows.MessageBox.Show("Nie udało się pobrać danych licencji. Być może w trakcie działania programu licencja właśnie wygasła lub nastąpił problem z połączeniem internetowym lub chwilowo nie działa serwer licencji.\n\nProgram przechodzi w tryb demo. Jeżeli posiadasz aktywną licencję, uruchom program ponownie i sprawdź status licencji.", "Błąd licencji", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                            }
                                        }
                                        #endregion

                                        if (!updImpWorker.IsBusy)
                                        {
                                            PobierzSchematImportu();
                                            WyszukiwaczUstawienia.aktualizujDaneZGus = aktualizujZGusCheckBox.IsChecked.Value;

                                            updImpWorker.RunWorkerAsync();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (sender != null)
                                {
                                    System.Windows.MessageBox.Show("Na schemacie nie wybrano pola, które zaznaczono w opcji \"Rozpoznaj Klientów według:\".", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                }

                                if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                                {
                                    timerAutoOperacji.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            if (sender != null)
                            {
                                System.Windows.MessageBox.Show("Nie wybrałeś wszystkich obowiązkowych pól, które mogą być potrzebne podczas dodawania Klienta: Symbol i Nazwa.", "Błąd", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            }

                            if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                            {
                                timerAutoOperacji.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZmienStanUI(true);

                if (sender != null)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }

                if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
                {
                    timerAutoOperacji.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Like updateWorker_DoWork, except that a row whose key finds no subject creates a new one
        /// instead of failing; duplicate matches and empty key cells still fail the row. Each row's
        /// RodzajOperacji records which path it took and selects update or import mode for its
        /// columns and its final status.
        /// </summary>
        private void updImpWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Wyszukiwacz wyszukiwacz = new Wyszukiwacz(this.sfera);
                wyszukiwacz.kluczUpdatu = kluczUpdatu;
                WyszukiwaczUstawienia.RodzajOperacji = ERodzajOperacji.AktualizacjaIImport;
                var executorGetter = new Executor(UstawieniaGlobalne.GusGetterUrl, UstawieniaGlobalne.GusGetterToken);

                for (int row = 0; row < dTable.Rows.Count; row++)
                {
                    if (updImpWorker.CancellationPending || (demo == true && row >= 5))
                    {
                        break;
                    }

                    WynikOperacji iteracja = new WynikOperacji();
                    iteracja.WierszExcela = row + 2;
                    IPodmiot podmiot = null;
                    try
                    {
                        // Every row starts as an update, and each key branch switches it to Import
                        // when its search finds nothing.
                        iteracja.RodzajOperacji = ERodzajOperacji.Aktualizacja;

                        switch (kluczUpdatu)
                        {
                            case "Symbol":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Symbol"))
                                    {
                                        string symbol = dTable.Rows[row].ItemArray[i].ToString();
                                        if (symbol != "")
                                        {
                                            podmiot = wyszukiwacz.managerPodmiotow.Znajdz(symbol);
                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // nie znaleziono tworzymy nowego podmiota
                                                iteracja.RodzajOperacji = ERodzajOperacji.Import;
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole symbol; ");
                                        }
                                    }
                                }
                                break;
                            case "Nazwa":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Nazwa"))
                                    {
                                        string nazwa = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nazwa != "")
                                        {
                                            var znalezieniPoNazwie = wyszukiwacz.managerPodmiotow.Dane.WyszukajWgNazwy(nazwa);
                                            if (znalezieniPoNazwie.Count() == 1)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(znalezieniPoNazwie.ElementAt(0));
                                            }
                                            else if (znalezieniPoNazwie.Count() > 1)
                                            {
                                                throw new System.SystemException("Istnieje kilka podmiotów o takiej samej nazwie (" + nazwa + ").\n");
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // nie znaleziono tworzymy nowego podmiota
                                                iteracja.RodzajOperacji = ERodzajOperacji.Import;
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole Nazwa; ");
                                        }
                                    }
                                }
                                break;
                            case "NIP":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIP"))
                                    {
                                        string nip = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nip != "")
                                        {
                                            nip = nip.Replace("-", "").Trim();
                                            var znalezieniPoNIP = wyszukiwacz.managerPodmiotow.Dane.Wszystkie().Where(x => x.NIPSformatowany == nip);
                                            if (znalezieniPoNIP.Count() == 1)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(znalezieniPoNIP.ElementAt(0));
                                            }
                                            else if (znalezieniPoNIP.Count() > 1)
                                            {
                                                throw new System.SystemException("Istnieje kilka podmiotów o takiem samym nr NIP (" + nip + ").\n");
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // nie znaleziono tworzymy nowego podmiota
                                                iteracja.RodzajOperacji = ERodzajOperacji.Import;
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole NIP; ");
                                        }
                                    }
                                }
                                break;
                            case "NIPUE":
                                for (int i = 0; i < dTable.Columns.Count; i++)
                                {
                                    if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("NIPUE"))
                                    {
                                        string nipue = dTable.Rows[row].ItemArray[i].ToString();
                                        if (nipue != "")
                                        {
                                            var tempPodmiot = wyszukiwacz.managerPodmiotow.Dane.Wszystkie().ToList().Where(p => p.NIPUE == nipue).FirstOrDefault();

                                            if (tempPodmiot != null)
                                            {
                                                podmiot = wyszukiwacz.managerPodmiotow.Znajdz(tempPodmiot);
                                            }

                                            if (podmiot != null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // nie znaleziono tworzymy nowego podmiota
                                                iteracja.RodzajOperacji = ERodzajOperacji.Import;
                                            }
                                        }
                                        else
                                        {
                                            throw new System.SystemException("Puste pole NIPUE; ");
                                        }
                                    }
                                }
                                break;
                            default:
                                iteracja.Bledy = iteracja.Bledy + "Nie znaleziono klucza według, którego ma być wyszukiwany towar; ";
                                throw new System.Exception(iteracja.Bledy);
                        }

                        // Found subjects get their collections cleared; new ones are created with
                        // the same kind rules as the import run.
                        if (iteracja.RodzajOperacji == ERodzajOperacji.Aktualizacja)
                        {
                            if (podmiot != null)
                            {
                                usunStareWedlugCheckBoxow(podmiot);
                            }
                        }
                        else
                        {
                            string rodzajTworzonejOsoby = "Firma";
                            for (int i = 0; i < dTable.Columns.Count; i++)
                            {
                                if ((dataGridView1.Items[i] as DGVRow).schemat.WybranePole.Equals("Rodzaj"))
                                {
                                    string rodzajTworzonejOsobyTemp = dTable.Rows[row].ItemArray[i]?.ToString()?.ToLower()?.Trim();
                                    if (rodzajTworzonejOsobyTemp == "firma" || rodzajTworzonejOsobyTemp == "fi" ||
                                        rodzajTworzonejOsobyTemp == "osoba" || rodzajTworzonejOsobyTemp == "of" ||
                                        rodzajTworzonejOsobyTemp == "wspólnik" || rodzajTworzonejOsobyTemp == "ws" ||
                                        rodzajTworzonejOsobyTemp == "wspolnik" ||
                                        rodzajTworzonejOsobyTemp == "pracownik" || rodzajTworzonejOsobyTemp == "kd" ||
                                        rodzajTworzonejOsobyTemp == "organ podatkowy" || rodzajTworzonejOsobyTemp == "or" ||
                                        rodzajTworzonejOsobyTemp == "zus" || rodzajTworzonejOsobyTemp == "oddział zus" || rodzajTworzonejOsobyTemp == "oddzial zus" || rodzajTworzonejOsobyTemp == "zu" ||
                                        rodzajTworzonejOsobyTemp == "fundusz promocji" || rodzajTworzonejOsobyTemp == "fq" ||
                                        rodzajTworzonejOsobyTemp == "podmiot cesyjny" || rodzajTworzonejOsobyTemp == "pc" ||
                                        rodzajTworzonejOsobyTemp == "instytucja finansowa" || rodzajTworzonejOsobyTemp == "if" ||
                                        rodzajTworzonejOsobyTemp == "komornik" || rodzajTworzonejOsobyTemp == "ik" ||
                                        rodzajTworzonejOsobyTemp == "inna" || rodzajTworzonejOsobyTemp == "inna instytucja" || rodzajTworzonejOsobyTemp == "ii")
                                    {
                                        rodzajTworzonejOsoby = rodzajTworzonejOsobyTemp;
                                        break;
                                    }
                                    else
                                    {
                                        iteracja.Bledy = iteracja.Bledy + "Nieprawidłowa wartość Rodzaju. Dopuszczalne wartości, to: Firma, Osoba, Wspólnik lub Pracownik).\n ";
                                        throw new Exception(iteracja.Bledy);
                                    }
                                }
                            }
                            podmiot = wyszukiwacz.utworzPodmiot(rodzajTworzonejOsoby);
                        }

                        PozycjaRaportu pozycjaRaportu = new PozycjaRaportu(podmiot);
                        #region LOAD PRIORYTET
                        // This runs for every row: on a found subject it is the second clearing,
                        // and on a new one it clears the empty collections of a subject that has
                        // not been saved yet.
                        usunStareWedlugCheckBoxow(podmiot);
                        PobierzDanePriorytetowe(podmiot, iteracja, row);
                        #endregion

                        #region GUS

                        if (WyszukiwaczUstawienia.aktualizujDaneZGus == true)
                        {
                            string nip = PobierzNIPzPliku(row);

                            if (!string.IsNullOrEmpty(nip))
                            {
                                try
                                {
                                    var danePodmiotu = executorGetter.GetByNIP(nip).GetAwaiter().GetResult();

                                    if (danePodmiotu != null)
                                    {
                                        UstawDanePobraneZGus(wyszukiwacz, iteracja, danePodmiotu, pozycjaRaportu);
                                    }
                                }
                                catch (Exception EGUS)
                                {
                                    iteracja.Bledy = iteracja.Bledy + "Błąd pobierania danych z GUS: " + EGUS.Message + "\n";
                                }
                            }
                        }
                        #endregion

                        #region LOAD NORMAL

                        bool czyUsunObiektAktualizowany = false;
                        for (int j = 0; j < dTable.Columns.Count; j++)
                        {
                            // Import mode is passed only for rows that switched to Import, so new
                            // subjects are filled as in an import run.
                            pozycjaRaportu = wyszukiwacz.znajdzCeche((dataGridView1.Items[j] as DGVRow).schemat.WybranePole, dTable.Rows[row].ItemArray[j].ToString(), pozycjaRaportu.podmiot, iteracja.RodzajOperacji == ERodzajOperacji.Import);

                            iteracja.Bledy = iteracja.Bledy + pozycjaRaportu.wiadomosc;

                            // Unlike the update run, a delete mark does not stop the loop, so the
                            // remaining columns are still applied.
                            if (pozycjaRaportu.usun == true)
                            {
                                czyUsunObiektAktualizowany = true;
                            }
                        }
                        #endregion

                        #region SAVE ZMIANY

                        podmiot = pozycjaRaportu.podmiot;

                        iteracja.Symbol = podmiot.Dane.Sygnatura.PelnaSygnatura;
                        iteracja.Nazwa = podmiot.Dane.NazwaSkrocona;

                        if (czyUsunObiektAktualizowany == true)
                        {
                            // A subject that this row has already changed is not deleted; the
                            // throw fails the row and its changes are dropped with the dispose in
                            // the catch block.
                            if (podmiot.Zmodyfikowany)
                            {
                                throw new System.SystemException("Nie można usunąć zmodyfikowanego obiektu.\n");
                            }

                            podmiot.Usun();
                            iteracja.Status = EStatusOperacji.Usunieto;
                        }
                        else if (podmiot.Zapisz())
                        {
                            // The status follows the path the row took: Zaktualizowano for a found
                            // subject, Dodano for a new one.
                            iteracja.Status = iteracja.RodzajOperacji == ERodzajOperacji.Aktualizacja ? EStatusOperacji.Zaktualizowano : EStatusOperacji.Dodano;
                            podmiot.Dispose();
                        }
                        else
                        {
                            iteracja.Status = EStatusOperacji.Blad;
                            podmiot.WypiszBledy();
                            // Save errors are appended to the messages already collected for the
                            // row rather than replacing them.
                            iteracja.Bledy = iteracja.Bledy + Rozszerzenia.getBledy();
                            Rozszerzenia.bledy = null;

                            if (podmiot != null)
                            {
                                podmiot.Dispose();
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        if (iteracja.Nazwa == null || (iteracja.Nazwa != null && iteracja.Nazwa == ""))
                        {
                            iteracja.Nazwa = "(---)";
                        }

                        iteracja.Status = EStatusOperacji.Blad;

                        if (podmiot != null)
                        {
                            podmiot.WypiszBledy();
                            iteracja.Bledy = ex.Message + "\n" + Rozszerzenia.getBledy();
                        }
                        else
                        {
                            iteracja.Bledy = ex.Message;
                        }

                        if (podmiot != null)
                            podmiot.Dispose();

                        Rozszerzenia.bledy = null;
                    }

                    if (iteracja != null)
                    {
                        iteracja.WierszExcela = row + 2;
                    }
                    updImpWorker.ReportProgress((row * 100 / dTable.Rows.Count), iteracja);
                }
            }
            catch (Exception r)
            {
                WynikOperacji bledyIter = new WynikOperacji("bg worker", "bg worker", ERodzajOperacji.AktualizacjaIImport, EStatusOperacji.Blad);
                bledyIter.Bledy = r.Message;
                updImpWorker.ReportProgress(0, bledyIter);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Same handling as importWorker_ProgressChanged.
        /// </summary>
        private void updImpWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progressBar.Value > 0 && progressBar.Value <= 100)
            {
                progressBar.Value = e.ProgressPercentage >= 100 ? 100 : e.ProgressPercentage;
            }

            WynikOperacji wynik = e.UserState as WynikOperacji;

            if (wynik != null)
            {
                raportWindow.DodajInfo(wynik);

                if (wynik.Status != EStatusOperacji.Blad)
                {
                    int iloscPomyslnych = int.Parse(pomyslnieLabel.Content.ToString());
                    pomyslnieLabel.Content = (iloscPomyslnych + 1).ToString();
                }
                else
                {
                    int iloscBledow = int.Parse(blednieLabel.Content.ToString());
                    blednieLabel.Content = (iloscBledow + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Same completion handling as importWorker_RunWorkerCompleted.
        /// </summary>
        private void updImpWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Value = 100;
            ZmienStanUI(true);

            if (checkBoxAutoOperacje.IsChecked == true && timerAutoOperacji.Enabled == false)
            {
                timerAutoOperacji.Enabled = true;
            }
            else
            {
                raportWindow.Show();
            }
        }

        /// <summary>
        /// Clears the subject's collections whose remove checkbox was set, reading the static flags
        /// that PobierzUstawieniaZGUI copied before the run started.
        /// </summary>
        private void usunStareWedlugCheckBoxow(InsERT.Moria.Klienci.IPodmiot podmiot)
        {
            if (WyszukiwaczUstawienia.usunBranzeCheckBox == true)
            {
                podmiot.Dane.Branze.Clear();
            }
            if (WyszukiwaczUstawienia.usunCechyCheckBox == true)
            {
                podmiot.Dane.Cechy.Clear();
            }
            if (WyszukiwaczUstawienia.usunRachunkiCheckBox == true)
            {
                podmiot.Dane.Rachunki.Clear();
            }
            if (WyszukiwaczUstawienia.usunZdjeciaCheckBox == true)
            {
                podmiot.Dane.MediaDokumenty.Clear();
            }
            if (WyszukiwaczUstawienia.usunKontaktyCheckBox == true)
            {
                podmiot.Dane.Kontakty.Clear();
            }
            if (WyszukiwaczUstawienia.usunNotatkiCheckBox == true)
            {
                podmiot.Dane.Notatki.Clear();
            }
            if (WyszukiwaczUstawienia.usunOpiekunowCheckBox == true)
            {
                podmiot.Dane.Opiekunowie.Clear();
            }
            if (WyszukiwaczUstawienia.usunAdresyDodatkoweCheckBox == true)
            {
                // The counter is never increased: the first address is removed again and again
                // while the address count stays above zero.
                for (int i = 0; i < podmiot.Dane.Adresy.Count;)
                {
                    podmiot.UsunAdres(podmiot.Dane.Adresy.ElementAt(0));
                }
            }
        }

        /// <summary>
        /// Copies the option checkboxes into the static settings object; it must run on the UI
        /// thread before a worker starts.
        /// </summary>
        private void PobierzUstawieniaZGUI()
        {
            WyszukiwaczUstawienia.skrocNazwyCheckBox = skrocNazwyCheckBox.IsChecked.Value;

            WyszukiwaczUstawienia.usunBranzeCheckBox = usunBranzeCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunCechyCheckBox = usunCechyCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunRachunkiCheckBox = usunRachunkiCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunZdjeciaCheckBox = usunZdjeciaCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunKontaktyCheckBox = usunKontaktyCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunOpiekunowCheckBox = usunOpiekunowCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunNotatkiCheckBox = usunNotatkiCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.usunAdresyDodatkoweCheckBox = usunAdresyDodatkoweCheckBox.IsChecked.Value;
            WyszukiwaczUstawienia.aktualizujDaneZGus = aktualizujZGusCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// Stores the grid rows, in column order, in the static SchematImportu list and returns it.
        /// </summary>
        private List<DGVRow> PobierzSchematImportu()
        {
            SchematImportu = new List<DGVRow>();
            for (int i = 0; i < dTable.Columns.Count; i++)
            {
                SchematImportu.Add(dataGridView1.Items[i] as DGVRow);
            }
            return SchematImportu;
        }

        /// <summary>
        /// Groups columns by their chosen field and rejects the schema when a single-use field
        /// appears more than once: two columns mapped to "Telefon" pass, two mapped to "NIP" fail
        /// with a message.
        /// </summary>
        private bool SprawdzPolaSchematu()
        {
            foreach (var grupa in wiersze.GroupBy(x => x.schemat.WybranePole).Select(x => new { pole = x.Key, ile = x.Count() }).OrderByDescending(x => x.ile))
            {
                if (grupa.ile > 1 && !JestPolemMulti(grupa.pole))
                {
                    System.Windows.MessageBox.Show("Pole \"" + grupa.pole + "\" wybrano kilkukrotnie na schemacie.\n\nPopraw schemat i przypisz to pole tylko do jednej kolumny.", "Błędny schemat", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Names listed here may be mapped to several columns; every other name is single-use in
        /// SprawdzPolaSchematu and ComboBox_SelectionChanged.
        /// </summary>
        private bool JestPolemMulti(string nazwa)
        {
            if (nazwa == "---") return true;
            if (nazwa == "Cecha") return true;
            if (nazwa == "Telefon") return true;
            if (nazwa == "E-mail") return true;
            if (nazwa == "Faks") return true;
            if (nazwa == "Cecha-Usuń") return true;
            if (nazwa == "Zdjęcie") return true;
            if (nazwa == "Zamiennik") return true;
            if (nazwa == "Dział Sprzedaży") return true;
            if (nazwa == "Asortyment Powiązany") return true;

            return false;
        }

        /// <summary>
        /// Enables or disables every control that could change the input or the mapping during a
        /// run. The stop button is left enabled and shown in bold while a run is active.
        /// </summary>
        private void ZmienStanUI(bool stan)
        {
            importButton.IsEnabled = stan;
            updateButton.IsEnabled = stan;
            updImpButton.IsEnabled = stan;
            przegladajButton.IsEnabled = stan;
            wczytajButton.IsEnabled = stan;
            pokazButton.IsEnabled = stan;

            if (stan == false)
            {
                zatrzymajButton.FontWeight = FontWeights.Bold;
            }
            else
            {
                zatrzymajButton.FontWeight = FontWeights.Normal;
            }
            dataGridView1.IsEnabled = stan;
            expanderUstawienia.IsEnabled = stan;
            skrocNazwyCheckBox.IsEnabled = stan;
            usunCechyCheckBox.IsEnabled = stan;
            usunBranzeCheckBox.IsEnabled = stan;
            usunRachunkiCheckBox.IsEnabled = stan;
            usunZdjeciaCheckBox.IsEnabled = stan;
            usunKontaktyCheckBox.IsEnabled = stan;
            usunOpiekunowCheckBox.IsEnabled = stan;
            usunNotatkiCheckBox.IsEnabled = stan;
            usunAdresyDodatkoweCheckBox.IsEnabled = stan;
            aktualizujZGusCheckBox.IsEnabled = stan;
            rozpoznajCombo.IsEnabled = stan;
            arkuszeCombo.IsEnabled = stan;
        }

        /// <summary>
        /// Saves the current mapping as one line of quoted field names separated by semicolons:
        /// fields Nazwa and NIP give "Nazwa";"NIP" once the trailing semicolon is removed. The
        /// default file name includes the loaded file's name.
        /// </summary>
        private void zapiszSchematButton_Click(object sender, RoutedEventArgs e)
        {
            string numerator = "";

            for (int i = 0; i < wiersze.Count(); i++)
            {
                numerator = numerator + "\"" + wiersze.ElementAt(i).schemat.WybranePole + "\";";
            }
            numerator = numerator.Remove(numerator.Length - 1);

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Pliki schematów|*.impsch";
            saveFileDialog.Title = "Zapisz schemat importu";
            saveFileDialog.FileName = "Schemat importu " + nazwaWczytanegoPliku + ".impsch";
            if (saveFileDialog.ShowDialog() == true)
            {
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog.FileName, numerator);
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the current mapping in the same format as a saved schema to a temporary file and
        /// reads it back into wczytanySchematDT, so the timer can apply it again after the file
        /// reload rebuilds the grid. The flag is set at the end even when writing or reading fails.
        /// </summary>
        private void ZapiszSchematLokalnie()
        {
            ZapisanoSchematLokalnie = false;
            string numerator = "";

            for (int i = 0; i < wiersze.Count(); i++)
            {
                numerator = numerator + "\"" + wiersze.ElementAt(i).schemat.WybranePole + "\";";
            }
            numerator = numerator.Remove(numerator.Length - 1);

            try
            {
                System.IO.File.WriteAllText(Path.GetTempPath() + "//schematTEMP.txt", numerator);
                // Header is false, so the field names land in data row 0, which is where
                // WczytajSchematNaDGV reads them.
                wczytanySchematDT = GetDataTableFromCsv(Path.GetTempPath() + "//schematTEMP.txt", ';', '"', "utf-8", false);
            }
            catch (Exception)
            {

            }

            ZapisanoSchematLokalnie = true;
        }

        /// <summary>
        /// Loads a saved schema file and applies it to the grid; a file must already be loaded,
        /// because the schema is applied to the existing grid rows.
        /// </summary>
        private void otworzSchematButton_Click(object sender, RoutedEventArgs e)
        {
            if (wiersze != null)
            {
                var openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Plik schematu importu |*.impsch";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == true)
                {
                    try
                    {
                        if (openFileDialog.FileName != null)
                        {
                            wczytanySchematDT = GetDataTableFromCsv(openFileDialog.FileName, ';', '"', "utf-8", false);
                            WczytajSchematNaDGV();
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Musisz wczytać plik, który chcesz importować");
            }
        }

        /// <summary>
        /// Assigns the field names from row 0 of wczytanySchematDT to the grid rows by position.
        /// When called from the user's action, a column-count mismatch asks whether to continue;
        /// the automatic call applies as many positions as both sides have.
        /// </summary>
        private void WczytajSchematNaDGV(bool wyswietlajBledy = true)
        {
            if (wczytanySchematDT != null)
            {
                int size = wczytanySchematDT.Columns.Count;
                bool kontynuujOtwarcieSchematu = true;

                if (wyswietlajBledy == true)
                {
                    if (size != wiersze.Count)
                    {
                        if (System.Windows.MessageBox.Show("Ilość kolumn w pliku importu i w pliku schematu się nie zgadza. Czy chcesz otworzyć ten schemat mimo to?", "Czy na pewno chcesz otworzyć?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == MessageBoxResult.No)
                        {
                            kontynuujOtwarcieSchematu = false;
                        }
                    }
                }

                if (kontynuujOtwarcieSchematu == true)
                {
                    for (int i = 0; i < size; i++)
                    {
                        // Positions beyond either side are skipped, so a shorter schema leaves
                        // later columns unchanged.
                        if (wiersze.Count > i && wczytanySchematDT.Columns.Count > i)
                        {
                            // Names are taken as written in the schema file and are not checked
                            // against the field list.
                            wiersze[i].schemat.WybranePole = wczytanySchematDT.Rows[0][i].ToString();
                        }
                    }
                    // The list does not raise change notifications, so the grid is rebound to show
                    // the new values.
                    dataGridView1.ItemsSource = null;
                    dataGridView1.ItemsSource = wiersze;
                }
            }
        }

        /// <summary>
        /// Restores the shorten-names checkbox, the recognition field, the automatic operation kind
        /// and the interval from the application settings; any error is ignored and leaves the
        /// control defaults.
        /// </summary>
        private void UI_WczytajUstawienia()
        {
            try
            {
                #region CheckBoxesChecked
                skrocNazwyCheckBox.IsChecked = Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.UI_AutomatycznieSkracaj;
                #endregion
                #region Comboboxy
                string rozpoznajWg = Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.UI_RozpoznajWg;
                foreach (var comboItem in rozpoznajCombo.Items)
                {
                    if (comboItem.ToString() == rozpoznajWg)
                    {
                        rozpoznajCombo.SelectedItem = comboItem;
                    }
                }

                // The stored operation number is one higher than the combo index: 1 selects index
                // 0 (update and import), 2 selects 1 (update), 3 selects 2 (import).
                int comboAutoOper = Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_RodzajOperIdx;
                if (comboAutoOper == 1) // AKT + IMP
                {
                    comboBoxRodzajAutoOperacji.SelectedIndex = 0;
                }
                else if (comboAutoOper == 2) // Akt
                {
                    comboBoxRodzajAutoOperacji.SelectedIndex = 1;
                }
                else if (comboAutoOper == 3) // Imp
                {
                    comboBoxRodzajAutoOperacji.SelectedIndex = 2;
                }
                textBoxPowtarzajAutoCo.Text = Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_Czas;
                #endregion
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the same settings back, only after the window has finished loading. The outer
        /// catch swallows every failure, so when nothing is selected in rozpoznajCombo the call
        /// throws before Save and nothing is saved.
        /// </summary>
        private void UI_ZapiszUstawienia()
        {
            if (UI_Zaladowano)
            {
                try
                {
                    #region CheckBoxesChecked
                    Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.UI_AutomatycznieSkracaj = skrocNazwyCheckBox.IsChecked.Value;
                    #endregion
                    #region Comboboxy
                    Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.UI_RozpoznajWg = rozpoznajCombo.SelectedItem.ToString();

                    // Index 0, 1 and 2 are stored as 1, 2 and 3, matching the mapping in
                    // UI_WczytajUstawienia.
                    if (comboBoxRodzajAutoOperacji.SelectedIndex == 0) // AKT + IMP
                    {
                        Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_RodzajOperIdx = 1;
                    }
                    else if (comboBoxRodzajAutoOperacji.SelectedIndex == 1) // Akt
                    {
                        Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_RodzajOperIdx = 2;
                    }
                    else if (comboBoxRodzajAutoOperacji.SelectedIndex == 2) // Imp
                    {
                        Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_RodzajOperIdx = 3;
                    }

                    try
                    {
                        Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.timer_Czas = textBoxPowtarzajAutoCo.Text;
                    }
                    catch { }

                    Nexo_Import_Kontrahentow_XLS.Properties.Settings.Default.Save();
                    #endregion
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Opens the hyperlink's target in the system's default handler and marks the event handled
        /// so WPF does not try to navigate itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(e.Uri.AbsoluteUri);
                // adresy http/https otwiera domyślna przeglądarka systemu
                psi.UseShellExecute = true;
                Process.Start(psi);

                e.Handled = true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks all three workers to stop; each checks the request only before starting its next
        /// row.
        /// </summary>
        private void zatrzymajButton_Click(object sender, RoutedEventArgs e)
        {
            updateWorker.CancelAsync();
            importWorker.CancelAsync();
            updImpWorker.CancelAsync();
        }

        /// <summary>
        /// Reopens the report of the last run, if any run has taken place.
        /// </summary>
        private void pokazButton_Click(object sender, RoutedEventArgs e)
        {
            if (raportWindow != null)
            {
                raportWindow.Show();
            }
        }

        /// <summary>
        /// Opens the vendor's web page in the system's default handler.
        /// </summary>
        private void Strona_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("http://www.dostawca.example");
        }

        /// <summary>
        /// Opens a new mail message with a preset subject in the system's default mail handler.
        /// </summary>
        private void Email_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("mailto:info@dostawca.example?subject=W sprawie programu Subiekt Nexo Import XLS - Klienci");
        }

        /// <summary>
        /// Opens the vendor's page for this program in the system's default handler.
        /// </summary>
        private void Kup_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("http://www.dostawca.example/realizacje/programy/subiekt_nexo_import_kh_xls.html");
        }

        /// <summary>
        /// Opens the suggestion dialog with the entered NIP and the add-in data and waits for it to
        /// close.
        /// </summary>
        private void labelWyslijSugestie_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ZglosSugestieWindow zsw = new ZglosSugestieWindow(this.nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "");
            zsw.ShowDialog();
        }

        /// <summary>
        /// While a newer version is flagged, the error-report window is refused and the user is
        /// told to update first.
        /// </summary>
        private void labelZglosBlad_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (czyJestNowszaWersja)
            {
                System.Windows.MessageBox.Show("Przed zgłoszeniem błędu zaktualizuj program do najnowszej wersji", "Zaktualizuj program", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }

            try
            {
                ZglosBladWindow szb = new ZglosBladWindow(this.nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "");
                szb.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets every column's mapping to the first entry of the sorted field list and rebinds
        /// the grid so the change is shown.
        /// </summary>
        private void wyczyscSchematButton_Click(object sender, RoutedEventArgs e)
        {
            if (wiersze != null)
            {
                for (int i = 0; i < wiersze.Count(); i++)
                {
                    wiersze[i].schemat.WybranePole = ComboboxLista.FirstOrDefault();
                }
                dataGridView1.ItemsSource = null;
                dataGridView1.ItemsSource = wiersze;
            }
        }

        /// <summary>
        /// Cancels any new window the embedded Windows Forms browser would open; when its status
        /// text holds an absolute http, https or mailto address, that address is opened in the
        /// system's default handler instead.
        /// </summary>
        private void webBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.WebBrowser wb = sender as System.Windows.Forms.WebBrowser;
            if (wb != null)
            {
                e.Cancel = true;
                Uri adres;
                if (Uri.TryCreate(wb.StatusText, UriKind.Absolute, out adres) && (adres.Scheme == Uri.UriSchemeHttp || adres.Scheme == Uri.UriSchemeHttps || adres.Scheme == Uri.UriSchemeMailto))
                    System.Diagnostics.Process.Start(adres.AbsoluteUri);
            }
        }

        /// <summary>
        /// Rejects typed text that contains any non-digit character, so "12" is accepted and "1a"
        /// is refused.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Starts the countdown when a file is loaded and mapped and its path still exists. It
        /// reads the interval in minutes from the text box, and the conversion failure on a
        /// non-numeric value is swallowed. Without loaded data it unchecks the box again.
        /// </summary>
        private void checkBoxAutoOperacje_Checked(object sender, RoutedEventArgs e)
        {
            if (dTable != null && dataGridView1.Items.Count > 0)
            {
                if (UI_Zaladowano)
                {
                    UI_ZapiszUstawienia();

                    try
                    {
                        string sciezka = sciezkaTextBox.Text;

                        // Minutes are converted to seconds: "15" gives 900.
                        ustawionoSekund = Convert.ToInt32(textBoxPowtarzajAutoCo.Text) * 60;

                        if (File.Exists(sciezka))
                        {
                            // Counting restarts from zero only when the timer was off, so checking
                            // an already running timer does not reset its countdown.
                            if (timerAutoOperacji.Enabled == false)
                            {
                                timerAutoOperacji.Enabled = true;
                                timerAutoOperacji_Sekund = 0;
                                timerAutoOperacji.AutoReset = true;
                            }
                        }
                        else
                        {
                            // The counter goes to 1, the message is shown and the counter is reset
                            // to 0.
                            ileWyswietlonoRazyMsgBoxZTimera++;
                            if (ileWyswietlonoRazyMsgBoxZTimera < 2)
                            {

                                System.Windows.MessageBox.Show("Plik z podanej ścieżki nie istnieje. Wczytaj poprawny plik i zaznacz ponownie to pole.");
                                ileWyswietlonoRazyMsgBoxZTimera = 0;
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Przed uruchomieniem timera należy wczytać plik i ustawić schemat wedle potrzeb.", "Wczytaj plik", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                checkBoxAutoOperacje.IsChecked = false;
            }
        }

        /// <summary>
        /// Saves the settings and stops the timer; the countdown value stays as it was until the
        /// timer is started again.
        /// </summary>
        private void checkBoxAutoOperacje_Unchecked(object sender, RoutedEventArgs e)
        {
            if (UI_Zaladowano)
            {
                UI_ZapiszUstawienia();
                timerAutoOperacji.Enabled = false;
            }
        }

        /// <summary>
        /// A new interval restarts the countdown when automatic mode is on: the timer is stopped
        /// and the Checked handler runs again with a null sender, resetting the counter.
        /// </summary>
        private void textBoxPowtarzajAutoCo_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(textBoxPowtarzajAutoCo.Text))
            {
                if (checkBoxAutoOperacje.IsChecked == true)
                {
                    timerAutoOperacji.Enabled = false;
                    checkBoxAutoOperacje_Checked(null, null);
                }

                ustawionoSekund = Convert.ToInt32(textBoxPowtarzajAutoCo.Text) * 60;
            }
        }

        /// <summary>
        /// Runs once a second on a pool thread. When the counted seconds reach the interval, it
        /// snapshots the mapping, queues a reload of the file with that mapping and then queues the
        /// chosen start handler on the UI thread; it also refreshes the countdown label. Any error
        /// is swallowed.
        /// </summary>
        private void timerAutoOperacji_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                string wybranyRodzajOperacji = "";

                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    // The combo text can only be read on the UI thread, hence the synchronous
                    // Invoke.
                    wybranyRodzajOperacji = comboBoxRodzajAutoOperacji.Text.ToString();
                }));

                timerAutoOperacji_Sekund++;

                // With a 900-second interval the run fires on the 900th tick; the timer is
                // switched off so no tick arrives during the run, and the completion handler of
                // the run turns it back on.
                if (ustawionoSekund <= timerAutoOperacji_Sekund)
                {
                    timerAutoOperacji_Sekund = 0;
                    timerAutoOperacji.Enabled = false;

                    // The mapping must be saved before the reload, because the reload rebuilds
                    // every grid row with guessed fields.
                    ZapiszSchematLokalnie();
                    // ZapiszSchematLokalnie runs synchronously and sets the flag at its end, so
                    // this wait ends as soon as it is reached.
                    do { } while (ZapisanoSchematLokalnie == false);

                    // Queued before the start handler, so on the UI thread the file is read again
                    // and the saved mapping restored before the operation checks the schema.
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        wczytajButton_Click(null, null);
                        WczytajSchematNaDGV(false);
                    }));

                    // The combo's visible text must match one of these strings exactly; any other
                    // text runs nothing.
                    switch (wybranyRodzajOperacji)
                    {
                        case "TYLKO IMPORT":
                            this.Dispatcher.BeginInvoke(new System.Action(() =>
                            {
                                importButton_Click(null, null);
                            }));
                            break;
                        case "TYLKO AKTUALIZACJA":
                            this.Dispatcher.BeginInvoke(new System.Action(() =>
                            {
                                updateButton_Click(null, null);
                            }));
                            break;
                        case "AKTUALIZACJA I IMPORT":
                            this.Dispatcher.BeginInvoke(new System.Action(() =>
                            {
                                updImpButton_Click(null, null);
                            }));
                            break;
                        default:
                            break;
                    }
                }

                // Remaining time is shown as days, hours, minutes and seconds: with 900 seconds
                // set and 10 counted, 890 s gives "0d 00g 14m 50s".
                TimeSpan t = TimeSpan.FromSeconds(ustawionoSekund - timerAutoOperacji_Sekund);
                string czas = string.Format("{0:D1}d {1:D2}g {2:D2}m {3:D2}s", t.Days, t.Hours, t.Minutes, t.Seconds);

                this.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    labelPozostaloMinut.Content = czas;
                }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The grid's reset button carries its row index in its ToolTip; a valid index sets that
        /// row's field to the empty choice "---" and rebinds the grid.
        /// </summary>
        private void dgvButtonReset_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button)
            {
                Button whichButton = sender as Button;
                if (!string.IsNullOrWhiteSpace(whichButton?.ToolTip?.ToString()))
                {
                    int buttonNo;
                    if (int.TryParse(whichButton.ToolTip.ToString(), out buttonNo))
                    {
                        if (buttonNo > -1 && buttonNo <= wiersze.Count())
                        {
                            var znalezionePustePole = ComboboxLista.Where(x => x == "---").FirstOrDefault();
                            if (znalezionePustePole != null)
                            {
                                wiersze[buttonNo].schemat.WybranePole = znalezionePustePole;
                                dataGridView1.ItemsSource = null;
                                dataGridView1.ItemsSource = wiersze;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any sheet change reloads the file through the null-sender path, so the mapping is
        /// guessed again for the new sheet's columns without any message box.
        /// </summary>
        private void arkuszeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            wczytajButton_Click(null, null);
        }

        /// <summary>
        /// When the user picks a single-use field that another column already uses, it shows which
        /// column (counting from 1) has it and restores the previous choice. The check runs only
        /// for user clicks and only after loading, so changes made from code do not trigger it.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (UI_Zaladowano && userKliknalComboBoxDgv && e.RemovedItems.Count > 0)
            {
                string staraNazwaPola = e.RemovedItems[0].ToString();
                ComboBox whichCombo = sender as ComboBox;
                if (whichCombo != null)
                {
                    try
                    {
                        // The click flag is cleared at once, so the restoring assignment below is
                        // not treated as a user click.
                        userKliknalComboBoxDgv = false;
                        string nazwaPola = whichCombo.SelectedItem.ToString();
                        if (!JestPolemMulti(nazwaPola))
                        {
                            // UI_Zaladowano is cleared while the selection may be restored, so the
                            // SelectionChanged raised by that restore returns at its first check.
                            UI_Zaladowano = false;
                            if (!string.IsNullOrWhiteSpace(whichCombo?.ToolTip?.ToString()))
                            {
                                int idx;
                                if (int.TryParse(whichCombo.ToolTip.ToString(), out idx))
                                {
                                    // The combo's ToolTip holds its row index; another row with
                                    // the same field and a different Index counts as a duplicate,
                                    // e.g. a match at position 2 is reported as "pozycji 3".
                                    var polePowtarza = wiersze.FindIndex(x => x.schemat.WybranePole == nazwaPola && x.Index != idx);

                                    if (polePowtarza > -1)
                                    {
                                        System.Windows.MessageBox.Show("To pole jest już zaznaczone na pozycji " + (polePowtarza + 1).ToString(), "Pole już wybrane", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                                        whichCombo.SelectedItem = staraNazwaPola;
                                    }
                                }
                            }
                            UI_Zaladowano = true;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Marks the next selection change as coming from the user.
        /// </summary>
        private void ComboBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            userKliknalComboBoxDgv = true;
        }
    }
}
