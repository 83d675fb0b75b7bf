/*
 * Builds an Excel worksheet from a DataGridView, headed by the current branch's name, address and
 * phone, a report title, a date period and a print date, and then either shows it in Excel or
 * saves it as HTML and opens that file. Branch details come from BranchSP.BranchView using
 * PublicVariables._branchId, and the print date comes from PublicVariables._currentDate. Rows 1 to
 * 7 hold the heading block. Grid data starts at sheet row 8, with only visible rows and columns
 * written, so the sheet has no gaps where the grid has hidden parts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace ValtaTra
{
    /// <summary>
    /// Has no fields, so each ExportExcel call starts its own Excel instance and workbook and keeps
    /// no state between calls.
    /// </summary>
    class ExportToExcel
    {
        /// <summary>
        /// inFirstRow is both the first grid row read and the starting value of the sheet row
        /// offset, and inFirstCol is the first grid column read. Format picks "Excel" or "Html"
        /// output, and the two dates are read through ToString, so any value whose text
        /// DateTime.Parse accepts will work.
        /// </summary>
        public void ExportExcel( DataGridView dgv,string rptName,int inFirstRow, int inFirstCol, string Format,Object dtFromDate,Object dtToDate)
        {
            // Excel failing to start ends in the "Install office" message; any other failure,
            // such as a grid or branch lookup error, is shown with its own message. The cursor is
            // then reset here.
            try
            {
                // This is a 1-based Excel column. It moves only when a visible grid column is
                // written, so hidden columns leave no empty sheet columns.
                int k = 1; //horizontally cell index
                // The wait cursor stays on for the whole slow COM export and is set back to
                // default both on success and in the catch.
                Cursor.Current = Cursors.WaitCursor;
                string brName = "";
                string address = "";
                string phNo = "";
                //Outputing to excel is slow
                //Hold excel use to manage the excel file
                //_Application is the parent class of excel
                //In C# 4.0  Application will be use no need to use _Application
                Range rng = null;
                // The new Excel instance stays hidden until Format is "Excel", which is why the
                // sheet is built before anything is shown.
                _Application excel = new Microsoft.Office.Interop.Excel.Application();
                // Adding a workbook with xlWorksheet gives a single worksheet, and that sheet is
                // the ActiveSheet read on the next line.
                _Workbook wb = excel.Workbooks.Add(XlSheetType.xlWorksheet);
                _Worksheet ws = (_Worksheet)excel.ActiveSheet; 
                // BrachIn from Public Variables
                BranchInfo brInfo=new BranchInfo();
                BranchSP brSP = new BranchSP();
                brInfo=brSP.BranchView(PublicVariables._branchId);
                // Line breaks in the address become spaces so that it fits on the single merged
                // row 2.
                address =brInfo.Address.Replace("\r\n"," ");
                // An empty PhoneNo falls back to the branch's Mobile number for the "Phone No :"
                // line.
                if (brInfo.PhoneNo == "")
                {
                    phNo = brInfo.Mobile;
                }
                else
                {
                    phNo = brInfo.PhoneNo;
                }
                brName = brInfo.BranchName;
                // assigning branch details
                rng = ws.get_Range("A1", "I1");
                // Merging A1:I1 lets the centred branch name span the same nine columns as the
                // address and phone rows below it.
                rng.MergeCells = true;
                rng.Font.Size = 15;
                rng.RowHeight = 27;
                // ColorTranslator.ToWin32 turns the .NET colour into the Win32 colour integer that
                // Excel's Interior.Color takes.
                rng.Interior.Color = System.Drawing.ColorTranslator.ToWin32(Color.LightGray);
                rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rng.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;

                rng.Value2 = brName;

                rng = ws.get_Range("A2", "I2");
                rng.MergeCells = true;
                rng.Font.Size = 10;
                rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;

                rng.Value2 = address;

                rng = ws.get_Range("A3", "I3");
                rng.MergeCells = true;
                rng.Font.Size = 10;
                rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;

                rng.Value2 = "Phone No :" + phNo;
                //Title
                rng = ws.get_Range("A5", "G5");
                // The title spans only A to G because H5 and I5 hold the print date label and
                // value.
                rng.MergeCells = true;
                rng.Font.Size = 11;
 
                rng.Value2 = rptName ;
                rng.Font.Underline = true;
                rng.Font.Bold = true;
                //Report date period
                rng = ws.get_Range("A6", "G6");
                rng.MergeCells = true;
                rng.Font.Size = 11;

                // With both dates the cell reads "(dd-MMM-yyyy  To  dd-MMM-yyyy)", and with only
                // the from date it shows that one date without brackets. With no from date the row
                // stays empty, even when a to date is given.
                if (dtFromDate != null && dtToDate != null)
                {
                    rng.Value2 = "(" + DateTime.Parse(dtFromDate.ToString()).Date.ToString("dd-MMM-yyyy") +
                                 "  To  " + DateTime.Parse(dtToDate.ToString()).Date.ToString("dd-MMM-yyyy")+")";
                }
                else if (dtFromDate != null)
                {
                    rng.Value2 = DateTime.Parse(dtFromDate.ToString()).Date.ToString("dd-MMM-yyyy");
                }
                rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rng.MergeCells = true;
                rng.Font.Bold = true;

                // PrintDate

                rng = ws.get_Range("H5", "H5");
                rng.Value2 = "Date :";
                rng.Font.Bold = true;

                rng = ws.get_Range("I5", "I5");
                // The printed date is the session date kept in PublicVariables, not the system
                // clock.
                rng.Value2 = PublicVariables._currentDate.Date.ToString("dd-MMM-yyyy");
                rng.Font.Bold = true;
                //group for Balance Sheet Title
                if (rptName == "Balance Sheet")
                {
                    // The "Balance Sheet" title must match exactly. It places the LIABILITY and
                    // ASSET captions on row 7 over columns A-B and C-D.
                    rng = ws.get_Range("A7", "B7");
                    rng.MergeCells = true;
                    rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rng.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    rng.Value2 = "LIABILITY" ;
                    rng.Font.Bold = true;
                    rng = ws.get_Range("C7", "D7");
                    rng.MergeCells = true;
                    rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rng.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    rng.Value2 = "ASSET";
                    rng.Font.Bold = true;
                }
                //group for Profit and Loss Title
                if (rptName == "Profit and Loss Analysis REPORT")
                {
                    // This needs the exact title "Profit and Loss Analysis REPORT" and puts the
                    // EXPENSE and INCOME captions on row 7 in the same layout.
                    rng = ws.get_Range("A7", "B7");
                    rng.MergeCells = true;
                    rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rng.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    rng.Value2 = "EXPENSE";
                    rng.Font.Bold = true;
                    rng = ws.get_Range("C7", "D7");
                    rng.MergeCells = true;
                    rng.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rng.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    rng.Value2 = "INCOME";
                    rng.Font.Bold = true;
                }
                // Data for the grid row counted by i goes to sheet row i + 9 and headers to row i
                // + 8. With inFirstRow 0 the header lands on row 8 and the first data row on row
                // 9.
                int i = 0;
                //Verticallly cell index
                i = inFirstRow;
                //Checking DataGridView Rows
                for (int r = inFirstRow; r < dgv.Rows.Count; r++)
                {
                    // Hidden rows are skipped without advancing i, so the next visible row takes
                    // the same sheet row.
                    if (dgv.Rows[r].Visible == true)
                    {
                        //Check DataGridView Columns
                        for (int c = inFirstCol; c < dgv.Columns.Count; c++)
                        {

                            //Assigning Column Header
                            if (r == 0)
                            {
                                // Checking Visibility
                                if (dgv.Columns[c].Visible == true)
                                {
                                    // Headers are written only while r is 0, so they appear only
                                    // when inFirstRow is 0. They share k with the data cell below,
                                    // so each header sits above its column.
                                    rng = (Range)ws.Cells[i + 8, k];   
                                    rng.Font.Bold = true;
                                    rng.Interior.Color = System.Drawing.ColorTranslator.ToWin32(Color.LightGray);
                                    rng.Value2 = dgv.Columns[c].HeaderText;
                                }

                            }
                            //Assigning DataGridView Rows Values          
                            rng = (Range)ws.Cells[i + 9, k];
                            //Checking Old and New Balance Font Bold
                            if (dgv[c, r].Style.Font != null)
                            {
                                // A bold font set on the grid cell's own style carries over to the
                                // sheet cell.
                                if (dgv[c, r].Style.Font.Bold)
                                {
                                    rng.Font.Bold = true;
                                }
                            }
                            //Group Row color
                            if (dgv.Rows[r].DefaultCellStyle.BackColor == System.Drawing.Color.LightSkyBlue)
                            {
                                // Grid rows painted LightSkyBlue are shown as group rows: bold on
                                // a light grey fill.
                                rng.Font.Bold = true;
                                rng.Interior.Color = System.Drawing.ColorTranslator.ToWin32(Color.LightGray);
                            }
                            //Checking Cloumn Visibility
                            if (dgv.Columns[c].Visible == true)
                            {
                                // Only cells of visible columns get the hairline border.
                                rng.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlHairline, XlColorIndex.xlColorIndexAutomatic,1);
                                if (dgv[c, r].Value != null)
                                {
                                    // A numeric value is rounded to two decimals, for example
                                    // "3.14159" becomes "3.14". Text that is not a number is kept
                                    // as it is, and the cell's NumberFormat ends up "General".
                                    string strValue = dgv[c, r].Value.ToString();
                                    try
                                    {

                                        decimal.Parse(strValue);
                                        decimal d1 = Math.Round(decimal.Parse(strValue),2);
                                        strValue=d1.ToString();

                                }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            DateTime.Parse(strValue);
                                            rng.NumberFormat = "dd-MMM-yyyy";
                                            rng.NumberFormat = "General";
                                        }
                                        catch (Exception)
                                        {
                                            rng.NumberFormat = "General";
                                        }
                                    }
                                    // The value is always written as a string, including numbers
                                    // after rounding.
                                    rng.Value2 = strValue;
                                }
                                // Advancing k only inside the visibility check keeps the visible
                                // columns packed from column A.
                                k++;
                            }
                        }
                        //Next row
                        k = 1;
                        // The column resets and the sheet row advances only after a visible row
                        // has been written.
                        i++;
                    }

                }
                // Columns are autofitted once after all rows are written, so widths fit the
                // longest text in each column.
                ws.Columns.AutoFit();
               
                if (Format =="Excel")
                {
                    // Showing Excel hands the live workbook to the user. Any Format other than
                    // "Excel" or "Html" neither shows nor saves it.
                    excel.Visible = true;
                }
                else if (Format =="Html")
                {
                    ws.Columns.AutoFit();
                    //Removes an earlier Report.html from the startup directory
                    FileInfo fi = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\Report.html");
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                    // The sheet is saved as HTML as Report.html in the application's startup
                    // folder, so each Html export replaces the previous one.
                    ws.SaveAs(System.Windows.Forms.Application.StartupPath + "\\Report.html",XlFileFormat.xlHtml,
                        System.Reflection.Missing.Value,System.Reflection.Missing.Value,
                         System.Reflection.Missing.Value,System.Reflection.Missing.Value,
                         System.Reflection.Missing.Value,System.Reflection.Missing.Value,
                         System.Reflection.Missing.Value,System.Reflection.Missing.Value);
                    // Excel is closed after saving, because the HTML file is now the output.
                    excel.Quit();
                    // The saved page opens in Internet Explorer, started by executable name.
                    System.Diagnostics.Process.Start("IExplore.exe",System.Windows.Forms.Application.StartupPath + "\\Report.html");

                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // The message depends only on the exception type, so a COMException at any step,
                // not just at startup, shows "Install office".
                DravitroMessage.Show(ex is System.Runtime.InteropServices.COMException ? "Install office" : ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
    }
}
