/*
 * Backs a WPF dialog for reporting an error. The caller passes the NIP, the add-on identity and an
 * optional category name. The send button forwards the message, the category, the contact fields
 * and the type "Błąd" through ApiZenrilor.WyslijSugestie, along with the version and symbol from
 * DaneProgramu.
 */
using ApiNexoDodatki;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ApiNexoDodatki {
	/// <summary>
	/// Interaction logic for ZglosBladWindow.xaml
	/// </summary>
	public partial class ZglosBladWindow : Window {
		string nip;
		DaneProgramu daneProgramu;

		public ZglosBladWindow(string nip, DaneProgramu daneProgramu, string kategoria = "") {
			InitializeComponent();

			this.nip = nip;
			this.daneProgramu = daneProgramu;

			// Looks up the category by element name. If nothing matches or the lookup throws, the
			// combo box keeps its default selection.
			if (kategoria != null && kategoria != "") {
				try {
					var catit = comboBoxKategoria.FindName(kategoria);
					if (catit != null)
						comboBoxKategoria.SelectedItem = catit;
				}
				catch { }
			}

		}

		
		private void buttonAnuluj_Click(object sender, RoutedEventArgs e) {
			this.Close();
		}

		private void buttonWyslij_Click(object sender, RoutedEventArgs e) {
			if (textBoxWiadomosc.Text != "") {
				try {
					// The category text comes from the Content of the selected ComboBoxItem. A
					// false result keeps the window open so the user can retry, and only a
					// successful send closes it.
					if (ApiZenrilor.WyslijSugestie(textBoxWiadomosc.Text, daneProgramu.Wersja, daneProgramu.Symbol, (comboBoxKategoria.SelectedValue as ComboBoxItem).Content.ToString(), nip, textBoxEmail.Text, textBoxTelefon.Text, "Błąd")) {
						MessageBox.Show("Wygląda na to, że wiadomość została wysłana poprawnie.\n\nDziękujemy za zgłoszenie!", "Wysłano", MessageBoxButton.OK, MessageBoxImage.Information);
						this.Close();
					}
					else {
						MessageBox.Show("Niestety nie udało się wysłać zgłoszenia :(\n\nSpróbuj ponownie, a jeżeli nadal będzie pojawiał się błąd, to prosimy o wysłanie bezpośrednio na nasz adres mailowy: info@dodatki.example.", "Nie wysłano", MessageBoxButton.OK, MessageBoxImage.Warning);
					}

				}
				catch (Exception ex) {
					MessageBox.Show("Wystąpił błąd przy wysyłaniu:\n" + ex.Message + "\n\nSpróbuj ponownie, a jeżeli nadal będzie pojawiał się błąd, to prosimy o wysłanie bezpośrednio na nasz adres mailowy: info@dodatki.example.", "Nie wysłano", MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			}
			else {
				MessageBox.Show("Chyba zapomniałeś wpisać treść :)", "Nie wysłano", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}
	}
}
