/*
 * Shows a dialog for choosing how a CSV file is read: column separator, text qualifier, encoding
 * and whether the first row is a header, with a preview of the parsed result. Every option control
 * is wired to one handler that rebuilds the public column, text and encode fields from the
 * controls, refreshes the preview through MainWindow.GetDataTableFromCsv and saves the choices to
 * application settings. The flagaWczytywania flag blocks saving until the Load handler has
 * restored the stored settings, so that restoring does not write back half-applied values. The
 * public fields hold the chosen settings once the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nexo_Import_Kontrahentow_XLS {
    public class CsvSettingsForm : Form {
        private MainWindow wizardForm;
        /// <summary>
        /// Column separator set by ustawParametry; it is '\0' when the manual option is chosen with
        /// an empty text box.
        /// </summary>
        public char column;
        public char text;
        /// <summary>
        /// Encoding name copied as shown in the combo box, for example "windows-1250".
        /// </summary>
        public string encode;
        private string path;
        private IContainer components;
        private CheckBox checkBoxRecznyTekstu;
        public CheckBox checkBoxPierwszyJakoNaglowek;
        private ComboBox comboBoxKodowanie;
        private Label label1;
        private RadioButton radioButtonRecznyKolumn;
        private TextBox textBoxRecznyKolumn;
        private ComboBox comboBoxSeparator;
        private Label label3;
        private GroupBox groupBox1;
        private RadioButton radioButtonSpacja;
        private RadioButton radioButtonSrednik;
        private RadioButton radioButtonPrzecinek;
        private RadioButton radioButtonTabulator;
        private DataGridViewTextBoxColumn Kolumny;
        private TextBox textBoxRecznyTekstu;
        private DataGridView dgvKolumny;
        private Button buttonAnuluj;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridView dgvTresc;
        private GroupBox groupBox3;
        private Button buttonOk;
        private GroupBox groupBox2;
        private Label label2;
        /// <summary>
        /// Stays true until CsvSettingsForm_Load ends; while it is true, control changes only
        /// refresh the preview and zapiszUstawienia writes nothing.
        /// </summary>
        private bool flagaWczytywania = true;

        public CsvSettingsForm(MainWindow wizardForm,string path) {
            InitializeComponent();
            this.wizardForm = wizardForm;
            this.path = path;
            // path must already be set here, because assigning SelectedIndex raises
            // SelectedIndexChanged, which runs podglad with path.
            comboBoxKodowanie.SelectedIndex = 0;
            comboBoxSeparator.SelectedIndex = 0;
        }

        /// <summary>
        /// Recomputes the fields from the controls once more, so the saved settings and the values
        /// left on the form match the final state of the controls.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            ustawParametry();
            zapiszUstawienia();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Restore the controls first, then derive the fields, then preview, and only after that
        /// allow saving.
        /// </summary>
        private void CsvSettingsForm_Load(object sender, EventArgs e) {
            wczytajUstawienia();
            ustawParametry();
            podglad();
            flagaWczytywania = false;
        }

        /// <summary>
        /// The later checks override earlier ones, but only one radio button in the group is
        /// checked, so exactly one branch sets column. Example: Średnik checked gives column ';'.
        /// </summary>
        private void ustawParametry() {
            if(radioButtonRecznyKolumn.Checked) {
                // MaxLength is 1, so this takes the typed character, or '\0' if the box is empty.
                column = textBoxRecznyKolumn.Text.ToCharArray().FirstOrDefault();
            }
            if(radioButtonPrzecinek.Checked) {
                column = ',';
            }
            if(radioButtonSpacja.Checked) {
                column = ' ';
            }
            if(radioButtonSrednik.Checked) {
                column = ';';
            }
            if(radioButtonTabulator.Checked) {
                column = '\t';
            }
            if(checkBoxRecznyTekstu.Checked) {
                text = textBoxRecznyTekstu.Text.ToCharArray().FirstOrDefault();
            }
            else if(comboBoxSeparator.Text == "\"") {
                text = '\"';
            }
            else {
                text = '\'';
            }
            encode = comboBoxKodowanie.Text;
        }

        /// <summary>
        /// Lists at most 10 column names and the first cell of at most 10 rows. A parse failure is
        /// shown in a message box and leaves the grids empty.
        /// </summary>
        private void podglad() {
            try {
                dgvKolumny.Rows.Clear();
                dgvTresc.Rows.Clear();
                var dt = wizardForm.GetDataTableFromCsv(path, column, text, encode,checkBoxPierwszyJakoNaglowek.Checked);
                for(int i = 0; i < dt.Columns.Count && i < 10; i++) {
                    dgvKolumny.Rows.Add(dt.Columns[i].ColumnName);
                }
                for(int i = 0; i < dt.Rows.Count && i < 10; i++) {
                    dgvTresc.Rows.Add(dt.Rows[i][0]);
                }
                dt.Dispose();
            }
            catch(Exception err) {
                MessageBox.Show(err.Message);
            }
        }

        private void buttonAnuluj_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared handler for every option control. A radio switch raises CheckedChanged on both
        /// the old and the new button, so this runs twice per switch.
        /// </summary>
        private void comboBoxKodowanie_SelectedIndexChanged(object sender, EventArgs e) {
            ustawParametry();
            podglad();
            zapiszUstawienia();
        }

        private void zapiszUstawienia() {

            // Save errors are swallowed, so a failed write leaves the previous stored settings in
            // place.
            if(!flagaWczytywania) {
                try {
                    Properties.Settings.Default.kodowanieCSV = comboBoxKodowanie.Text;
                    Properties.Settings.Default.pierwszyWierszJakoNaglowek = checkBoxPierwszyJakoNaglowek.Checked;
                    Properties.Settings.Default.separatorKolumn = column;
                    Properties.Settings.Default.separatorTekstu = text;
                    Properties.Settings.Default.separatorTManual = checkBoxRecznyTekstu.Checked;
                    Properties.Settings.Default.seperatorKManual = radioButtonRecznyKolumn.Checked;
                    Properties.Settings.Default.Save();
                }
                catch {
                }
            }
        }

        private void wczytajUstawienia() {
            try {
                // Upgrade copies settings over from an earlier stored copy. Clearing the flag
                // stops it from running on every load.
                if(Properties.Settings.Default.wymaganaAktualizacja) {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.wymaganaAktualizacja = false;
                }
                comboBoxKodowanie.Text = Properties.Settings.Default.kodowanieCSV;
                checkBoxPierwszyJakoNaglowek.Checked = Properties.Settings.Default.pierwszyWierszJakoNaglowek;
                textBoxRecznyKolumn.Text = $"{ Properties.Settings.Default.separatorKolumn}";
                textBoxRecznyTekstu.Text = $"{ Properties.Settings.Default.separatorTekstu}";
                checkBoxRecznyTekstu.Checked = Properties.Settings.Default.separatorTManual;
                radioButtonRecznyKolumn.Checked = Properties.Settings.Default.seperatorKManual;
                // Picks the radio button that matches the stored separator. Any other character,
                // including '\0', selects the manual option, and its text box was filled just
                // above.
                switch(Properties.Settings.Default.separatorKolumn) {
                    case ',':
                    radioButtonPrzecinek.Checked = true;
                    break;
                    case ' ':
                    radioButtonSpacja.Checked = true;
                    break;
                    case ';':
                    radioButtonSrednik.Checked = true;
                    break;
                    case '\t':
                    radioButtonTabulator.Checked = true;
                    break;
                    default:
                    radioButtonRecznyKolumn.Checked = true;
                    break;
                }
                if(checkBoxRecznyTekstu.Checked) {
                    textBoxRecznyTekstu.Text = $"{text}";
                }
                else if(Properties.Settings.Default.separatorTekstu == '\"') {
                    comboBoxSeparator.Text = "\"";
                }
                else {
                    comboBoxSeparator.Text = "'";
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.checkBoxRecznyTekstu = new System.Windows.Forms.CheckBox();
            this.checkBoxPierwszyJakoNaglowek = new System.Windows.Forms.CheckBox();
            this.comboBoxKodowanie = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonRecznyKolumn = new System.Windows.Forms.RadioButton();
            this.textBoxRecznyKolumn = new System.Windows.Forms.TextBox();
            this.comboBoxSeparator = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonSpacja = new System.Windows.Forms.RadioButton();
            this.radioButtonSrednik = new System.Windows.Forms.RadioButton();
            this.radioButtonPrzecinek = new System.Windows.Forms.RadioButton();
            this.radioButtonTabulator = new System.Windows.Forms.RadioButton();
            this.Kolumny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxRecznyTekstu = new System.Windows.Forms.TextBox();
            this.dgvKolumny = new System.Windows.Forms.DataGridView();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTresc = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKolumny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTresc)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxRecznyTekstu
            // 
            this.checkBoxRecznyTekstu.AutoSize = true;
            this.checkBoxRecznyTekstu.Location = new System.Drawing.Point(229, 82);
            this.checkBoxRecznyTekstu.Name = "checkBoxRecznyTekstu";
            this.checkBoxRecznyTekstu.Size = new System.Drawing.Size(65, 17);
            this.checkBoxRecznyTekstu.TabIndex = 44;
            this.checkBoxRecznyTekstu.Text = "Ręczny:";
            this.checkBoxRecznyTekstu.UseVisualStyleBackColor = true;
            this.checkBoxRecznyTekstu.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // checkBoxPierwszyJakoNaglowek
            // 
            this.checkBoxPierwszyJakoNaglowek.AutoSize = true;
            this.checkBoxPierwszyJakoNaglowek.Checked = true;
            this.checkBoxPierwszyJakoNaglowek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPierwszyJakoNaglowek.Location = new System.Drawing.Point(12, 107);
            this.checkBoxPierwszyJakoNaglowek.Name = "checkBoxPierwszyJakoNaglowek";
            this.checkBoxPierwszyJakoNaglowek.Size = new System.Drawing.Size(176, 17);
            this.checkBoxPierwszyJakoNaglowek.TabIndex = 43;
            this.checkBoxPierwszyJakoNaglowek.Text = "Pierwszy wiersz, jako nagłówek";
            this.checkBoxPierwszyJakoNaglowek.UseVisualStyleBackColor = true;
            this.checkBoxPierwszyJakoNaglowek.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // comboBoxKodowanie
            // 
            this.comboBoxKodowanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKodowanie.FormattingEnabled = true;
            this.comboBoxKodowanie.Items.AddRange(new object[] {
            "UTF-8",
            "UTF-16",
            "windows-1250",
            "ISO-8859-2"});
            this.comboBoxKodowanie.Location = new System.Drawing.Point(107, 53);
            this.comboBoxKodowanie.Name = "comboBoxKodowanie";
            this.comboBoxKodowanie.Size = new System.Drawing.Size(202, 21);
            this.comboBoxKodowanie.TabIndex = 34;
            this.comboBoxKodowanie.SelectedIndexChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Kodowanie:";
            // 
            // radioButtonRecznyKolumn
            // 
            this.radioButtonRecznyKolumn.AutoSize = true;
            this.radioButtonRecznyKolumn.Location = new System.Drawing.Point(6, 42);
            this.radioButtonRecznyKolumn.Name = "radioButtonRecznyKolumn";
            this.radioButtonRecznyKolumn.Size = new System.Drawing.Size(64, 17);
            this.radioButtonRecznyKolumn.TabIndex = 14;
            this.radioButtonRecznyKolumn.TabStop = true;
            this.radioButtonRecznyKolumn.Text = "Ręczny:";
            this.radioButtonRecznyKolumn.UseVisualStyleBackColor = true;
            this.radioButtonRecznyKolumn.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // textBoxRecznyKolumn
            // 
            this.textBoxRecznyKolumn.Location = new System.Drawing.Point(70, 41);
            this.textBoxRecznyKolumn.MaxLength = 1;
            this.textBoxRecznyKolumn.Name = "textBoxRecznyKolumn";
            this.textBoxRecznyKolumn.Size = new System.Drawing.Size(15, 20);
            this.textBoxRecznyKolumn.TabIndex = 15;
            this.textBoxRecznyKolumn.TextChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // comboBoxSeparator
            // 
            this.comboBoxSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeparator.FormattingEnabled = true;
            this.comboBoxSeparator.Items.AddRange(new object[] {
            "\"",
            "\'"});
            this.comboBoxSeparator.Location = new System.Drawing.Point(107, 80);
            this.comboBoxSeparator.Name = "comboBoxSeparator";
            this.comboBoxSeparator.Size = new System.Drawing.Size(33, 21);
            this.comboBoxSeparator.TabIndex = 38;
            this.comboBoxSeparator.SelectedIndexChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Separator tekstu: ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonRecznyKolumn);
            this.groupBox1.Controls.Add(this.textBoxRecznyKolumn);
            this.groupBox1.Controls.Add(this.radioButtonSpacja);
            this.groupBox1.Controls.Add(this.radioButtonSrednik);
            this.groupBox1.Controls.Add(this.radioButtonPrzecinek);
            this.groupBox1.Controls.Add(this.radioButtonTabulator);
            this.groupBox1.Location = new System.Drawing.Point(9, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 70);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Separator kolumn";
            // 
            // radioButtonSpacja
            // 
            this.radioButtonSpacja.AutoSize = true;
            this.radioButtonSpacja.Location = new System.Drawing.Point(227, 19);
            this.radioButtonSpacja.Name = "radioButtonSpacja";
            this.radioButtonSpacja.Size = new System.Drawing.Size(58, 17);
            this.radioButtonSpacja.TabIndex = 3;
            this.radioButtonSpacja.Text = "Spacja";
            this.radioButtonSpacja.UseVisualStyleBackColor = true;
            this.radioButtonSpacja.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // radioButtonSrednik
            // 
            this.radioButtonSrednik.AutoSize = true;
            this.radioButtonSrednik.Checked = true;
            this.radioButtonSrednik.Location = new System.Drawing.Point(160, 19);
            this.radioButtonSrednik.Name = "radioButtonSrednik";
            this.radioButtonSrednik.Size = new System.Drawing.Size(61, 17);
            this.radioButtonSrednik.TabIndex = 2;
            this.radioButtonSrednik.TabStop = true;
            this.radioButtonSrednik.Text = "Średnik";
            this.radioButtonSrednik.UseVisualStyleBackColor = true;
            this.radioButtonSrednik.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // radioButtonPrzecinek
            // 
            this.radioButtonPrzecinek.AutoSize = true;
            this.radioButtonPrzecinek.Location = new System.Drawing.Point(82, 19);
            this.radioButtonPrzecinek.Name = "radioButtonPrzecinek";
            this.radioButtonPrzecinek.Size = new System.Drawing.Size(72, 17);
            this.radioButtonPrzecinek.TabIndex = 1;
            this.radioButtonPrzecinek.Text = "Przecinek";
            this.radioButtonPrzecinek.UseVisualStyleBackColor = true;
            this.radioButtonPrzecinek.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // radioButtonTabulator
            // 
            this.radioButtonTabulator.AutoSize = true;
            this.radioButtonTabulator.Location = new System.Drawing.Point(6, 19);
            this.radioButtonTabulator.Name = "radioButtonTabulator";
            this.radioButtonTabulator.Size = new System.Drawing.Size(70, 17);
            this.radioButtonTabulator.TabIndex = 0;
            this.radioButtonTabulator.Text = "Tabulator";
            this.radioButtonTabulator.UseVisualStyleBackColor = true;
            this.radioButtonTabulator.CheckedChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // Kolumny
            // 
            this.Kolumny.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Kolumny.HeaderText = "Kolumny";
            this.Kolumny.Name = "Kolumny";
            this.Kolumny.ReadOnly = true;
            this.Kolumny.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // textBoxRecznyTekstu
            // 
            this.textBoxRecznyTekstu.Location = new System.Drawing.Point(294, 80);
            this.textBoxRecznyTekstu.MaxLength = 1;
            this.textBoxRecznyTekstu.Name = "textBoxRecznyTekstu";
            this.textBoxRecznyTekstu.Size = new System.Drawing.Size(15, 20);
            this.textBoxRecznyTekstu.TabIndex = 45;
            this.textBoxRecznyTekstu.TextChanged += new System.EventHandler(this.comboBoxKodowanie_SelectedIndexChanged);
            // 
            // dgvKolumny
            // 
            this.dgvKolumny.AllowUserToAddRows = false;
            this.dgvKolumny.AllowUserToDeleteRows = false;
            this.dgvKolumny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKolumny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kolumny});
            this.dgvKolumny.Location = new System.Drawing.Point(6, 19);
            this.dgvKolumny.Name = "dgvKolumny";
            this.dgvKolumny.ReadOnly = true;
            this.dgvKolumny.RowHeadersVisible = false;
            this.dgvKolumny.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvKolumny.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvKolumny.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvKolumny.Size = new System.Drawing.Size(133, 141);
            this.dgvKolumny.TabIndex = 0;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonAnuluj.Location = new System.Drawing.Point(162, 378);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(103, 42);
            this.buttonAnuluj.TabIndex = 41;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Zawartość";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvTresc
            // 
            this.dgvTresc.AllowUserToAddRows = false;
            this.dgvTresc.AllowUserToDeleteRows = false;
            this.dgvTresc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTresc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvTresc.Location = new System.Drawing.Point(6, 19);
            this.dgvTresc.Name = "dgvTresc";
            this.dgvTresc.ReadOnly = true;
            this.dgvTresc.RowHeadersVisible = false;
            this.dgvTresc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTresc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTresc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTresc.Size = new System.Drawing.Size(133, 141);
            this.dgvTresc.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvTresc);
            this.groupBox3.Location = new System.Drawing.Point(162, 206);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(145, 166);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Podgląd zawartości";
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonOk.Location = new System.Drawing.Point(49, 378);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(103, 42);
            this.buttonOk.TabIndex = 42;
            this.buttonOk.Text = "Otwórz";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvKolumny);
            this.groupBox2.Location = new System.Drawing.Point(7, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(145, 166);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Podgląd kolumn:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(24, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(242, 23);
            this.label2.TabIndex = 35;
            this.label2.Text = "Ustawienia pliku CSV";
            // 
            // CsvSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 430);
            this.Controls.Add(this.checkBoxRecznyTekstu);
            this.Controls.Add(this.checkBoxPierwszyJakoNaglowek);
            this.Controls.Add(this.comboBoxKodowanie);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxSeparator);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxRecznyTekstu);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CsvSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia odczytu CSV";
            this.Load += new System.EventHandler(this.CsvSettingsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKolumny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTresc)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    /// <summary>
    /// Property bag that pairs a column-name string with a SchematRow and an integer index.
    /// </summary>
    public class DGVRow {
        public string ColExcel { get; set; }
        public SchematRow schemat { get; set; }
        public int Index { get; set; }
    }
}
