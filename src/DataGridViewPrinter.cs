/*
 * Draws the grid onto printed pages, one page for each DrawDataGridView call on the same instance.
 * Between calls the instance keeps the index of the next row to print and the number of pages
 * drawn, so every page of one print job has to go through one printer object. Each call measures
 * the page from the document's default settings, lays the visible columns out in display order at
 * a single common scale, and adds rows downward until the next row would reach the footer band or
 * the bottom margin. The true/false result fits PrintPageEventArgs.HasMorePages, and after the
 * last page both counters are back at zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Prints a grid page by page from a PrintDocument's PrintPage event. The first page starts with
    /// the title and the company's name, address and phone; every page has the column headers and as
    /// many rows as fit, and, with page numbers on, "Page n" at the foot. Only visible columns and
    /// rows are printed; columns are scaled to the page width when they are wider. DrawDataGridView
    /// returns true while rows remain for another page.
    /// </summary>
    class DataGridViewPrinter
    {
        DataGridView dgvPrint;
        PrintDocument printDocument;
        bool isCenterOnPage;
        bool isWithTitle;
        string strTitle;
        string strCompanyName;
        string strAddress;
        string strPhone;
        Font titleFont;
        Color titleColor;
        bool isWithPaging;

        /// <summary>
        /// Row index where the next page resumes; it survives between calls, so a row that did not
        /// fit is printed first on the following page.
        /// </summary>
        int inCurrentRow;
        int inPageNumber;

        public DataGridViewPrinter(DataGridView dgv, PrintDocument printDoc, bool centerOnPage, bool withTitle, string title, string companyName, string address, string phone, Font fontTitle, Color colorTitle, bool withPaging)
        {
            dgvPrint = dgv;
            printDocument = printDoc;
            isCenterOnPage = centerOnPage;
            isWithTitle = withTitle;
            strTitle = title;
            strCompanyName = companyName;
            strAddress = address;
            strPhone = phone;
            titleFont = fontTitle;
            titleColor = colorTitle;
            isWithPaging = withPaging;
            inCurrentRow = 0;
            inPageNumber = 0;
        }

        public bool DrawDataGridView(Graphics g)
        {
            // Bounds is the whole sheet, so the margins are subtracted to get the printable width,
            // and bottom is the y coordinate of the bottom margin.
            Rectangle bounds = printDocument.DefaultPageSettings.Bounds;
            Margins margins = printDocument.DefaultPageSettings.Margins;
            float left = margins.Left;
            float top = margins.Top;
            float pageWidth = bounds.Width - margins.Left - margins.Right;
            float bottom = bounds.Height - margins.Bottom;
            // Incremented before anything is drawn, so the first call draws page 1 and prints the
            // title block.
            inPageNumber++;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            float gridWidth = 0;
            foreach (DataGridViewColumn column in dgvPrint.Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                    gridWidth += column.Width;
                }
            }
            // The Columns collection is in creation order; sorting by DisplayIndex prints the
            // columns in the order the user sees them.
            columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            // Columns shrink only when they are too wide: a grid 1000 wide on a 750 page gets
            // scale 0.75, while a narrower grid keeps scale 1.
            float scale = gridWidth > pageWidth && gridWidth > 0 ? pageWidth / gridWidth : 1f;
            // Centring uses the scaled width, for example a 600-wide grid on a 750 page moves left
            // by (750 − 600) / 2 = 75.
            if (isCenterOnPage && gridWidth * scale < pageWidth)
            {
                left += (pageWidth - gridWidth * scale) / 2;
            }

            Font font = dgvPrint.DefaultCellStyle.Font ?? dgvPrint.Font;
            Font headerFont = dgvPrint.ColumnHeadersDefaultCellStyle.Font ?? font;
            // One format for every cell, with no wrapping, an ellipsis on overflow and vertical
            // centring, so each row stays a single line high.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.LineAlignment = StringAlignment.Center;

            if (isWithTitle && inPageNumber == 1)
            {
                StringFormat centre = new StringFormat();
                centre.Alignment = StringAlignment.Center;
                RectangleF titleArea = new RectangleF(margins.Left, top, pageWidth, 0);
                foreach (string line in new string[] { strCompanyName, strAddress, strPhone })
                {
                    // Blank or null company lines are skipped and take no height, so the remaining
                    // lines close up under each other.
                    if (line != null && line.Trim() != "")
                    {
                        float height = g.MeasureString(line, font).Height;
                        g.DrawString(line, font, Brushes.Black, new RectangleF(titleArea.X, top, titleArea.Width, height), centre);
                        top += height;
                    }
                }
                using (SolidBrush titleBrush = new SolidBrush(titleColor))
                {
                    float height = g.MeasureString(strTitle, titleFont).Height;
                    g.DrawString(strTitle, titleFont, titleBrush, new RectangleF(titleArea.X, top, titleArea.Width, height), centre);
                    top += height + 10;
                }
            }

            // Column headers
            float headerHeight = g.MeasureString("Ag", headerFont).Height + 6;
            float x = left;
            foreach (DataGridViewColumn column in columns)
            {
                RectangleF cell = new RectangleF(x, top, column.Width * scale, headerHeight);
                g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(column.HeaderText, headerFont, Brushes.Black, cell, format);
                x += cell.Width;
            }
            top += headerHeight;

            // Space for the page number is kept free at the foot only when paging is on; otherwise
            // rows may run down to the bottom margin.
            float footHeight = isWithPaging ? g.MeasureString("Page", font).Height + 4 : 0;
            while (inCurrentRow < dgvPrint.Rows.Count)
            {
                DataGridViewRow row = dgvPrint.Rows[inCurrentRow];
                // The grid's blank new-row and hidden rows are passed over, and the counter still
                // advances past them.
                if (!row.Visible || row.IsNewRow)
                {
                    inCurrentRow++;
                    continue;
                }
                float rowHeight = Math.Max(row.Height, g.MeasureString("Ag", font).Height + 4);
                // The loop stops without advancing inCurrentRow, so the row that did not fit
                // starts the next page.
                if (top + rowHeight > bottom - footHeight)
                {
                    break;
                }
                x = left;
                foreach (DataGridViewColumn column in columns)
                {
                    RectangleF cell = new RectangleF(x, top, column.Width * scale, rowHeight);
                    // The cell is looked up by column.Index, its position in the Columns
                    // collection, and not by the display order used for layout.
                    DataGridViewCell gridCell = row.Cells[column.Index];
                    // Each cell gets its own copy, so setting the alignment here does not carry
                    // over to the other cells; any left alignment stays at the default Near.
                    StringFormat cellFormat = (StringFormat)format.Clone();
                    DataGridViewContentAlignment alignment = gridCell.InheritedStyle.Alignment;
                    if (alignment == DataGridViewContentAlignment.MiddleRight || alignment == DataGridViewContentAlignment.TopRight || alignment == DataGridViewContentAlignment.BottomRight)
                    {
                        cellFormat.Alignment = StringAlignment.Far;
                    }
                    else if (alignment == DataGridViewContentAlignment.MiddleCenter || alignment == DataGridViewContentAlignment.TopCenter || alignment == DataGridViewContentAlignment.BottomCenter)
                    {
                        cellFormat.Alignment = StringAlignment.Center;
                    }
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    // FormattedValue prints the text the grid shows, including its formatting,
                    // rather than the raw stored value.
                    g.DrawString(Convert.ToString(gridCell.FormattedValue), font, Brushes.Black, cell, cellFormat);
                    x += cell.Width;
                }
                top += rowHeight;
                inCurrentRow++;
            }

            if (isWithPaging)
            {
                StringFormat centre = new StringFormat();
                centre.Alignment = StringAlignment.Center;
                g.DrawString("Page " + inPageNumber, font, Brushes.Black, new RectangleF(margins.Left, bottom - footHeight, pageWidth, footHeight), centre);
            }

            // Rows remain, so true asks for another page and the counters are kept for the next
            // call.
            if (inCurrentRow < dgvPrint.Rows.Count)
            {
                return true;
            }
            // All rows printed: the next print of the same document starts again from the top.
            inCurrentRow = 0;
            inPageNumber = 0;
            return false;
        }
    }
}
