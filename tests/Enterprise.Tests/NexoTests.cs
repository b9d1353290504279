/*
 * Runs the partner importer's Wyszukiwacz against a local database. A new partner is filled one
 * column at a time through znajdzCeche, which returns a message for a bad value and throws for a
 * name that is too long unless shortening is switched on. On update the key column is kept and the
 * delete column is only read. The CSV parser is set up the way the import window sets it up. Each
 * test opens its own connection.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using GenericParsing;
using InsERT.Moria.API;
using InsERT.Moria.Klienci;
using InsERT.Mox.Product;
using Nexo_Import_Kontrahentow_XLS;
using Xunit;

namespace Enterprise.Tests
{
	public class NexoTests
	{
		/// <summary>
		/// kluczUpdatu names the column used as the update key; the update test expects znajdzCeche
		/// to leave that column alone.
		/// </summary>
		private static Wyszukiwacz Wyszukiwacz()
		{
			// As MainWindow.UruchomSfere connects, with Windows authentication.
			var dane = DanePolaczenia.Jawne("localhost", "Nexo_Demo", true, null, null, false, null, null, null, null, null, null);
			var sfera = new MenedzerPolaczen().Polacz(dane, ProductId.Subiekt);
			return new Wyszukiwacz(sfera) { kluczUpdatu = "Symbol" };
		}

		[Fact]
		public void FileColumnsAreMappedOntoANewPartnerAndABadValueIsReported()
		{
			var wyszukiwacz = Wyszukiwacz();
			// The kind name chooses the partner type; an unknown kind such as "spółka" gives null.
			IPodmiot podmiot = wyszukiwacz.utworzPodmiot("Firma");
			var wiersz = new[]
			{
				("Symbol", "HURT-01"), ("Nazwa", "Hurtownia Lech"), ("NIP", "5250001009"), ("Ulica", "Długa"),
				("Miejscowość", "Gdańsk"), ("Telefon", "600100200"), ("Aktywny", "nie"), ("ZgodaOtrzymywanieNewsletteraVendero", "tak"),
			};

			// The last argument true marks a new partner, and every valid column comes back
			// without a message.
			foreach (var (pole, wartosc) in wiersz)
				Assert.Null(wyszukiwacz.znajdzCeche(pole, wartosc, podmiot, true).wiadomosc);
			// A yes/no column accepts only the listed words; "może" produces a message instead of
			// an exception, unlike the name-length check.
			var blad = wyszukiwacz.znajdzCeche("Metoda kasowa", "może", podmiot, true);

			var dane = podmiot.Dane;
			Assert.Equal(("HURT-01", "Hurtownia Lech", "5250001009"), (dane.Sygnatura.PelnaSygnatura, dane.NazwaSkrocona, dane.NIP));
			// The town fills both the city and the post office of the single main address. The
			// phone number becomes the one primary contact, "nie" clears Aktywny and "tak" sets
			// the newsletter consent.
			Assert.Equal(("Długa", "Gdańsk", "Gdańsk"), (dane.AdresPodstawowy.Szczegoly.Ulica, dane.AdresPodstawowy.Szczegoly.Miejscowosc, dane.AdresPodstawowy.Szczegoly.Poczta));
			Assert.Single(dane.Adresy);
			var telefon = Assert.Single(dane.Kontakty);
			Assert.Equal(("telefon", "600100200", true), (telefon.Rodzaj.Nazwa, telefon.Wartosc, telefon.Podstawowy));
			Assert.False(dane.Aktywny);
			Assert.True(dane.ZgodaNaOtrzymywanieNewsletteraVendero);
			Assert.Equal("Błędna wartość pola Metoda kasowa - musi być: 0/1/TAK/NIE/TRUE/FALSE.\n", blad.wiadomosc);
			Assert.True(podmiot.Zapisz());
			// After saving, a lookup by the symbol finds the very same data object.
			Assert.Same(dane, wyszukiwacz.managerPodmiotow.Znajdz("HURT-01").Dane);
		}

		[Fact]
		public void TooLongNameIsRefusedUnlessShorteningIsChosen()
		{
			var wyszukiwacz = Wyszukiwacz();
			var podmiot = wyszukiwacz.utworzPodmiot("fi");
			// 130 characters is two over the 128 limit.
			var nazwa = new string('A', 130);

			WyszukiwaczUstawienia.skrocNazwyCheckBox = false;
			// With shortening off, the name is refused with a SystemException; with it on, the
			// name is cut to 128 characters.
			var wyjatek = Assert.Throws<SystemException>(() => wyszukiwacz.znajdzCeche("Nazwa", nazwa, podmiot, true));
			Assert.Equal("Za długa Nazwa (może mieć do 128 znaków); ", wyjatek.Message);

			WyszukiwaczUstawienia.skrocNazwyCheckBox = true;
			wyszukiwacz.znajdzCeche("Nazwa", nazwa, podmiot, true);
			Assert.Equal(128, podmiot.Dane.NazwaSkrocona.Length);
			// The setting is static and would carry over into later tests, so it is put back to
			// false.
			WyszukiwaczUstawienia.skrocNazwyCheckBox = false;
		}

		[Fact]
		public void UpdateKeyIsNotOverwrittenAndDeleteFlagIsReadOnlyOnUpdate()
		{
			var wyszukiwacz = Wyszukiwacz();
			var podmiot = wyszukiwacz.utworzPodmiot("osoba");
			// The symbol is set first. With false as the last argument (an update) the Symbol
			// column does not overwrite it.
			podmiot.Dane.Sygnatura.PelnaSygnatura = "KL-7";

			Assert.Null(wyszukiwacz.znajdzCeche("Symbol", "KL-8", podmiot, false).wiadomosc);
			Assert.Equal("KL-7", podmiot.Dane.Sygnatura.PelnaSygnatura);
			Assert.True(wyszukiwacz.znajdzCeche("Usuń", "tak", podmiot, false).usun);
			// For a new partner the delete column is skipped with a message instead of setting
			// usun.
			Assert.Equal("Wartość pola Usuń jest pomijana przy imporcie.\n", wyszukiwacz.znajdzCeche("Usuń", "tak", podmiot, true).wiadomosc);
			Assert.Null(wyszukiwacz.utworzPodmiot("spółka"));
		}

		[Fact]
		public void CsvIsReadAsMainWindowReadsIt()
		{
			// MainWindow.GetDataTableFromCsv, which can't be reached without its WPF window, sets the parser up so.
			var plik = Path.Combine(Path.GetTempPath(), "kontrahenci-" + Guid.NewGuid() + ".csv");
			// The file covers a quoted field holding the delimiter, doubled quotes inside quotes,
			// and an empty last field on the last row.
			File.WriteAllText(plik, "Symbol;Nazwa;Miejscowość\r\nK1;\"Lech; Hurtownia\";Gdańsk\r\nK2;\"Firma \"\"Kos\"\"\";\n", Encoding.UTF8);

			using (var parser = new GenericParserAdapter(plik))
			{
				parser.MaxBufferSize = 198000;
				parser.MaxRows = 0;
				parser.SetDataSource(plik, Encoding.GetEncoding("UTF-8"));
				parser.ColumnDelimiter = ';';
				parser.TextQualifier = '"';
				parser.FirstRowHasHeader = true;
				var dt = parser.GetDataTable();

				Assert.Equal(new[] { "Symbol", "Nazwa", "Miejscowość" }, dt.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
				Assert.Equal(new object[] { "K1", "Lech; Hurtownia", "Gdańsk" }, dt.Rows[0].ItemArray);
				// Doubled quotes come back as one quote, and the empty trailing field comes back
				// as an empty string, not DBNull.
				Assert.Equal(new object[] { "K2", "Firma \"Kos\"", "" }, dt.Rows[1].ItemArray);
				Assert.Equal(2, dt.Rows.Count);
			}
			File.Delete(plik);
		}
	}
}
