// Stand-in for SAP Crystal Reports' CrystalDecisions.CrystalReports.Engine (a report renderer, not rebuilt here).
// A report keeps its data source and its parameters; no .rpt layout is read or written. Printing puts the
// report's name, its parameters and the rows of its data source on the page as a plain table, through
// System.Drawing.Printing on the printer named in PrintOptions.PrinterName.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        string fileName;
        object dataSource;
        readonly List<ParameterField> parameters = new List<ParameterField>();
        readonly PrintOptions printOptions = new PrintOptions();
        readonly ReportDefinition reportDefinition = new ReportDefinition();
        readonly DataDefinition dataDefinition;

        public ReportDocument()
        {
            dataDefinition = new DataDefinition(parameters);
        }

        /// <summary>The layout's name; nothing is read from it, it only names the report.</summary>
        public virtual string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Crystal Reports opens and reads the .rpt file here and fails on a missing file. This
        /// stub accepts any string, null included.
        /// </summary>
        public void Load(string filename)
        {
            fileName = filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            dataSource = dataTable;
        }

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        /// <summary>
        /// Any name is accepted here: a name not seen before adds a new parameter. Crystal Reports
        /// only takes parameters that the loaded .rpt defines.
        /// </summary>
        public void SetParameterValue(string name, object val)
        {
            ParameterField field = FindParameter(name);
            if (field == null)
            {
                field = new ParameterField(name);
                parameters.Add(field);
            }
            field.CurrentValue = val;
        }

        /// <summary>The data and parameters are kept as they are: there is no database behind the report.</summary>
        public virtual void Refresh()
        {
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        /// <summary>Prints the report as a table. startPage and endPage of 0 print every page.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            ReportPages pages = new ReportPages(this);
            using (PrintDocument doc = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printOptions.PrinterName))
                    doc.PrinterSettings.PrinterName = printOptions.PrinterName;
                if (!doc.PrinterSettings.IsValid)
                    throw new InvalidPrinterException(doc.PrinterSettings);
                doc.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
                doc.PrinterSettings.Collate = collated;
                doc.DocumentName = Title;
                doc.PrintController = new StandardPrintController();
                pages.Range(startPageN, endPageN);
                doc.PrintPage += pages.PrintPage;
                doc.Print();
            }
        }

        ParameterField FindParameter(string name)
        {
            foreach (ParameterField field in parameters)
                if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
                    return field;
            return null;
        }

        /// <summary>The "ReportTitle" parameter when set, else the layout's name.</summary>
        internal string Title
        {
            get
            {
                ParameterField title = FindParameter("ReportTitle");
                if (title != null && title.CurrentValue != null && title.CurrentValue.ToString() != "")
                    return title.CurrentValue.ToString();
                string name = Path.GetFileNameWithoutExtension(FileName ?? GetType().Name) ?? "";
                int dot = name.LastIndexOf('.');
                return dot >= 0 ? name.Substring(dot + 1) : name;
            }
        }

        internal IList<ParameterField> Parameters
        {
            get { return parameters; }
        }

        /// <summary>The table shown: the DataTable given, or the first table of the DataSet that has rows.</summary>
        internal DataTable Table
        {
            get
            {
                DataTable table = dataSource as DataTable;
                DataSet set = dataSource as DataSet;
                if (set != null)
                {
                    foreach (DataTable t in set.Tables)
                        if (t.Rows.Count > 0)
                            return t;
                    if (set.Tables.Count > 0)
                        return set.Tables[0];
                }
                return table;
            }
        }
    }

    /// <summary>A typed report: its layout name comes from the class that stands for the .rpt file.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName
        {
            get { return GetType().Name + ".rpt"; }
            set { }
        }

        public virtual bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public virtual string FullResourceName
        {
            get { return GetType().FullName + ".rpt"; }
            set { }
        }

        public override string FileName
        {
            get { return base.FileName ?? FullResourceName; }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    /// <summary>A part of the layout; there is no layout here.</summary>
    public class Section
    {
    }

    public class ReportDefinition
    {
        readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        readonly List<Section> list = new List<Section>();

        /// <summary>
        /// Any index works here, because the list grows with empty sections up to it. Crystal
        /// Reports indexes the sections of the loaded layout.
        /// </summary>
        public Section this[int index]
        {
            get
            {
                while (list.Count <= index)
                    list.Add(new Section());
                return list[index];
            }
        }
    }

    public class DataDefinition
    {
        readonly ParameterFieldDefinitions parameterFields;

        internal DataDefinition(List<ParameterField> parameters)
        {
            parameterFields = new ParameterFieldDefinitions(parameters);
        }

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    /// <summary>The report's parameters in the order they were set.</summary>
    public class ParameterFieldDefinitions
    {
        readonly List<ParameterField> parameters;

        internal ParameterFieldDefinitions(List<ParameterField> parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// This holds only the parameters set so far with SetParameterValue, in that order. It
        /// shares the report's list, so later sets show up here. Crystal Reports lists every
        /// parameter the .rpt defines, whether set or not.
        /// </summary>
        public IParameterField this[int index]
        {
            get { return parameters[index]; }
        }
    }

    internal class ParameterField : IParameterField
    {
        public ParameterField(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public object CurrentValue { get; set; }
    }

    /// <summary>Lays the report out as a plain table and draws the pages asked for.</summary>
    internal class ReportPages
    {
        readonly ReportDocument report;
        readonly List<DataColumn> columns = new List<DataColumn>();
        readonly List<string> heading = new List<string>();
        Font font = new Font("Arial", 8f);
        Font bold = new Font("Arial", 8f, FontStyle.Bold);
        readonly Font titleFont = new Font("Arial", 12f, FontStyle.Bold);
        List<int> pageStarts;
        float[] widths;
        int first, last, page;

        public ReportPages(ReportDocument report)
        {
            this.report = report;
            foreach (ParameterField p in report.Parameters)
                if (p.CurrentValue != null && p.CurrentValue.ToString().Trim() != "" && !string.Equals(p.Name, "ReportTitle", StringComparison.OrdinalIgnoreCase))
                    heading.Add(p.CurrentValue.ToString());
            if (report.Table != null)
                foreach (DataColumn c in report.Table.Columns)
                    if (c.DataType != typeof(byte[]))
                        columns.Add(c);
        }

        public void Range(int startPage, int endPage)
        {
            first = startPage > 0 ? startPage - 1 : 0;
            last = endPage > 0 ? endPage - 1 : int.MaxValue;
        }

        int RowCount
        {
            get { return report.Table == null ? 0 : report.Table.Rows.Count; }
        }

        public void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Mono's printing places text in points whatever the page unit, so the page is laid out in points
            // (MarginBounds is in hundredths of an inch).
            g.PageUnit = GraphicsUnit.Point;
            RectangleF area = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            if (widths == null)
                Layout(g, area.Width);
            float line = font.GetHeight(g) + 3;
            float headHeight = titleFont.GetHeight(g) + 4 + heading.Count * line + line + line;
            if (pageStarts == null)
            {
                pageStarts = new List<int>();
                int perFirst = Math.Max(1, (int)((area.Height - headHeight) / line));
                int perPage = Math.Max(1, (int)((area.Height - line) / line));
                int start = 0;
                pageStarts.Add(0);
                start += perFirst;
                while (start < RowCount)
                {
                    pageStarts.Add(start);
                    start += perPage;
                }
                page = first;
            }
            if (page >= pageStarts.Count)
            {
                e.HasMorePages = false;
                return;
            }

            float y = area.Top;
            if (page == 0)
            {
                g.DrawString(report.Title, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(g) + 4;
                foreach (string text in heading)
                {
                    g.DrawString(text, font, Brushes.Black, area.Left, y);
                    y += line;
                }
                y += line;
            }
            float x = area.Left;
            for (int c = 0; c < columns.Count; c++)
            {
                DrawCell(g, columns[c].ColumnName, bold, x, y, widths[c]);
                x += widths[c];
            }
            y += line;
            g.DrawLine(Pens.Black, area.Left, y - 2, area.Right, y - 2);

            int end = page + 1 < pageStarts.Count ? pageStarts[page + 1] : RowCount;
            for (int r = pageStarts[page]; r < end; r++)
            {
                x = area.Left;
                for (int c = 0; c < columns.Count; c++)
                {
                    DrawCell(g, Format(report.Table.Rows[r][columns[c]]), font, x, y, widths[c]);
                    x += widths[c];
                }
                y += line;
            }
            g.DrawString("Page " + (page + 1) + " of " + pageStarts.Count, font, Brushes.Black, area.Left, area.Bottom);
            page++;
            e.HasMorePages = page < pageStarts.Count && page <= last;
        }

        void Layout(Graphics g, float width)
        {
            widths = new float[columns.Count];
            float total = 0;
            for (int c = 0; c < columns.Count; c++)
            {
                float w = g.MeasureString(columns[c].ColumnName, bold).Width;
                for (int r = 0; r < RowCount; r++)
                    w = Math.Max(w, g.MeasureString(Format(report.Table.Rows[r][columns[c]]), font).Width);
                widths[c] = Math.Min(w + 6, width * 0.4f);
                total += widths[c];
            }
            // Columns wider than the page are printed in a smaller type, so that each cell keeps its whole text.
            if (total > width)
            {
                font = new Font(font.FontFamily, font.Size * width / total);
                bold = new Font(bold.FontFamily, bold.Size * width / total, FontStyle.Bold);
                for (int c = 0; c < widths.Length; c++)
                    widths[c] = widths[c] * width / total;
            }
        }

        static void DrawCell(Graphics g, string text, Font f, float x, float y, float width)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                g.DrawString(text, f, Brushes.Black, new RectangleF(x, y, width - 2, f.GetHeight(g) + 2), format);
        }

        internal static string Format(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("MM/dd/yyyy") : d.ToString("MM/dd/yyyy hh:mm tt");
            }
            if (value is decimal || value is double || value is float)
                return Convert.ToDecimal(value).ToString("0.00");
            return value.ToString();
        }
    }
}
