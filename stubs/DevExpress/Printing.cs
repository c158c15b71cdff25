// Stands in for DevExpress (DevExpress.XtraPrinting, DevExpress.XtraPrintingLinks): links that lay a grid's
// caption, visible column headers and rows out on pages, and a PDF export handed on to PdfSharpCore.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace DevExpress.XtraPrinting
{
    public enum VerticalContentSplitting { Exact, Smart }

    public class PrintableComponentLink : IDisposable
    {
        public object Component { get; set; }
        /// <summary>
        /// Never read: columns are always scaled to the page width, so a wide grid is squeezed onto
        /// one page rather than split across pages as DevExpress does.
        /// </summary>
        public VerticalContentSplitting VerticalContentSplitting { get; set; }
        public void Dispose() { }
    }

    /// <summary>One grid as it is to be printed: caption, headers, and the rows' text in view order.</summary>
    internal class PrintedGrid
    {
        public string Caption;
        public string[] Headers;
        public int[] Widths;
        public List<string[]> Rows = new List<string[]>();
    }

    public class PrintingSystem
    {
        internal readonly List<PrintedGrid> Grids = new List<PrintedGrid>();
        internal bool Landscape;
        internal Margins Margins = new Margins(100, 100, 100, 100);
        internal int BreakSpace;

        public void Begin() { Grids.Clear(); }

        /// <summary>Writes the document to a PDF; margins are in hundredths of an inch, as in the links.</summary>
        public void ExportToPdf(string path)
        {
            const double RowHeight = 14;
            var font = new XFont("DejaVu Sans", 8, XFontStyle.Regular);
            var bold = new XFont("DejaVu Sans", 8, XFontStyle.Bold);
            var captionFont = new XFont("DejaVu Sans", 11, XFontStyle.Bold);
            var doc = new PdfDocument();
            PdfPage page = null;
            XGraphics gfx = null;
            double y = 0, left = Margins.Left * 0.72, top = Margins.Top * 0.72;
            Func<double> bottom = () => page.Height.Point - Margins.Bottom * 0.72;
            Action newPage = () =>
            {
                gfx?.Dispose();
                page = doc.AddPage();
                page.Size = PageSize.Letter;
                page.Orientation = Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
                gfx = XGraphics.FromPdfPage(page);
                y = top;
            };
            newPage();
            double width = page.Width.Point - left - Margins.Right * 0.72;
            foreach (PrintedGrid grid in Grids)
            {
                if (y > top) y += BreakSpace * 0.72;
                if (y + RowHeight * 3 > bottom()) newPage();
                gfx.DrawString(grid.Caption, captionFont, XBrushes.Black, new XRect(left, y, width, RowHeight + 4), XStringFormats.TopLeft);
                y += RowHeight + 6;
                double total = Math.Max(1, grid.Widths.Sum());
                double[] cols = grid.Widths.Select(w => width * w / total).ToArray();
                Action<string[], XFont> line = (cells, f) =>
                {
                    double x = left;
                    for (int i = 0; i < cells.Length; i++)
                    {
                        gfx.DrawString(Fit(gfx, cells[i], f, cols[i] - 4), f, XBrushes.Black, new XRect(x + 2, y, cols[i] - 4, RowHeight), XStringFormats.TopLeft);
                        gfx.DrawRectangle(XPens.Gray, x, y, cols[i], RowHeight);
                        x += cols[i];
                    }
                    y += RowHeight;
                };
                line(grid.Headers, bold);
                foreach (string[] row in grid.Rows)
                {
                    if (y + RowHeight > bottom())
                    {
                        newPage();
                        line(grid.Headers, bold);
                    }
                    line(row, font);
                }
            }
            gfx.Dispose();
            doc.Save(path);
        }

        private static string Fit(XGraphics gfx, string text, XFont font, double width)
        {
            while (text.Length > 0 && gfx.MeasureString(text, font).Width > width)
                text = text.Substring(0, text.Length - 1);
            return text;
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    public class CompositeLink : IDisposable
    {
        public CompositeLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; }
        public bool Landscape { get; set; }
        public Margins Margins { get; } = new Margins(100, 100, 100, 100);
        public int BreakSpace { get; set; }
        public List<PrintableComponentLink> Links { get; } = new List<PrintableComponentLink>();

        /// <summary>Takes each linked grid's caption, visible columns and rows as the grid shows them now.</summary>
        public void CreateDocument()
        {
            PrintingSystem.Landscape = Landscape;
            PrintingSystem.Margins = Margins;
            PrintingSystem.BreakSpace = BreakSpace;
            foreach (PrintableComponentLink link in Links)
            {
                DataGridView dgv = ((GridControl)link.Component).Grid;
                var columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                var grid = new PrintedGrid
                {
                    Caption = ((GridControl)link.Component).MainView.ViewCaption,
                    Headers = columns.Select(c => c.HeaderText).ToArray(),
                    Widths = columns.Select(c => c.Width).ToArray()
                };
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    var data = (DataRowView)row.DataBoundItem;
                    // Each cell prints as text, so a check box column shows True or False rather
                    // than the check mark DevExpress prints.
                    grid.Rows.Add(columns.Select(c => Convert.ToString(data[c.DataPropertyName])).ToArray());
                }
                PrintingSystem.Grids.Add(grid);
            }
        }

        public void Dispose() { }
    }
}
