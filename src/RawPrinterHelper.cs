using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ValtaTra
{
    /// <summary>
    /// Text printing for dot matrix printers. The layout methods write into a text file in fixed
    /// columns (they write no line ends; the caller does), with ESC/P codes for bold and italics.
    /// SendFileToPrinter sends the file's bytes to the named printer unchanged, through the Windows
    /// print spooler (winspool.drv); where that spooler is absent the call throws and the caller's
    /// catch shows its message.
    /// </summary>
    class RawPrinterHelper
    {
        static readonly string strBoldOn = "\x1b" + "E";
        static readonly string strBoldOff = "\x1b" + "F";
        static readonly string strItalicOn = "\x1b" + "4";
        static readonly string strItalicOff = "\x1b" + "5";

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Sends the bytes to the printer as one raw document. Returns false when the printer cannot
        /// be opened or the spooler refuses the document.
        /// </summary>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount)
        {
            IntPtr hPrinter;
            int dwWritten = 0;
            bool isSuccess = false;
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "Account Suit-Demo Document";
            di.pDataType = "RAW";
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        isSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return isSuccess;
        }

        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            byte[] bytes = File.ReadAllBytes(szFileName);
            IntPtr pUnmanagedBytes = Marshal.AllocCoTaskMem(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, pUnmanagedBytes, bytes.Length);
                return SendBytesToPrinter(szPrinterName, pUnmanagedBytes, bytes.Length);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pUnmanagedBytes);
            }
        }

        /// <summary>
        /// Print width of a column: its longest text or its name, and one space between columns.
        /// </summary>
        static int ColumnWidth(DataTable dtbl, DataColumn column)
        {
            int width = column.ColumnName.Length;
            foreach (DataRow dr in dtbl.Rows)
            {
                width = Math.Max(width, dr[column].ToString().Length);
            }
            return width + 1;
        }

        /// <summary>
        /// Width of the printed table, the sum of its column widths.
        /// </summary>
        public static int GetLength(DataTable dtbl)
        {
            int length = 0;
            foreach (DataColumn column in dtbl.Columns)
            {
                length += ColumnWidth(dtbl, column);
            }
            return length;
        }

        static string Centre(string text, int length)
        {
            int pad = Math.Max(0, (length - text.Length) / 2);
            return new string(' ', pad) + text;
        }

        /// <summary>Bold, centred line (company name).</summary>
        public static void Headder(StreamWriter sw, string text, int length)
        {
            sw.Write(strBoldOn + Centre(text, length) + strBoldOff);
        }

        /// <summary>Centred line (address, phone, titles).</summary>
        public static void Headder1(StreamWriter sw, string text, int length)
        {
            sw.Write(Centre(text, length));
        }

        public static void CentreText(StreamWriter sw, string text, int length)
        {
            sw.Write(Centre(text, length));
        }

        /// <summary>Centred line in italics.</summary>
        public static void Italics(StreamWriter sw, string text, int length)
        {
            sw.Write(strItalicOn + Centre(text, length) + strItalicOff);
        }

        /// <summary>Text at the left of a field of the given width.</summary>
        public static void LeftText(StreamWriter sw, string text, int length)
        {
            sw.Write(text.Length >= length ? text : text.PadRight(length));
        }

        /// <summary>Text at the right of a field of the given width.</summary>
        public static void RightText(StreamWriter sw, string text, int length)
        {
            sw.Write(text.Length >= length ? text : text.PadLeft(length));
        }

        /// <summary>A rule of the given character across the given width.</summary>
        public static void WriteLine(StreamWriter sw, string character, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(character);
            }
            sw.Write(sb.ToString());
        }

        /// <summary>The column names, each in its column's width.</summary>
        public static void WriteColumnHedr(StreamWriter sw, DataTable dtbl)
        {
            foreach (DataColumn column in dtbl.Columns)
            {
                sw.Write(column.ColumnName.PadRight(ColumnWidth(dtbl, column)));
            }
        }

        /// <summary>
        /// The rows, one line each, every value in its column's width (numbers to the right). Each
        /// line starts with strLineStart and ends with strLineEnd.
        /// </summary>
        public static void WriteTableData(StreamWriter sw, DataTable dtbl, string strLineStart, string strLineEnd)
        {
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                sw.Write(strLineStart);
                foreach (DataColumn column in dtbl.Columns)
                {
                    int width = ColumnWidth(dtbl, column);
                    string value = dtbl.Rows[i][column].ToString();
                    bool isNumber = column.DataType == typeof(decimal) || column.DataType == typeof(double) || column.DataType == typeof(int) || column.DataType == typeof(float) || column.DataType == typeof(long);
                    sw.Write(isNumber ? value.PadLeft(width - 1) + " " : value.PadRight(width));
                }
                sw.Write(strLineEnd);
                if (i < dtbl.Rows.Count - 1)
                {
                    sw.WriteLine();
                }
            }
        }
    }
}
