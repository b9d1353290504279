/*
 * Shows per-row import results in a grid and can export them to an Excel workbook. Callers push
 * each WynikOperacji through DodajInfo, which turns it into a DGVRow with a colour code. The
 * export handler later reads those rows back out of the grid's Items. Closing the window only
 * hides it, so the same instance and its rows survive until Dispose clears them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OfficeOpenXml;
using System.Windows.Forms;

namespace Nexo_Import_Kontrahentow_XLS
{
    /// <summary>
    /// Interaction logic for RaportWindow.xaml
    /// </summary>
    public partial class RaportWindow : Window
    {
        private int rowIndex = 2;

        public RaportWindow()
        {
            InitializeComponent();

            // A NaN row height lets each row size to its content, so multi-line messages show in
            // full.
            dataGridView1.RowHeight = Double.NaN;
        }

        public void DodajInfo(WynikOperacji wynikOperacji)
        {
           
            DGVRow row = new DGVRow();
            row.wiersz = wynikOperacji.WierszExcela.ToString();
            row.symbol = wynikOperacji.Symbol;
            row.nazwa = wynikOperacji.Nazwa;
            row.wiadomosc = wynikOperacji.Bledy;
            // Colour code: 2 when the status isn't Blad but there is error text, 3 for Blad
            // whatever the text, 1 otherwise. For example, a status other than Blad with Bledy "x"
            // gives 2, and Blad with empty Bledy gives 3.
            if (wynikOperacji.Status != EStatusOperacji.Blad &&
               wynikOperacji.Bledy != null &&
               wynikOperacji.Bledy != "")
            {
                row.kolor = 2;
            } else if(wynikOperacji.Status == EStatusOperacji.Blad)
            {
                row.kolor = 3;
            } else
            {
                row.kolor = 1;
            }
            row.status = wynikOperacji.Status.ToString();
            dataGridView1.Items.Add(row);
        }

        /// <summary>
        /// Empties the grid and forces a garbage collection, waiting for finalizers before
        /// returning; the window itself stays open or hidden as it was.
        /// </summary>
        public void Dispose()
        {
            dataGridView1.Items.Clear();
            dataGridView1.Items.Refresh();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A closed WPF window can't be shown again, so the close is cancelled and the window
            // hidden to keep it reusable.
            e.Cancel = true;
            this.Hide();
        }

        private void labelEksportuj_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try 
            { 
                using (ExcelPackage excelPackage = new ExcelPackage())
                {
                    excelPackage.Workbook.Worksheets.Add("Raport");
                    // Worksheets are indexed from 1 here, so this fetches the sheet just added,
                    // the only one in the package.
                    var worksheet = excelPackage.Workbook.Worksheets[1];

                    worksheet.Cells[1, 1].Value = "Lp.";
                    worksheet.Cells[1, 2].Value = "Symbol";
                    worksheet.Cells[1, 3].Value = "Nazwa";
                    worksheet.Cells[1, 4].Value = "Status";
                    worksheet.Cells[1, 5].Value = "Opis";

                    // Grid item i lands on sheet row i+2, below the header. Lp. is a running
                    // number from 1, not the Excel row kept in wiersz; the first item goes to row
                    // 2 with Lp. 1.
                    for (int i = 0; i < dataGridView1.Items.Count; i++)
                    {
                        worksheet.Cells[i+2, 1].Value = (i+1).ToString();
                        worksheet.Cells[i+2, 2].Value = (dataGridView1.Items[i] as DGVRow).symbol;
                        worksheet.Cells[i+2, 3].Value = (dataGridView1.Items[i] as DGVRow).nazwa;
                        worksheet.Cells[i+2, 4].Value = (dataGridView1.Items[i] as DGVRow).status;
                        // Line breaks are removed so each message stays on one line in its cell; a
                        // null message stays null.
                        worksheet.Cells[i+2, 5].Value = (dataGridView1.Items[i] as DGVRow).wiadomosc?.Replace("\n", "");
                    }

                    using (var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog())
                    {
                        saveFileDialog1.Filter = "Excel|*.xlsx";
                        saveFileDialog1.Title = "Zapisz raport Importu";
                        saveFileDialog1.FileName = "Raport Importu";

                        // If the dialog is cancelled nothing is written, and the package is still
                        // disposed by the using block.
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            excelPackage.SaveAs(new FileInfo(saveFileDialog1.FileName));
                            System.Windows.Forms.MessageBox.Show("Zapisano", "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
            } catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Display row added to the grid: kolor holds the 1–3 code set by DodajInfo, and wiersz is
        /// shown but not exported.
        /// </summary>
        public class DGVRow
        {
            public string wiersz { get; set; }
            public string symbol { get; set; }
            public string nazwa { get; set; }
            public string status { get; set; }
            public string wiadomosc { get; set; }
            public int kolor { get; set; }
        }
    }
}
