using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    /// <summary>
    /// A list view that prints itself to the default printer: its title, its column headers and
    /// its rows in their shown order, as a table over as many pages as they need. With FitToPage
    /// the table is scaled down to the width of the page.
    /// </summary>
    public class PrintableListView : ListView
    {
        public bool FitToPage { get; set; }

        public string Title { get; set; }

        public void Print()
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = string.IsNullOrEmpty(Title) ? Name : Title;
                int next = 0;
                document.PrintPage += (sender, e) => next = PrintPage(e, next);
                try
                {
                    document.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    DebugTrace.LogError("PrintableListView", ex.Message);
                }
            }
        }

        /// <summary>
        /// Prints the rows from the given one on that fit the page; returns the next row to print.
        /// The page is drawn in points, the columns as wide in points as on the screen in pixels.
        /// </summary>
        private int PrintPage(PrintPageEventArgs e, int row)
        {
            e.Graphics.PageUnit = GraphicsUnit.Point;
            RectangleF page = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f,
                e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            float width = 0;
            foreach (ColumnHeader column in Columns)
                width += column.Width;
            float scale = FitToPage && width > page.Width ? page.Width / width : 1f;
            using (Font font = new Font(Font.FontFamily, Font.Size * scale))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                float height = font.GetHeight(e.Graphics) + 4, y = page.Top;
                if (!string.IsNullOrEmpty(Title))
                {
                    e.Graphics.DrawString(Title, bold, Brushes.Black, page.Left, y);
                    y += height;
                }
                string[] cells = new string[Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Columns[i].Text;
                y = PrintRow(e.Graphics, cells, bold, page.Left, y, scale, height);
                for (; row < Items.Count && y + height <= page.Bottom; row++)
                {
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = i < Items[row].SubItems.Count ? Items[row].SubItems[i].Text : string.Empty;
                    y = PrintRow(e.Graphics, cells, font, page.Left, y, scale, height);
                }
            }
            e.HasMorePages = row < Items.Count;
            return row;
        }

        private float PrintRow(Graphics g, string[] cells, Font font, float x, float y, float scale, float height)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                RectangleF cell = new RectangleF(x, y, Columns[i].Width * scale, height);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(cells[i], font, Brushes.Black, RectangleF.Inflate(cell, -2, -2));
                x += cell.Width;
            }
            return y + height;
        }
    }
}
