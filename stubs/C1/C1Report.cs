// Stand-in for ComponentOne C1.Win.C1Report.C1Report (report engine, not available): lays out the report name, its header fields and the rows of its data as a plain text page, and writes that page to a file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;

namespace C1.Win.C1Report
{
    public enum FileFormatEnum
    {
        Text
    }

    /// <summary>
    /// A page in reading order: the name, the plain fields one a line, the data rows in columns
    /// (one column per calculated field, whose Text names the data column and whose Name heads
    /// it), then each subreport field's report as a section of its own.
    /// </summary>
    public class C1Report : Component
    {
        public string ReportName { get; set; } = "";
        public FieldCollection Fields { get; } = new FieldCollection();
        public DataSource DataSource { get; } = new DataSource();

        /// <summary>
        /// The format argument is ignored, and the plain text page is always written as UTF-8.
        /// ComponentOne's C1Report instead renders the report in the format that argument names.
        /// </summary>
        public void RenderToFile(string fileName, FileFormatEnum format)
        {
            File.WriteAllText(fileName, Strona(), Encoding.UTF8);
        }

        internal string Strona()
        {
            StringBuilder sb = new StringBuilder();
            Uloz(sb, "=");
            return sb.ToString();
        }

        /// <summary>
        /// Fields are placed in a fixed reading order of name, plain fields, data rows and then
        /// subreports. C1Report instead places each field at its own position within its report
        /// section.
        /// </summary>
        private void Uloz(StringBuilder sb, string kreska)
        {
            if (ReportName.Length > 0)
                sb.Append(ReportName).Append("\r\n").Append(new string(kreska[0], ReportName.Length)).Append("\r\n");
            foreach (Field f in Fields)
                if (!f.Calculated && f.Subreport == null)
                    sb.Append(f.Text).Append("\r\n");
            UlozWiersze(sb);
            foreach (Field f in Fields)
                if (f.Subreport != null)
                {
                    sb.Append("\r\n");
                    f.Subreport.Uloz(sb, "-");
                }
        }

        private void UlozWiersze(StringBuilder sb)
        {
            List<Field> kolumny = Fields.FindAll(f => f.Calculated);
            DataView widok = DataSource.Recordset as DataView ?? (DataSource.Recordset as DataTable)?.DefaultView;
            if (kolumny.Count == 0 || widok == null)
                return;
            List<string[]> wiersze = new List<string[]>();
            bool[] liczba = new bool[kolumny.Count];
            string[] naglowek = new string[kolumny.Count];
            for (int k = 0; k < kolumny.Count; k++)
                naglowek[k] = kolumny[k].Name;
            wiersze.Add(naglowek);
            foreach (DataRowView r in widok)
            {
                string[] w = new string[kolumny.Count];
                for (int k = 0; k < kolumny.Count; k++)
                {
                    object v = kolumny[k].Text.Length == 0 ? "__________" : r[kolumny[k].Text];
                    liczba[k] |= v is decimal || v is int || v is short || v is long || v is double;
                    w[k] = v is IFormattable && kolumny[k].Format.Length > 0 ? ((IFormattable)v).ToString(kolumny[k].Format, null) : v.ToString();
                }
                wiersze.Add(w);
            }
            int[] szer = new int[kolumny.Count];
            foreach (string[] w in wiersze)
                for (int k = 0; k < w.Length; k++)
                    szer[k] = Math.Max(szer[k], w[k].Length);
            for (int i = 0; i < wiersze.Count; i++)
            {
                for (int k = 0; k < kolumny.Count; k++)
                {
                    string t = wiersze[i][k];
                    sb.Append(k > 0 ? " | " : "").Append(liczba[k] && i > 0 ? t.PadLeft(szer[k]) : t.PadRight(szer[k]));
                }
                sb.Append("\r\n");
                if (i == 0)
                    sb.Append(new string('-', SumaSzer(szer) + 3 * (szer.Length - 1))).Append("\r\n");
            }
        }

        private static int SumaSzer(int[] szer)
        {
            int s = 0;
            foreach (int x in szer) s += x;
            return s;
        }
    }

    public class Field
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Calculated { get; set; }
        public string Format { get; set; } = "";
        public C1Report Subreport { get; set; }
    }

    public class FieldCollection : List<Field>
    {
        public Field Add(string name, string text)
        {
            Field f = new Field { Name = name, Text = text };
            Add(f);
            return f;
        }

        public Field this[string name]
        {
            get { return Find(f => f.Name == name); }
        }
    }

    public class DataSource
    {
        /// <summary>A DataTable or a DataView.</summary>
        public object Recordset { get; set; }
    }
}
