/*
 * Prints a DataGridView as a bordered table, one page per DrawDataGridView call. All three public
 * overloads feed Draw. Draw picks the visible text columns in display order and shrinks them to
 * fit the page width. It then draws the header on every page, followed by as many rows as fit. The
 * rowIndex and pageNo fields carry the position from one call to the next. When no printable row
 * is left, both go back to zero, so the same instance can print a preview and then the real print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrateFen.BLL
{
    /// <summary>
    /// Prints a grid's visible text columns as a table, one page per DrawDataGridView call, with
    /// the title (and the date range, when given) on the first page. It starts again from the
    /// first row once the last page is drawn, so a preview and the print that follows both get
    /// every row.
    /// </summary>
    public class DataGridViewPrinter
    {
        /// <summary>
        /// Blank border, in Graphics page units, kept on all four sides of the visible clip bounds.
        /// </summary>
        const int Margin = 50;

        DataGridView grid;
        string title, fromDate, toDate;
        /// <summary>
        /// Index of the next grid row to print. It persists between calls, so each page continues
        /// where the previous one stopped.
        /// </summary>
        int rowIndex;
        int pageNo;

        public DataGridViewPrinter(DataGridView grid, string title, string fromDate, string toDate)
        {
            this.grid = grid;
            // Nulls become empty strings, so Draw can test the dates just by comparing them with
            // "".
            this.title = title ?? "";
            this.fromDate = fromDate ?? "";
            this.toDate = toDate ?? "";
        }

        /// <summary>Draws the next page; true when rows are left for another page.</summary>
        public bool DrawDataGridView(Graphics g)
        {
            return Draw(g, null, 0, Color.LightGray);
        }

        /// <summary>As DrawDataGridView(g), with the text of one column cut to maxChars characters.</summary>
        public bool DrawDataGridView(Graphics g, string shortColumn, int maxChars)
        {
            return Draw(g, shortColumn, maxChars, Color.LightGray);
        }

        /// <summary>As DrawDataGridView(g), with the given background for the header row.</summary>
        public bool DrawDataGridView(Graphics g, Color headerBackColor)
        {
            return Draw(g, null, 0, headerBackColor);
        }

        bool Draw(Graphics g, string shortColumn, int maxChars, Color headerBackColor)
        {
            RectangleF page = g.VisibleClipBounds;
            float left = page.Left + Margin, right = page.Right - Margin, top = page.Top + Margin, bottom = page.Bottom - Margin;
            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            // Counted before drawing, so the first call prints page 1, which is the only page that
            // gets the title.
            pageNo++;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in grid.Columns)
            {
                // Check box, button and image columns are left out, because only formatted text is
                // drawn.
                if (col.Visible && !(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewButtonColumn) && !(col is DataGridViewImageColumn))
                    columns.Add(col);
            }
            // Grid.Columns is in Index order; sorting by DisplayIndex prints the columns in the
            // order the user sees them.
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            float totalWidth = 0;
            foreach (DataGridViewColumn col in columns)
                totalWidth += col.Width;
            // Only shrinks, never widens. For example, columns totalling 1000 on a 700-wide
            // printable area get a scale of 0.7, so a 200-wide column prints 140 wide.
            float scale = totalWidth > right - left ? (right - left) / totalWidth : 1;
            float rowHeight = font.GetHeight(g) + 6;

            using (Font titleFont = new Font(font.FontFamily, 12, FontStyle.Bold))
            using (Font headerFont = new Font(font, FontStyle.Bold))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            using (SolidBrush headerBrush = new SolidBrush(headerBackColor))
            {
                float y = top;
                if (pageNo == 1)
                {
                    g.DrawString(title, titleFont, Brushes.Black, new RectangleF(left, y, right - left, titleFont.GetHeight(g) + 4), centre);
                    y += titleFont.GetHeight(g) + 8;
                    if (fromDate != "" || toDate != "")
                    {
                        g.DrawString("From : " + fromDate + "    To : " + toDate, font, Brushes.Black, new RectangleF(left, y, right - left, rowHeight), centre);
                        y += rowHeight + 4;
                    }
                }

                float x = left;
                foreach (DataGridViewColumn col in columns)
                {
                    RectangleF cell = new RectangleF(x, y, col.Width * scale, rowHeight);
                    g.FillRectangle(headerBrush, cell);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    DrawText(g, col.HeaderText, headerFont, cell, StringAlignment.Center);
                    x += cell.Width;
                }
                y += rowHeight;

                // Keeps one row's height free above the bottom margin for the page number.
                float lastRowBottom = bottom - rowHeight;
                int drawn = 0;
                // The drawn == 0 condition lets a page take at least one row even when that row
                // does not fit, so every call moves rowIndex forward.
                while (rowIndex < grid.Rows.Count && (y + rowHeight <= lastRowBottom || drawn == 0))
                {
                    DataGridViewRow row = grid.Rows[rowIndex++];
                    // rowIndex has already moved past this row, so the new-row placeholder and
                    // hidden rows are skipped without being counted in drawn.
                    if (row.IsNewRow || !row.Visible) continue;
                    x = left;
                    foreach (DataGridViewColumn col in columns)
                    {
                        RectangleF cell = new RectangleF(x, y, col.Width * scale, rowHeight);
                        // Cells are looked up by the column's Index, not by its printed position.
                        string text = Convert.ToString(row.Cells[col.Index].FormattedValue);
                        if (shortColumn != null && col.Name == shortColumn && text.Length > maxChars)
                            text = text.Substring(0, maxChars);
                        g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                        DrawText(g, text, font, cell, Alignment(col.DefaultCellStyle.Alignment));
                        x += cell.Width;
                    }
                    y += rowHeight;
                    drawn++;
                }

                g.DrawString("Page " + pageNo, font, Brushes.Black, new RectangleF(left, bottom - rowHeight, right - left, rowHeight), centre);
            }

            // Moves rowIndex to the next printable row. If one exists, Draw returns true and
            // leaves rowIndex there for the next page.
            for (; rowIndex < grid.Rows.Count; rowIndex++)
            {
                if (!grid.Rows[rowIndex].IsNewRow && grid.Rows[rowIndex].Visible)
                    return true;
            }
            // Reset here so the next call starts a new run at row 0 and page 1.
            rowIndex = 0;
            pageNo = 0;
            return false;
        }

        static void DrawText(Graphics g, string text, Font font, RectangleF cell, StringAlignment alignment)
        {
            // Text does not wrap, is centred vertically and ends in an ellipsis when too long. The
            // cell is inset by 2 units on the left and right so the text clears the borders.
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                g.DrawString(text, font, Brushes.Black, RectangleF.Inflate(cell, -2, 0), format);
            }
        }

        static StringAlignment Alignment(DataGridViewContentAlignment alignment)
        {
            // Works on the enum name. TopRight, MiddleRight and BottomRight map to Far, and
            // TopCenter, MiddleCenter and BottomCenter map to Center. Anything else, NotSet
            // included, maps to Near.
            string name = alignment.ToString();
            if (name.Contains("Right")) return StringAlignment.Far;
            if (name.Contains("Center")) return StringAlignment.Center;
            return StringAlignment.Near;
        }
    }
}
