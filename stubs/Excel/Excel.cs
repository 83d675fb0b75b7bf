// Stand-in for Microsoft.Office.Interop.Excel. Excel is a host program driven through COM, and there is
// no COM (and no Excel) under Mono on Linux. This library keeps the members ValtaTra's ExportToExcel calls,
// with the same names and shapes, and keeps the cells in memory: Worksheet.SaveAs writes them to the file
// named (HTML for xlHtml, CSV for xlCSV, else SpreadsheetML 2003 XML), and Application.Visible = true,
// which in Excel shows the unsaved workbook, writes it as SpreadsheetML to Book<n>.xml in the temp folder.
// Formatting (fonts, colours, borders, alignment, widths) is accepted and kept only where a file shows it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlChart = -4109, xlDialogSheet = -4116, xlExcel4IntlMacroSheet = 4, xlExcel4MacroSheet = 3, xlWorksheet = -4167 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDot = -4118, xlLineStyleNone = -4142 }
    public enum XlBorderWeight { xlHairline = 1, xlMedium = -4138, xlThick = 4, xlThin = 2 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlFileFormat { xlCSV = 6, xlHtml = 44, xlWorkbookNormal = -4143, xlXMLSpreadsheet = 46 }

    public class _Application
    {
        static int inBookCount = 0;
        bool isVisible;
        Workbooks workbooks;

        public _Application()
        {
            workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>The first sheet of the workbook added last.</summary>
        public object ActiveSheet
        {
            get { return workbooks.Count == 0 ? null : workbooks.Last.ActiveSheet; }
        }

        /// <summary>Showing Excel shows its workbooks: here each is written to Book&lt;n&gt;.xml in the temp folder.</summary>
        public bool Visible
        {
            get { return isVisible; }
            set
            {
                isVisible = value;
                if (value)
                {
                    foreach (Workbook wb in workbooks.List)
                    {
                        if (wb.FileName == null)
                        {
                            inBookCount++;
                            wb.FileName = Path.Combine(Path.GetTempPath(), "Book" + inBookCount + ".xml");
                            ((Worksheet)wb.ActiveSheet).SaveAs(wb.FileName, XlFileFormat.xlXMLSpreadsheet);
                        }
                    }
                }
            }
        }

        public void Quit()
        {
            // Excel's Quit closes the application; here it only empties the workbook list, so
            // ActiveSheet then gives null.
            workbooks.List.Clear();
        }
    }

    public class Application : _Application
    {
    }

    public class Workbooks
    {
        internal List<Workbook> List = new List<Workbook>();
        _Application application;

        internal Workbooks(_Application app)
        {
            application = app;
        }

        public int Count
        {
            get { return List.Count; }
        }

        internal Workbook Last
        {
            get { return List[List.Count - 1]; }
        }

        /// <summary>
        /// Template is ignored: each new workbook is blank with one sheet, where Excel builds it
        /// from the template named.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook();
            List.Add(wb);
            return wb;
        }
    }

    public class _Workbook
    {
        Worksheet sheet = new Worksheet();
        internal string FileName;

        public object ActiveSheet
        {
            get { return sheet; }
        }
    }

    public class Workbook : _Workbook
    {
    }

    public class _Worksheet
    {
        internal SortedDictionary<long, object> Values = new SortedDictionary<long, object>();
        internal int MaxRow;
        internal int MaxColumn;

        internal static long Key(int row, int column)
        {
            return (long)row * 100000 + column;
        }

        internal void SetValue(int row, int column, object value)
        {
            Values[Key(row, column)] = value;
            MaxRow = Math.Max(MaxRow, row);
            MaxColumn = Math.Max(MaxColumn, column);
        }

        internal string Text(int row, int column)
        {
            object value;
            return Values.TryGetValue(Key(row, column), out value) && value != null ? value.ToString() : "";
        }

        /// <summary>A range between two cells named like "A1" and "I1".</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            ParseAddress(Cell1.ToString(), out r1, out c1);
            ParseAddress((Cell2 ?? Cell1).ToString(), out r2, out c2);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        /// <summary>All cells; indexed [row, column] from 1.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        public Range Columns
        {
            get { return Cells; }
        }

        /// <summary>
        /// Writes the used cells, from A1 to the last row and column with a value, as the format asks.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Password, read-only, backup, codepage and the other options are ignored here, unlike
            // Excel, which applies them.
            XlFileFormat format = FileFormat is XlFileFormat ? (XlFileFormat)FileFormat : XlFileFormat.xlXMLSpreadsheet;
            StringBuilder sb = new StringBuilder();
            if (format == XlFileFormat.xlHtml)
            {
                sb.AppendLine("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
                for (int r = 1; r <= MaxRow; r++)
                {
                    sb.Append("<tr>");
                    for (int c = 1; c <= MaxColumn; c++)
                    {
                        sb.Append("<td>" + WebUtility.HtmlEncode(Text(r, c)) + "</td>");
                    }
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table></body></html>");
            }
            else if (format == XlFileFormat.xlCSV)
            {
                for (int r = 1; r <= MaxRow; r++)
                {
                    for (int c = 1; c <= MaxColumn; c++)
                    {
                        string text = Text(r, c);
                        if (text.IndexOfAny(new char[] { ',', '"', '\n', '\r' }) >= 0)
                        {
                            text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        }
                        sb.Append(c > 1 ? "," : "").Append(text);
                    }
                    sb.AppendLine();
                }
            }
            else
            {
                sb.AppendLine("<?xml version=\"1.0\"?>");
                sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                sb.AppendLine(" <Worksheet ss:Name=\"Sheet1\">");
                sb.AppendLine("  <Table>");
                for (int r = 1; r <= MaxRow; r++)
                {
                    sb.Append("   <Row ss:Index=\"" + r + "\">");
                    for (int c = 1; c <= MaxColumn; c++)
                    {
                        string text = Text(r, c);
                        if (text != "")
                        {
                            // Each cell is written as a String, where Excel writes numbers with
                            // ss:Type Number; empty cells are left out.
                            sb.Append("<Cell ss:Index=\"" + c + "\"><Data ss:Type=\"String\">" + WebUtility.HtmlEncode(text) + "</Data></Cell>");
                        }
                    }
                    sb.AppendLine("</Row>");
                }
                sb.AppendLine("  </Table>");
                sb.AppendLine(" </Worksheet>");
                sb.AppendLine("</Workbook>");
            }
            File.WriteAllText(Filename.ToString(), sb.ToString(), new UTF8Encoding(false));
        }

        internal void SaveAs(string fileName, XlFileFormat format)
        {
            object missing = System.Reflection.Missing.Value;
            SaveAs(fileName, format, missing, missing, missing, missing, missing, missing, missing, missing);
        }

        static void ParseAddress(string address, out int row, out int column)
        {
            column = 0;
            int i = 0;
            address = address.Trim().ToUpperInvariant();
            while (i < address.Length && address[i] >= 'A' && address[i] <= 'Z')
            {
                column = column * 26 + (address[i] - 'A' + 1);
                i++;
            }
            row = int.Parse(address.Substring(i));
        }
    }

    public class Worksheet : _Worksheet
    {
    }

    public class Range
    {
        _Worksheet sheet;
        int row1, column1, row2, column2;
        Font font = new Font();
        Interior interior = new Interior();

        internal Range(_Worksheet ws, int r1, int c1, int r2, int c2)
        {
            sheet = ws;
            row1 = r1;
            column1 = c1;
            row2 = r2;
            column2 = c2;
        }

        /// <summary>The cell at [row, column], counted from this range's first cell.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = row1 + Convert.ToInt32(RowIndex) - 1;
                int c = column1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// The value of the first cell. Setting it fills every cell of the range, or only the first
        /// where the range is merged.
        /// </summary>
        public object Value2
        {
            get
            {
                object value;
                // For a range of several cells this gives the first cell's value, where Excel
                // returns a two-dimensional array of all of them.
                return sheet.Values.TryGetValue(_Worksheet.Key(row1, column1), out value) ? value : null;
            }
            set
            {
                if (MergeCells is bool && (bool)MergeCells || (row1 == row2 && column1 == column2))
                {
                    sheet.SetValue(row1, column1, value);
                    return;
                }
                for (int r = row1; r <= row2; r++)
                {
                    for (int c = column1; c <= column2; c++)
                    {
                        sheet.SetValue(r, c, value);
                    }
                }
            }
        }

        public object MergeCells { get; set; }
        public object RowHeight { get; set; }
        public object NumberFormat { get; set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }

        public Font Font
        {
            get { return font; }
        }

        public Interior Interior
        {
            get { return interior; }
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            return null;
        }

        public object AutoFit()
        {
            return null;
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Underline { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
