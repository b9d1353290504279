// Working replacement for the GenericParsing library (not served): GenericParserAdapter reads a
// delimited text file into a DataTable, with a column delimiter, a text qualifier (a doubled
// qualifier inside a qualified field stands for the qualifier itself), an optional header row,
// the file's encoding and a row limit (0: no limit). Only the members that 014 uses.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace GenericParsing
{
    public class GenericParserAdapter : IDisposable
    {
        private string path;
        private Encoding encoding = Encoding.UTF8;

        public GenericParserAdapter(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// This stub stores MaxBufferSize but never reads it, since it loads the whole file at once
        /// with File.ReadAllText. GenericParsing instead reads the file through a buffer of that
        /// size.
        /// </summary>
        public int MaxBufferSize { get; set; }
        public int MaxRows { get; set; }
        public char ColumnDelimiter { get; set; } = ',';
        public char? TextQualifier { get; set; } = '"';
        public bool FirstRowHasHeader { get; set; }

        public void SetDataSource(string path, Encoding encoding)
        {
            this.path = path;
            this.encoding = encoding;
        }

        public DataTable GetDataTable()
        {
            var table = new DataTable();
            var rows = ReadRecords(File.ReadAllText(path, encoding));
            int first = 0;
            if (FirstRowHasHeader && rows.Count > 0)
            {
                foreach (var name in rows[0])
                    table.Columns.Add(name);
                first = 1;
            }
            for (int i = first; i < rows.Count && (MaxRows <= 0 || i - first < MaxRows); i++)
            {
                while (table.Columns.Count < rows[i].Count)
                    table.Columns.Add();
                table.Rows.Add(rows[i].ToArray());
            }
            return table;
        }

        private List<List<string>> ReadRecords(string text)
        {
            var records = new List<List<string>>();
            var record = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, lineEmpty = true;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != TextQualifier)
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == TextQualifier)
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == TextQualifier && field.Length == 0)
                {
                    quoted = true;
                    lineEmpty = false;
                }
                else if (c == ColumnDelimiter)
                {
                    record.Add(field.ToString());
                    field.Clear();
                    lineEmpty = false;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    if (!lineEmpty || field.Length > 0)
                    {
                        record.Add(field.ToString());
                        records.Add(record);
                    }
                    record = new List<string>();
                    field.Clear();
                    lineEmpty = true;
                }
                else
                {
                    field.Append(c);
                    lineEmpty = false;
                }
            }
            if (!lineEmpty || field.Length > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            return records;
        }

        /// <summary>
        /// Dispose does nothing in this stub, because no file is left open. The GenericParsing
        /// adapter releases the reader it holds.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
