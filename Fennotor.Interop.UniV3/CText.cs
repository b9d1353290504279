using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Fennotor.Interop.UniV3
{
	/// <summary>
	/// Unis teksttabell: rader skilt med ett tegn, kolonner med et annet. Indeksereren er [rad, kolonne], fra 1.
	/// </summary>
	public class CText
	{
		private readonly List<String[]> rows;
		private readonly Boolean firstRowIsHeader;
		private readonly Char colSeparator;
		private readonly Char rowSeparator;

		private CText(List<String[]> rows, Boolean firstRowIsHeader, Char colSeparator, Char rowSeparator)
		{
			this.rows = rows;
			this.firstRowIsHeader = firstRowIsHeader;
			this.colSeparator = colSeparator;
			this.rowSeparator = rowSeparator;
		}

		/// <summary>
		/// Leser teksten med overskriftsrad, kolonner skilt med tegn 6 og rader med tegn 7.
		/// </summary>
		public static CText FromTextData(String text)
		{
			return FromTextData(text, true, 6, 7);
		}

		public static CText FromTextData(String text, Boolean firstRowIsHeader, Int32 colSeparator, Int32 rowSeparator)
		{
			var rows = String.IsNullOrEmpty(text)
				? new List<String[]>()
				: text.Split((Char)rowSeparator).Select(x => x.Split((Char)colSeparator)).ToList();
			return new CText(rows, firstRowIsHeader, (Char)colSeparator, (Char)rowSeparator);
		}

		public Int32 RowCount => rows.Count;

		public Int32 ColCount => rows.Count == 0 ? 0 : rows.Max(x => x.Length);

		/// <summary>
		/// Cellen i raden og kolonnen (fra 1); tom streng utenfor tabellen.
		/// </summary>
		public String this[Int32 row, Int32 col]
		{
			get { return row >= 1 && row <= rows.Count && col >= 1 && col <= rows[row - 1].Length ? rows[row - 1][col - 1] : ""; }
			set { rows[row - 1][col - 1] = value; }
		}

		/// <summary>
		/// Første kolonne (fra <paramref name="startCol"/> til <paramref name="endCol"/>, -1 for siste) i raden som har verdien;
		/// "text" sammenligner uten hensyn til store og små bokstaver. -1 når ingen har den.
		/// </summary>
		public Int32 FindCol(Int32 row, String value, String compare, Int32 startCol, Int32 endCol)
		{
			var comparison = compare == "text" ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			var last = endCol < 0 ? ColCount : endCol;
			for (var col = startCol; col <= last; col++)
			{
				if (String.Equals(this[row, col], value, comparison)) { return col; }
			}
			return -1;
		}

		public String TextData => String.Join(rowSeparator.ToString(), rows.Select(x => String.Join(colSeparator.ToString(), x)));

		/// <summary>
		/// Tabell med overskriftsraden som kolonnenavn (ellers Column1, Column2, ...) og resten som rader.
		/// </summary>
		public DataTable ToDataTable()
		{
			var table = new DataTable();
			var header = firstRowIsHeader && rows.Count > 0 ? rows[0] : new String[0];
			for (var col = 0; col < ColCount; col++)
			{
				table.Columns.Add(col < header.Length && header[col] != "" && !table.Columns.Contains(header[col]) ? header[col] : "Column" + (col + 1), typeof(String));
			}
			foreach (var row in rows.Skip(header.Length > 0 ? 1 : 0))
			{
				table.Rows.Add(row.Cast<Object>().ToArray());
			}
			return table;
		}
	}
}
