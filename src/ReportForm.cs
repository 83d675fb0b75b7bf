/*
 * Base form that report screens derive from; it sets up the heading, period, branch and currency,
 * and leaves the grid to each report's FillGrid override. On load, the report's own filters are
 * filled first. The date pickers are then limited to the period in PublicVariables, and objCommon
 * fills the company labels and the branch combo. A branch change refills the currency combo and
 * the grid, and filter changes or leaving a filter combo refill the grid too. Enter moves focus
 * from-date, to-date, grid, export combo, Go; Space opens a combo; Escape closes. Output goes by
 * strFormat to a print preview through DataGridViewPrinter or to an Excel or Html export.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// What the report forms share: the company heading, the date, branch and currency filters, the grid with
    /// its total, the print/export row, their keys and events. Each report fills the grid in FillGrid, adds its
    /// own filters in its designer and shows its errors under its own code (strErrorCode, e.g. "RAG" gives "RAG1:").
    /// </summary>
    partial class ReportForm : CallerForm
    {
        /// <summary>
        /// Shared helper that fills the heading labels, the branch combo and the branch's
        /// currencies.
        /// </summary>
        protected ReportCommonFunctions objCommon = new ReportCommonFunctions();
        protected ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Built only in SetupThePrinting and read in printDoc_PrintPage, so a page can be printed
        /// only after setup succeeded.
        /// </summary>
        DataGridViewPrinter MyDataGridViewPrinter;
        frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Compared with "Print", "Export to Excel" and "Export to Html"; with any other value,
        /// including the initial empty string, ExportOrPrint does nothing.
        /// </summary>
        string strFormat = "";
        /// <summary>
        /// Set true once the form starts closing; it is never reset to false.
        /// </summary>
        protected bool isformClose = false;
        /// <summary>The report's error code, put before the number of each error it shows.</summary>
        protected string strErrorCode = "";
        /// <summary>Whether the printed page carries the heading in capitals.</summary>
        protected bool isPrintHeadingUpper = false;

        public ReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler passes its own number: 1 dates, 4 export or print, 5 load, 8 close, 10
        /// combo leave, 15 currency, 19 and 20 background worker; with code "RAG" and number 15 the
        /// text starts "RAG15:".
        /// </summary>
        protected void ShowError(int inNumber, Exception ex)
        {
            DravitroMessage.Show(strErrorCode + inNumber + ":" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        /// <summary>
        /// The range is set before the values because a DateTimePicker throws when Value falls
        /// outside MinDate..MaxDate; any exception stops the remaining steps and is shown as error
        /// 1.
        /// </summary>
        public virtual void InitialDateSettings()
        {
            try
            {
                dtpFrom.MinDate = PublicVariables._fromDate;
                dtpFrom.MaxDate = PublicVariables._toDate;
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;
                dtpFrom.Value = PublicVariables._fromDate;
                dtpTo.Value = PublicVariables._toDate;
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {
                ShowError(1, ex);
            }
        }

        public void FillCurrency()
        {
            try
            {
                // While a bound combo is still binding, SelectedValue can be the DataRowView
                // itself, whose text is its type name; the currency fill is skipped then rather
                // than run with that name as a branch id.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ShowError(15, ex);
            }
        }

        /// <summary>
        /// Fills the combos that follow the branch; the report's own filters come in its override.
        /// </summary>
        public virtual void FillFilters()
        {
            // An override that does not call the base leaves the currency combo unfilled when the
            // branch changes.
            FillCurrency();
        }

        /// <summary>
        /// Fills the report's own filters on loading, before the dates and the branch are set.
        /// </summary>
        protected virtual void LoadFilters()
        {
        }

        /// <summary>
        /// Empty here; filter changes, leaving a filter combo and branch changes all call it, so
        /// each report puts its query and grid binding in its override.
        /// </summary>
        public virtual void FillGrid()
        {
        }

        /// <summary>
        /// Sums a column of the report table; an empty table gives 0.
        /// </summary>
        protected decimal ColumnSum(DataTable dtbl, string strColumn)
        {
            decimal decSum = 0;
            // A missing column yields 0 without error; a cell that does not parse (DBNull, empty
            // text) adds 0, since TryParse sets the value to 0 on failure. Rows "10.5", "" and "2"
            // give 12.5.
            if (dtbl.Columns.Contains(strColumn))
            {
                foreach (DataRow dr in dtbl.Rows)
                {
                    decimal decValue = 0;
                    decimal.TryParse(dr[strColumn].ToString(), out decValue);
                    decSum = decSum + decValue;
                }
            }
            return decSum;
        }

        /// <summary>
        /// The value of a filter combo; nothing selected (or a combo still binding) means "All".
        /// </summary>
        protected string ComboValue(ComboBox cmb)
        {
            // An empty value counts as "All" too, as does the binding-time DataRowView text.
            if (cmb.SelectedValue == null || cmb.SelectedValue.ToString() == "System.Data.DataRowView" || cmb.SelectedValue.ToString() == "")
            {
                return "All";
            }
            return cmb.SelectedValue.ToString();
        }

        public void DropDownCombo(KeyEventArgs e)
        {
            // F4 is sent to whichever control has focus, which opens the list of a focused combo;
            // any key other than Space is ignored.
            if (e.KeyCode == Keys.Space)
            {
                SendKeys.Send("{F4}");
            }
        }

        #region keydown
        protected void dtpFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dtpTo.Focus();
            }
        }

        protected void dtpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvReport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace on the to-date steps back to the from-date.
                dtpFrom.Focus();
            }
        }

        protected void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            DropDownCombo(e);
        }

        private void dgvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
                // Marking the key handled keeps the grid from also acting on Enter, such as moving
                // to the next row.
                e.Handled = true;
            }
        }

        private void cmbExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter on the export combo moves on to the Go button.
                btnGo.Focus();
            }
        }
        #endregion

        #region Events
        private void ReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The report's filters are filled before InitialDateSettings sets up the branch
                // combo, so a branch change raised there finds them in place for FillFilters and
                // FillGrid.
                LoadFilters();
                InitialDateSettings();
                // Throws if the export combo has no items; that exception is shown as error 5.
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ShowError(5, ex);
            }
        }

        private void ReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }

        /// <summary>
        /// Every filter refreshes the grid when it changes.
        /// </summary>
        protected void filter_Changed(object sender, EventArgs e)
        {
            FillGrid();
        }

        protected void cmbFilter_Leave(object sender, EventArgs e)
        {
            try
            {
                // The cast requires the handler to be wired only to ComboBoxes; any other sender
                // throws and is shown as error 10.
                ComboBox cmb = (ComboBox)sender;
                objComboValidation.CheckCollection(cmb);
                FillGrid();
            }
            catch (Exception ex)
            {
                ShowError(10, ex);
            }
        }

        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            // The branch's filters are refilled before the grid, so FillGrid reads the new
            // currency list.
            FillFilters();
            FillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ShowError(8, ex);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
        #endregion

        /// <summary>
        /// The period an export names: the report's dates.
        /// </summary>
        protected virtual DateTime ExportFrom
        {
            // Parses the picker text in the current culture; text that does not parse throws and
            // is shown by ExportOrPrint as error 4. An override can name a different period.
            get { return DateTime.Parse(dtpFrom.Text); }
        }

        protected virtual DateTime ExportTo
        {
            get { return DateTime.Parse(dtpTo.Text); }
        }

        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    // Cancelling the print dialog ends here without a preview or message.
                    if (SetupThePrinting())
                    {
                        PrintPreviewDialog oDlg = new PrintPreviewDialog();
                        oDlg.Document = printDoc;
                        oDlg.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    // Both exports make the same call and differ only in the "Excel" or "Html"
                    // argument; the two zeros are passed as they stand.
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Excel", ExportFrom, ExportTo);
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Html", ExportFrom, ExportTo);
                }
            }
            catch (Exception ex)
            {
                ShowError(4, ex);
            }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool bContinue = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            // DrawDataGridView returns true while rows remain; HasMorePages then makes the
            // PrintDocument raise PrintPage again for the next page.
            if (bContinue) e.HasMorePages = true;
        }

        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Errors inside ExportOrPrint are caught there as error 4; this catch covers
                // anything else thrown on the way.
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                ShowError(19, ex);
            }
        }

        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress form is closed only if it exists and is showing.
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible) frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                ShowError(20, ex);
            }
        }

        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;
            // Returns false on cancel, leaving printDoc and MyDataGridViewPrinter as they were.
            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;
            printDoc.DocumentName = lblHeading.Text;
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are set after the page settings are copied, since that assignment replaces
            // them; 40 is in hundredths of an inch, so each margin is 0.4 inch.
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            // The title is the heading, in capitals when isPrintHeadingUpper is set, with the
            // company name, address and phone from the labels under it in Arial 18 bold.
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, isPrintHeadingUpper ? lblHeading.Text.ToUpper() : lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }
    }
}
