/*
 * Drives the client connection that ConnectionHelper builds from a session. InsertOrUpdate picks
 * UPDATE or INSERT by whether the key row exists and sends one parameterised sp_executesql
 * statement. The number series hands out its current number and stores the next one. The tests
 * also cover the CText text-table reader and UniCustomer's exception when its object is missing.
 * The database records every executed statement and answers lookups only through the function each
 * test passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Fennotor.Import.Data.UniV3.Customers;
using Fennotor.Interop.UniV3;
using Fennotor.Interop.UniV3.UserConnections;
using Xunit;

namespace Enterprise.Tests
{
	public class ImportTests
	{
		/// <summary>
		/// Returns the session as well, so a test can read db.Executed and set db.Failure after the
		/// connection exists.
		/// </summary>
		private static (IUniClientConnection, Uni.Session) Connect(Func<String, Object> answer)
		{
			var us = new Uni.Session();
			us.db.serverName = "uni-sql";
			us.db.user = "uni";
			us.Props["client_number"] = 2;
			us.db.Answer = answer;
			return (ConnectionHelper.CreateUniClientConnectionFromUS(us), us);
		}

		[Fact]
		public void InsertOrUpdateUpdatesAnExistingKey()
		{
			// The existence check returns 5 for key 5, so the update path is taken; as the
			// expected statement shows, newFields (NameLink) is left out of the UPDATE.
			var (connection, us) = Connect(sql => sql == "SELECT TOP 1 ID as it FROM c..c_email WHERE ID = 5" ? (Object)5 : null);
			var fields = new Dictionary<String, Object> { { "mailadr", "o'brien@example.no" }, { "standard", true }, { "prio", 3 } };

			Assert.Equal(5, connection.InsertOrUpdate("c..c_email", "ID", 5, fields, new Dictionary<String, Object> { { "NameLink", 9 } }));

			// Each value becomes a typed parameter: the 18-character string gives nvarchar(18),
			// true is sent as bit 1, and the apostrophe is doubled inside the N'' literal.
			Assert.Equal("exec sp_executesql N'UPDATE c..c_email SET mailadr = @_Fmailadr, standard = @_Fstandard, prio = @_Fprio WHERE ID = @ID'," +
				"N'@ID int,@_Fmailadr nvarchar(18),@_Fstandard bit,@_Fprio int',@ID=5,@_Fmailadr=N'o''brien@example.no',@_Fstandard=1,@_Fprio=3",
				Assert.Single(us.db.Executed));
		}

		[Fact]
		public void InsertOrUpdateInsertsWithTheNextOrTheGivenKey()
		{
			// MAX(ID) answers 41, so key 0 means "make a new key" and gets 42, while key 7 is
			// inserted as given.
			var (connection, us) = Connect(sql => sql == "SELECT MAX(ID) as it FROM c..c_phone" ? (Object)41 : null);
			var fields = new Dictionary<String, Object> { { "phone", "123" }, { "amount", 2.5m }, { "weight", 1.5 } };
			var newFields = new Dictionary<String, Object> { { "NameLink", 9 } };
			var culture = CultureInfo.CurrentCulture;
			// nb-NO writes a comma as its decimal separator; the expected 2.5 and 1.5 show the
			// statement's numbers do not follow the current culture.
			CultureInfo.CurrentCulture = new CultureInfo("nb-NO");
			try
			{
				Assert.Equal(42, connection.InsertOrUpdate("c..c_phone", "ID", 0, fields, newFields));
				Assert.Equal(7, connection.InsertOrUpdate("c..c_phone", "ID", 7, fields, newFields));
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}

			// Inserts append newFields after fields. The decimal 2.5 is typed decimal(2,1) from
			// its two digits with one after the point, and the double becomes float.
			Assert.Equal(new[]
			{
				"exec sp_executesql N'INSERT INTO c..c_phone (ID,phone,amount,weight,NameLink) VALUES (@ID,@_Fphone,@_Famount,@_Fweight,@_FNameLink)'," +
				"N'@ID int,@_Fphone nvarchar(3),@_Famount decimal(2,1),@_Fweight float,@_FNameLink int',@ID=42,@_Fphone=N'123',@_Famount=2.5,@_Fweight=1.5,@_FNameLink=9",
				"exec sp_executesql N'INSERT INTO c..c_phone (ID,phone,amount,weight,NameLink) VALUES (@ID,@_Fphone,@_Famount,@_Fweight,@_FNameLink)'," +
				"N'@ID int,@_Fphone nvarchar(3),@_Famount decimal(2,1),@_Fweight float,@_FNameLink int',@ID=7,@_Fphone=N'123',@_Famount=2.5,@_Fweight=1.5,@_FNameLink=9"
			}, us.db.Executed);
		}

		[Fact]
		public void InsertOrUpdateGivesMinusOneForNoFieldsOrAFailedStatement()
		{
			var (connection, us) = Connect(sql => null);
			// An empty field set returns -1 before any statement is sent.
			Assert.Equal(-1, connection.InsertOrUpdate("c..c_Name", "ID", 3, new Dictionary<String, Object>(), null));
			Assert.Empty(us.db.Executed);

			// Once execute reports an error, InsertOrUpdate returns -1 even though the statement
			// was sent.
			us.db.Failure = sql => "Invalid column name";
			Assert.Equal(-1, connection.InsertOrUpdate("c..c_Name", "ID", 3, new Dictionary<String, Object> { { "name", "Kari" } }, null));
			Assert.Single(us.db.Executed);
		}

		[Fact]
		public void NumberSeriesGivesTheCurrentNumberAndMovesOn()
		{
			// The standard series for group 3, register 8 and task 4 has ID 12, and its next
			// number is 1001.
			var (connection, us) = Connect(sql =>
				sql == "SELECT ID as it FROM c..NrSerie WHERE GruppeID = 3 AND RegisterID = 8 AND OppgaveID = 4 AND ISNULL(StandardSerie,0) <> 0" ? 12 :
				sql == "SELECT Neste as it FROM c..NrSerie WHERE ID = 12" ? (Object)1001 : null);
			var series = new UniV3NumberSeries(connection, "c..NrSerie", 3, 8, 4);

			// GetNext returns the stored number and writes that number plus one. When that update
			// fails it returns -1.
			Assert.Equal(1001, series.GetNext());
			Assert.Equal("UPDATE c..NrSerie SET Neste = 1002 WHERE ID = 12", Assert.Single(us.db.Executed));

			us.db.Failure = sql => "locked";
			Assert.Equal(-1, series.GetNext());
		}

		[Fact]
		public void CTextReadsUnisTextTables()
		{
			var text = "name\u0006db field\u0006text\u0007Order no\u0006ordrenr\u0006Ordre\u0007Customer\u0006kundenr\u0006";

			var ct = CText.FromTextData(text);
			Assert.Equal((3, 3), (ct.RowCount, ct.ColCount));
			Assert.Equal("kundenr", ct[3, 2]);
			// "DB FIELD" matches the lowercase header. The same call gives column 2 for "text" and
			// -1 for "binary".
			Assert.Equal(2, ct.FindCol(1, "DB FIELD", "text", 1, -1));
			Assert.Equal(-1, ct.FindCol(1, "DB FIELD", "binary", 1, -1));
			// Filling the empty last cell appends its text to TextData, so the serialised form
			// keeps every separator.
			ct[3, 3] = "Kunde";
			Assert.Equal(text + "Kunde", ct.TextData);

			// Row 1 becomes the column names and the remaining rows become data rows.
			var table = ct.ToDataTable();
			Assert.Equal(new[] { "name", "db field", "text" }, table.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
			Assert.Equal(new[] { "ordrenr", "kundenr" }, table.AsEnumerable().Select(x => x.Field<String>("db field")));

			// Here the first row is kept as data, giving two rows. The one-cell first row leaves
			// its second column DBNull.
			var data = CText.FromTextData("4711\u0007Kari\u0006Nordmann", false, 6, 7).ToDataTable();
			Assert.Equal(2, data.Rows.Count);
			Assert.Equal("Nordmann", data.Rows[1][1]);
			Assert.Equal(DBNull.Value, data.Rows[0][1]);
		}

		[Fact]
		public void CustomerWithoutUnisObjectFails()
		{
			var (connection, us) = Connect(sql => null);
			// With every query answered by null, the constructor throws and names the object it
			// needed.
			var e = Assert.Throws<UniCustomerException>(() => new UniCustomer(connection));
			Assert.Contains("uf_KundeLevLib.uf_Kunde", e.Message);
		}
	}
}
