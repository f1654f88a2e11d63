// Stand-in for DevExpress XtraReports (not served by any registry here) that lays the bands out as text.
// This file: the report, its bands and controls, and the text layout (CreateDocument) and preview window.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    public enum SummaryRunning { None, Group, Page, Report }

    /// <summary>A summary on a label: with Running == Report it shows the sum of the bound column over all rows.</summary>
    public class XRSummary
    {
        public string FormatString { get; set; }
        public SummaryRunning Running { get; set; }
    }

    /// <summary>One DataBindings entry: control property &lt;- column (DataMember) of DataSource, with a format string.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            return Add(propertyName, dataSource, dataMember, null);
        }

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(binding);
            return binding;
        }
    }

    /// <summary>The Use* switches of a control's ParentStyleUsing (kept, not used).</summary>
    public class StyleUsing
    {
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    /// <summary>A control on a band. Only Location, Size, Text, TextAlignment and the Text binding affect the layout.</summary>
    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public float Dpi { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public StyleUsing ParentStyleUsing { get; } = new StyleUsing();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; }
    }

    /// <summary>Page number or date/time, formatted with Format. Defaults to "page of total".</summary>
    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls)
        {
            foreach (var c in controls) Add(c);
        }
    }

    public abstract class Band
    {
        public string Name { get; set; }
        public float Dpi { get; set; }
        public int Height { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    public class PageHeaderBand : Band { }
    public class DetailBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageFooterBand : Band { }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (var b in bands) Add(b);
        }
    }

    /// <summary>
    /// The report. CreateDocument() lays the bands out as text lines (read them from Lines):
    /// page header, one detail line per data row, report footer (Report summaries = column sums), page footer.
    /// Each band gives one line per distinct Location.Y; each control starts at column Location.X / 12 and
    /// is padded to Size.Width / 12 characters, right-aligned for the *Right alignments.
    /// </summary>
    public class XtraReport : Component, ISupportInitialize
    {
        private const int UnitsPerChar = 12;
        private readonly List<string> lines = new List<string>();
        private bool documentCreated;
        private string titleLine;

        public XtraReport()
        {
            Lines = new ReadOnlyCollection<string>(lines);
        }

        public object DataSource { get; set; }
        public BandCollection Bands { get; } = new BandCollection();
        public float Dpi { get; set; }
        public Font Font { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public ReportUnit ReportUnit { get; set; }

        /// <summary>The text lines made by the last CreateDocument() (empty before it).</summary>
        public ReadOnlyCollection<string> Lines { get; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void CreateDocument()
        {
            lines.Clear();
            titleLine = null;
            List<DataRow> rows = GetRows();
            DataRow lastRow = rows.Count > 0 ? rows[rows.Count - 1] : null;

            // The page header is laid out once at the top in this stub, since it has no pages;
            // DevExpress repeats page headers and footers on every page.
            foreach (var band in Bands.OfType<PageHeaderBand>())
            {
                foreach (var line in LayOut(band, lastRow, rows))
                {
                    if (titleLine == null && line.Trim().Length > 0) titleLine = line.Trim();
                    lines.Add(line);
                }
            }
            foreach (var band in Bands.OfType<DetailBand>())
            {
                if (DataSource == null) lines.AddRange(LayOut(band, null, rows));
                foreach (var row in rows) lines.AddRange(LayOut(band, row, rows));
            }
            foreach (var band in Bands.OfType<ReportFooterBand>()) lines.AddRange(LayOut(band, lastRow, rows));
            foreach (var band in Bands.OfType<PageFooterBand>()) lines.AddRange(LayOut(band, lastRow, rows));
            documentCreated = true;
        }

        /// <summary>Shows the text lines in a plain, modeless window (creating the document first if needed).</summary>
        public void ShowPreview()
        {
            // This preview is a read-only text window with no printing or export, unlike the
            // DevExpress preview, which shows the paginated document with a print toolbar.
            if (!documentCreated) CreateDocument();
            var form = new Form
            {
                Text = titleLine ?? GetType().Name,
                Size = new Size(1100, 600),
                StartPosition = FormStartPosition.CenterScreen
            };
            var box = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                MaxLength = int.MaxValue,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = string.Join(Environment.NewLine, lines)
            };
            form.Controls.Add(box);
            form.Show();
        }

        private List<DataRow> GetRows()
        {
            if (DataSource == null) return new List<DataRow>();
            var table = DataSource as DataTable;
            if (table != null) return table.Rows.Cast<DataRow>().ToList();
            var view = DataSource as DataView;
            if (view != null) return view.Cast<DataRowView>().Select(v => v.Row).ToList();
            // Only a DataTable or DataView is read here; DevExpress also binds a DataSet through
            // DataMember, lists and other data sources.
            throw new NotSupportedException("The report stand-in takes a DataTable or DataView as DataSource, not "
                + DataSource.GetType().FullName + ".");
        }

        private static IEnumerable<string> LayOut(Band band, DataRow row, List<DataRow> rows)
        {
            foreach (var group in band.Controls.GroupBy(c => c.Location.Y).OrderBy(g => g.Key))
            {
                var sb = new StringBuilder();
                foreach (var control in group.OrderBy(c => c.Location.X))
                {
                    int start = Math.Max(0, control.Location.X / UnitsPerChar);
                    int width = Math.Max(1, control.Size.Width / UnitsPerChar);
                    if (sb.Length < start) sb.Append(' ', start - sb.Length);
                    else if (sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                    string text = CellText(control, row, rows) ?? string.Empty;
                    sb.Append(IsRight(control.TextAlignment) ? text.PadLeft(width) : text.PadRight(width));
                }
                yield return sb.ToString().TrimEnd();
            }
        }

        private static bool IsRight(TextAlignment a)
        {
            return a == TextAlignment.TopRight || a == TextAlignment.MiddleRight || a == TextAlignment.BottomRight;
        }

        private static string CellText(XRControl control, DataRow row, List<DataRow> rows)
        {
            var culture = CultureInfo.CurrentCulture;
            var pageInfo = control as XRPageInfo;
            if (pageInfo != null)
            {
                string format = string.IsNullOrEmpty(pageInfo.Format) ? null : pageInfo.Format;
                switch (pageInfo.PageInfo)
                {
                    case PageInfo.DateTime: return string.Format(culture, format ?? "{0}", DateTime.Now);
                    // Page number and total are always 1 here, unlike DevExpress, which prints
                    // each page's own number and the real page count.
                    case PageInfo.Number: return string.Format(culture, format ?? "{0}", 1);
                    case PageInfo.NumberOfTotal: return string.Format(culture, format ?? "{0} / {1}", 1, 1);
                    default: return control.Text;
                }
            }

            XRBinding binding = control.DataBindings.FirstOrDefault(
                b => string.Equals(b.PropertyName, "Text", StringComparison.OrdinalIgnoreCase));
            if (binding == null) return control.Text;

            var label = control as XRLabel;
            // Only Report summaries are totalled; a Group or Page summary falls through to the
            // current row's own value here, whereas DevExpress totals it over the group or page.
            if (label != null && label.Summary != null && label.Summary.Running == SummaryRunning.Report)
            {
                decimal sum = 0m;
                foreach (var r in rows)
                {
                    object v = r[FindColumn(r.Table, binding.DataMember)];
                    if (v != null && v != DBNull.Value) sum += Convert.ToDecimal(v, culture);
                }
                string summaryFormat = label.Summary.FormatString;
                return Format(string.IsNullOrEmpty(summaryFormat) ? binding.FormatString : summaryFormat, sum);
            }

            if (row == null) return string.Empty;
            return Format(binding.FormatString, row[FindColumn(row.Table, binding.DataMember)]);
        }

        private static string Format(string formatString, object value)
        {
            var culture = CultureInfo.CurrentCulture;
            if (value == null || value == DBNull.Value) return string.Empty;
            if (string.IsNullOrEmpty(formatString)) return Convert.ToString(value, culture);
            return string.Format(culture, formatString, value);
        }

        /// <summary>The column named dataMember, found case-insensitively (PostgreSQL gives lower-case names).</summary>
        private static DataColumn FindColumn(DataTable table, string dataMember)
        {
            foreach (DataColumn c in table.Columns)
            {
                if (string.Equals(c.ColumnName, dataMember, StringComparison.OrdinalIgnoreCase)) return c;
            }
            throw new InvalidOperationException("The report's data has no column '" + dataMember + "' (columns: "
                + string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + ").");
        }
    }
}
