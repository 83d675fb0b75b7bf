/*
 * Builds a sales-return report form. The branch combo refills the cash/party, currency and
 * salesman combos, and every filter change reruns FillGrid. FillGrid queries SalesReturnMasterSP
 * for the date range and chosen filters, binds the result to the grid and totals its Amount
 * column. It queries only while the form is not closing and only once cash/party, branch and
 * currency hold real selected values. Enter and Backspace move focus through a fixed chain of
 * filters, double-clicking a row opens that return in frmSalesReturn, and ExportOrPrint either
 * previews a print of the grid or exports it as chosen by strFormat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    internal class rptSalesReturn : Form
    {
        #region Public Variables
        /// <summary>
        /// Fills the cash/party and salesman combos for the branch selected in cmbBranch.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Runs the report query whose DataTable FillGrid binds to dgvReport.
        /// </summary>
        SalesReturnMasterSP SPSalesReturnMaster = new SalesReturnMasterSP();
        /// <summary>
        /// CheckCollection runs when focus leaves the cash/party, invoice and salesman combos,
        /// before any fallback value or grid reload.
        /// </summary>
        ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// One shared helper instance that fills the header labels and branch combo at start-up and
        /// fills the currency list for each branch.
        /// </summary>
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        /// <summary>
        /// Set to true by the FormClosing handler. FillGrid checks it, so value-change events
        /// raised after closing has begun do not rerun the query.
        /// </summary>
        bool isformClose = false;
        /// <summary>
        /// Closed by bwrk1_RunWorkerCompleted if it is still visible.
        /// </summary>
        frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Rebuilt by SetupThePrinting each time the user confirms the print dialog, then read page
        /// by page in printDoc_PrintPage. Printing therefore has to go through SetupThePrinting
        /// first.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// Chooses the branch taken in ExportOrPrint by exact text match against "Print", "Export
        /// to Excel" and "Export to Html", the item texts of cmbExport. Any other value, including
        /// the initial empty string, makes ExportOrPrint do nothing.
        /// </summary>
        string strFormat = "";
        #endregion

        #region Designer Variables
        /// <summary>
        /// Disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private PictureBox btnClose;
        private dgv.DataGridViewEnter dgvReport;
        private Panel panel7;
        private Button btnSearch;
        private ComboBox cmbBranch;
        private Label lblBranch;
        private Button btnGo;
        private ComboBox cmbExport;
        private Label lblPhone;
        private Label lblAdress;
        private Label lblName;
        private Label label5;
        private Label label1;
        private DateTimePicker dtpTo;
        private Label label4;
        private DateTimePicker dtpFrom;
        private Label label6;
        private CheckBox cbxOptional;
        private Label lblSum;
        private Label lblTotal;
        private Label label14;
        private ComboBox cmbInvoiceNo;
        private ComboBox cmbCashOrParty;
        private ComboBox cmbCurrency;
        private Label label2;
        private PrintDocument printDoc;
        private BackgroundWorker bwrk1;
        private Label label3;
        /// <summary>
        /// Holds the salesman filter. Its SelectedValueChanged is wired to
        /// cmbSalesMan_SelectedValueChanged_1.
        /// </summary>
        private MultiColumnComboBox cmbSalesMan;
        #endregion

        #region Contructor
        /// <summary>
        /// Sales Return Report
        /// </summary>
        public rptSalesReturn()
        {
            // Creates every control and wires all event handlers, so it must run before any other
            // member touches a control.
            InitializeComponent();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Set the Initial Date Setttings
        /// </summary>
        public void InitialDateSettings()
        {
            try
            {
                // The MinDate/MaxDate window is set before the values. DateTimePicker throws
                // ArgumentOutOfRangeException when Value falls outside that window.
                dtpFrom.MinDate = PublicVariables._fromDate;
                dtpFrom.MaxDate = PublicVariables._toDate;
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;

                // Each assignment raises ValueChanged, which calls FillGrid. FillGrid returns
                // without querying unless branch, cash/party and currency already hold selected
                // values.
                dtpFrom.Value = PublicVariables._fromDate;
                dtpTo.Value = PublicVariables._toDate;

                // Passes the header labels, the branch combo and its label to the shared report
                // helper. Any selection it makes on cmbBranch raises
                // cmbBranch_SelectedValueChanged, which refills the dependent combos and then the
                // grid.
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {

                // Errors are shown in a message box instead of being rethrown. The text prefix
                // tells which method failed, and execution continues.
                DravitroMessage.Show("PRRT1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill the Invoice No
        /// </summary>
        public void FillInvoiceNo()
        {
            try
            {
                SalesMasterSP objSalesMater = new SalesMasterSP();
                // Invoices depend on both the chosen cash/party and the branch, so both must be
                // set before the list can be built.
                if (cmbCashOrParty.SelectedValue != null && cmbBranch.SelectedValue != null)
                {
                    // While a bound combo is being wired, SelectedValue can briefly be the
                    // DataRowView row object itself. Comparing its string form with
                    // "System.Data.DataRowView" skips those transient states instead of passing
                    // the type name to the query.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text != "System.Data.DataRowView")
                    {
                        // The selection is cleared before and after rebinding. Binding a new
                        // DataSource selects the first item by default, and that would silently
                        // filter the grid by the new party's first invoice instead of leaving the
                        // invoice filter empty.
                        cmbInvoiceNo.SelectedIndex = -1;
                        cmbInvoiceNo.DataSource = objSalesMater.GetSalesInvoiceNoCorrespondingtoLedgerAndBranchForRpt(cmbCashOrParty.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                        cmbInvoiceNo.DisplayMember = "invoiceNo";
                        cmbInvoiceNo.ValueMember = "salesMasterId";
                        cmbInvoiceNo.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill the Sales Man
        /// </summary>
        public void FillSalesMan()
        {
            try
            {

                if (cmbBranch.SelectedValue != null)
                {
                    if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text != "System.Data.DataRowView")
                    {
                        // Rebuilt whenever the branch changes, so the salesman list only offers
                        // entries for the selected branch.
                        objTransactionsGeneralFill.FillSalesManComboForRpt(cmbSalesMan, cmbBranch.SelectedValue.ToString());
                    }
                }

            }
            catch (Exception ex)
            {

                DravitroMessage.Show(":" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill the Cash/Party
        /// </summary>
        public void FillCashOrParty()
        {
            try
            {

                if (cmbBranch.SelectedValue != null)
                {
                    if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text != "System.Data.DataRowView")
                    {
                        // Cash/party entries are loaded per branch; changing the branch replaces
                        // the whole list.
                        objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbCashOrParty, cmbBranch.SelectedValue.ToString());
                    }
                }
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill Curr
        /// </summary>
        public void FillCurrency()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    // Currency choices are loaded per branch. A new selection here raises
                    // cmbCurrency_SelectedValueChanged and with it FillGrid.
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// FEl the Data in to Grid
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Skips all work once the FormClosing handler has set isformClose, so events
                // raised while the form closes do not hit the database.
                if (!isformClose)
                {
                    // Cash/party, branch and currency are required. Salesman and invoice are
                    // optional and are reduced to empty strings below when unset.
                    if (cmbCashOrParty.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Unbinding first drops the old columns before the new table is
                            // attached.
                            dgvReport.DataSource = null;
                            DataTable dtbl = new DataTable();
                            // Example: with no salesman chosen, SelectedValue is null and
                            // strSalesMan becomes "". A transient DataRowView value is also turned
                            // into "" on the next line, so both cases pass the same empty string
                            // to the query. Invoice is handled the same way.
                            string strSalesMan = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                            strSalesMan = strSalesMan == "System.Data.DataRowView" ? "" : strSalesMan;
                            string strInvoiceNo = cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString();
                            strInvoiceNo = strInvoiceNo == "System.Data.DataRowView" ? "" : strInvoiceNo;
                            // The dates are reparsed from the pickers' displayed text in the
                            // dd-MMM-yyyy custom format. Parsing that text yields midnight of the
                            // shown day, dropping any time part held in Value. cbxOptional is
                            // hidden in the designer, so its Checked value stays at whatever code
                            // last set, false by default.
                            dtbl = SPSalesReturnMaster.SalesReturnReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbCashOrParty.SelectedValue.ToString(), strInvoiceNo, cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString(), strSalesMan);

                            // Compute with an empty filter sums Amount over every row. The label
                            // text comes from the column type's own formatting, while the zero-row
                            // case writes the fixed "0.00".
                            if (dtbl.Rows.Count > 0)
                            {
                                lblSum.Text = dtbl.Compute("sum(Amount)", "").ToString();
                            }
                            else
                            {
                                lblSum.Text = "0.00";
                            }
                            dgvReport.DataSource = dtbl;
                            // The first two columns are hidden. Column 0 is still read on
                            // double-click as the value passed to CallFromSalesReturnReport.
                            dgvReport.Columns[0].Visible = false;
                            dgvReport.Columns[1].Visible = false;
                            if (dgvReport.Rows.Count > 0)
                            {
                                // CurrentCell is set to column 2 because columns 0 and 1 are
                                // hidden. The DataGridView rejects an invisible cell as the
                                // current cell with InvalidOperationException.
                                dgvReport.Rows[0].Selected = true;
                                dgvReport.CurrentCell = dgvReport.Rows[0].Cells[2];
                            }


                            // Money values are right-aligned. Columns["Amount"] returns null if
                            // the result has no such column, and the resulting exception reaches
                            // the catch below.
                            if (dgvReport.Columns.Count > 0)
                            {
                                //Give properties to be right aligned and for total columns
                                dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                            }

                        }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT2:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Open the Combo When Space KEy Preees
        /// </summary>
        /// <param name="e">Event</param>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // F4 is the key that opens a combo box's drop-down list. SendKeys posts it to
                    // the focused control, which is the combo whose KeyDown handler called here.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT3:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region KeyDownEvents
        /// <summary>
        /// Enter steps forward through From, To, Cash/Party, Invoice, Salesman, Export and Go, and
        /// Backspace steps back through the same chain. Changing the order means editing the paired
        /// handlers on both sides.
        /// </summary>
        private void dtpFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dtpTo.Focus();
            }
        }

        private void dtpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpFrom.Focus();
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbInvoiceNo.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpTo.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
                // After the drop-down opens, whitespace-only text is replaced by an empty string.
                // An empty string is what cmbCashOrParty_Leave tests for before falling back to
                // "All".
                if (cmbCashOrParty.Text.Trim() == "")
                {
                    cmbCashOrParty.Text = "";
                }
            }
        }

        private void btnViewDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
        }

        private void dgvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
                // Marking the key handled keeps the grid from also acting on Enter, so the key
                // only moves focus to the export choice.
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
                btnGo.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbSalesMan.Focus();
            }
        }

        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbInvoiceNo.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
                if (cmbSalesMan.Text.Trim() == "")
                {
                    cmbSalesMan.Text = "";
                }
            }
        }

        /// <summary>
        /// Also wired to cmbCurrency's KeyDown, so Space opens the drop-down on both the branch and
        /// currency lists.
        /// </summary>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void btnGo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                cmbExport.Focus();
            }
        }

        /// <summary>
        /// The cmbOrdeNo handlers are the ones wired to cmbInvoiceNo.
        /// </summary>
        private void cmbOrdeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSalesMan.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
                if (cmbInvoiceNo.Text.Trim() == "")
                {
                    cmbInvoiceNo.Text = "";
                }
            }
        }

        #endregion

        #region FormEvents
        /// <summary>
        /// Wired to this form's Load event despite its name.
        /// </summary>
        private void rptDeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                // Preselects "Print". cmbExport is a DropDownList, so after this it always holds
                // one of its three items.
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT5:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // KeyPreview is set on the form, so Escape closes it whichever control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT6:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        private void rptDeliveryNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raised before child controls are disposed, so later SelectedValueChanged events see
            // the flag and FillGrid stays idle.
            isformClose = true;
        }

        #endregion

        #region ButtonEvents

        #endregion

        #region Events

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            // FillInvoiceNo runs first so the invoice list and its cleared selection belong to the
            // new party before the query. Otherwise an invoice of the previous party would still
            // filter the grid.
            FillInvoiceNo();
            FillGrid();
        }

        private void cbxOptional_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            try
            {
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT8:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDue_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                // If validation leaves the text empty, the value "All" is selected. SelectedValue
                // picks the item whose value is "All" if the list contains one; otherwise nothing
                // is selected and FillGrid will not query.
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    cmbCashOrParty.SelectedValue = "All";
                }

            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT10:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // Shows a fixed information message and runs no export or print.
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            // The three dependent lists are rebuilt before FillGrid so the query uses values from
            // the new branch. Each fill may also raise its own SelectedValueChanged, which calls
            // FillGrid.
            FillCashOrParty();
            FillCurrency();
            FillSalesMan();
            FillGrid();
        }

        private void cmbBranch_Leave(object sender, EventArgs e)
        {
        }

        private void cmbBranch_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text is trimmed to an empty string.
            if (cmbBranch.Text.Trim() == "")
            {
                cmbBranch.Text = cmbBranch.Text.Trim();
            }
        }

        private void cmbOrdeNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // The grid reloads on leave because typed text can change the match without any
                // SelectedValueChanged having run the query.
                objComboValidation.CheckCollection(cmbInvoiceNo);
                FillGrid();
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT12:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrdeNo_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbOrdeNo_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbSalesMan_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbSalesMan_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click with no current row does nothing.
                if (dgvReport.CurrentRow != null)
                {
                    // Only returns recorded under the active branch (PublicVariables._branchId)
                    // open for editing; rows of other branches are ignored without a message.
                    if (dgvReport.CurrentRow.Cells["branchId"].Value.ToString() == PublicVariables._branchId)
                    {
                        frmSalesReturn objfrmSalesReturn = new frmSalesReturn();
                        // An open frmSalesReturn is found by its form name and reused. The new
                        // instance created just above is shown only when none is open.
                        frmSalesReturn frm = Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
                        if (frm == null)
                        {
                            objfrmSalesReturn.WindowState = FormWindowState.Normal;
                            objfrmSalesReturn.MdiParent = MdiParent;
                            objfrmSalesReturn.Show();
                            // The entry form is shown first, then given this report and the hidden
                            // column-0 value of the chosen row.
                            objfrmSalesReturn.CallFromSalesReturnReport(this, dgvReport.CurrentRow.Cells[0].Value.ToString());
                        }
                        else
                        {
                            frm.MdiParent = MdiParent;
                            if (frm.WindowState == FormWindowState.Minimized)
                            {
                                frm.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                frm.Activate();
                            }
                            // The reused form is cleared before the selected return is loaded into
                            // it, so no entries from an earlier edit remain.
                            frm.ClearSalesReturn();
                            frm.CallFromSalesReturnReport(this, dgvReport.CurrentRow.Cells[0].Value.ToString());
                            frm.BringToFront();
                        }
                        // The report is disabled while the entry form handles the return. It is
                        // the same instance passed to CallFromSalesReturnReport above.
                        Enabled = false;
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT21:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }


        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            try
            {
                // Validates the typed salesman text, then reloads the grid for the same reason as
                // the invoice combo.
                objComboValidation.CheckCollection(cmbSalesMan);
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SIRT21:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSalesMan_SelectedValueChanged_1(object sender, EventArgs e)
        {
            // Wired to cmbSalesMan.SelectedValueChanged, so picking a salesman reloads the grid at
            // once.
            FillGrid();
        }
        /// <summary>
        /// Export or Print the Grid Content
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    // The preview is built only when the user confirms the print dialog. Showing
                    // the preview renders pages by raising printDoc.PrintPage.
                    if (SetupThePrinting())
                    {
                        PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
                        MyPrintPreviewDialog.Document = printDoc;

                        MyPrintPreviewDialog.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    // Excel and Html go through the same exporter, differing only in the format
                    // string. The report period is reparsed from the pickers' text, as in
                    // FillGrid.
                    objExport.ExportExcel(dgvReport, "SALES RETURN", 0, 0, "Excel", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    objExport.ExportExcel(dgvReport, "SALES RETURN", 0, 0, "Html", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRRT4:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // DrawDataGridView draws one page and returns true while rows remain. HasMorePages
            // makes the PrintDocument raise this event again for the next page.
            // MyDataGridViewPrinter must already have been built by SetupThePrinting.
            bool moreDataGridViewPages = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (moreDataGridViewPages)
                e.HasMorePages = true;
        }
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // Runs ExportOrPrint when bwrk1 is started.
                ExportOrPrint();
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT19:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                ////rm progress
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible)
                        frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {

                DravitroMessage.Show("PRRT20:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            // Only whole-document printing is offered: current page, selection, page ranges and
            // print-to-file are all turned off.
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            // Returning false on cancel leaves printDoc and MyDataGridViewPrinter untouched, and
            // ExportOrPrint then skips the preview.
            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            printDoc.DocumentName = "Sales Return";
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on each side. The grid
            // printer is then built from dgvReport with the report title and the header label
            // texts.
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            //Create the DataGridViewPrinter
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, "SALES RETURN", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        private void lblSum_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set the Textwrapping in the column "Narration",When Row Added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Wraps the Narration cell of the row at e.RowIndex, since DefaultCellStyle turns
            // wrapping off. The Contains check covers result tables that have no Narration column.
            if (dgvReport.Columns.Contains("Narration"))
                dgvReport["Narration", e.RowIndex].Style.WrapMode = DataGridViewTriState.True;

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose. base.Dispose still
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header, filters, grid and footer, and wires every handler. Some handlers
        /// are shared: cmbBranch_KeyDown also serves cmbCurrency, the rptDeliveryNote handlers
        /// serve this form, and the cmbOrdeNo handlers serve cmbInvoiceNo. cbxOptional is created
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.cmbSalesMan = new MultiColumnComboBox();
            this.cmbCurrency = new ComboBox();
            this.label2 = new Label();
            this.cmbCashOrParty = new ComboBox();
            this.label14 = new Label();
            this.cmbInvoiceNo = new ComboBox();
            this.lblSum = new Label();
            this.lblTotal = new Label();
            this.cbxOptional = new CheckBox();
            this.label1 = new Label();
            this.dtpTo = new DateTimePicker();
            this.label4 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.label6 = new Label();
            this.lblPhone = new Label();
            this.lblAdress = new Label();
            this.lblName = new Label();
            this.btnGo = new Button();
            this.cmbExport = new ComboBox();
            this.lblBranch = new Label();
            this.cmbBranch = new ComboBox();
            this.panel7 = new Panel();
            this.btnSearch = new Button();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.panel3 = new Panel();
            this.label5 = new Label();
            this.btnClose = new PictureBox();
            this.printDoc = new PrintDocument();
            this.bwrk1 = new BackgroundWorker();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvReport)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(116, 128, 89);
            this.panel2.BackgroundImageLayout = ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(3);
            this.panel2.Size = new Size(800, 600);
            this.panel2.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = ValtaTra.Properties.Resources.bg;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbSalesMan);
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbCashOrParty);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cmbInvoiceNo);
            this.panel1.Controls.Add(this.lblSum);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.lblAdress);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.cmbExport);
            this.panel1.Controls.Add(this.lblBranch);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.dgvReport);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(408, 155);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 13);
            this.label3.TabIndex = 147;
            this.label3.Text = "Sales Man :";
            // 
            // cmbSalesMan
            // 
            this.cmbSalesMan.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbSalesMan.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSalesMan.BackColorEven = Color.White;
            this.cmbSalesMan.BackColorOdd = Color.White;
            this.cmbSalesMan.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbSalesMan.FormattingEnabled = true;
            this.cmbSalesMan.Location = new Point(477, 147);
            this.cmbSalesMan.Name = "cmbSalesMan";
            this.cmbSalesMan.Size = new Size(172, 21);
            this.cmbSalesMan.TabIndex = 146;
            this.cmbSalesMan.Leave += new EventHandler(this.cmbSalesMan_Leave);
            this.cmbSalesMan.SelectedValueChanged += new EventHandler(this.cmbSalesMan_SelectedValueChanged_1);
            this.cmbSalesMan.KeyDown += new KeyEventHandler(this.cmbSalesMan_KeyDown);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(473, 562);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 7;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(416, 570);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 134;
            this.label2.Text = "Currency :";
            // 
            // cmbCashOrParty
            // 
            this.cmbCashOrParty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCashOrParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCashOrParty.FormattingEnabled = true;
            this.cmbCashOrParty.Location = new Point(78, 147);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new Size(158, 21);
            this.cmbCashOrParty.TabIndex = 2;
            this.cmbCashOrParty.Leave += new EventHandler(this.cmbCashOrParty_Leave);
            this.cmbCashOrParty.TextChanged += new EventHandler(this.cmbCashOrParty_TextChanged);
            this.cmbCashOrParty.SelectedValueChanged += new EventHandler(this.cmbCashOrParty_SelectedValueChanged);
            this.cmbCashOrParty.KeyDown += new KeyEventHandler(this.cmbCashOrParty_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(257, 155);
            this.label14.Name = "label14";
            this.label14.Size = new Size(62, 13);
            this.label14.TabIndex = 132;
            this.label14.Text = "Invoice No:";
            // 
            // cmbInvoiceNo
            // 
            this.cmbInvoiceNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbInvoiceNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbInvoiceNo.FormattingEnabled = true;
            this.cmbInvoiceNo.Location = new Point(325, 147);
            this.cmbInvoiceNo.Name = "cmbInvoiceNo";
            this.cmbInvoiceNo.Size = new Size(65, 21);
            this.cmbInvoiceNo.TabIndex = 3;
            this.cmbInvoiceNo.Leave += new EventHandler(this.cmbOrdeNo_Leave);
            this.cmbInvoiceNo.TextChanged += new EventHandler(this.cmbOrdeNo_TextChanged);
            this.cmbInvoiceNo.SelectedValueChanged += new EventHandler(this.cmbOrdeNo_SelectedValueChanged);
            this.cmbInvoiceNo.KeyDown += new KeyEventHandler(this.cmbOrdeNo_KeyDown);
            // 
            // lblSum
            // 
            this.lblSum.AutoEllipsis = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSum.Location = new Point(644, 533);
            this.lblSum.Name = "lblSum";
            this.lblSum.RightToLeft = RightToLeft.Yes;
            this.lblSum.Size = new Size(144, 13);
            this.lblSum.TabIndex = 130;
            this.lblSum.Text = "0.00";
            this.lblSum.Click += new EventHandler(this.lblSum_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(601, 533);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(44, 13);
            this.lblTotal.TabIndex = 129;
            this.lblTotal.Text = "Total :";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new Point(704, 126);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new Size(65, 17);
            this.cbxOptional.TabIndex = 10;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            this.cbxOptional.CheckedChanged += new EventHandler(this.cbxOptional_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 155);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Cash/Party :";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(300, 121);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(90, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            this.dtpTo.KeyDown += new KeyEventHandler(this.dtpTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(242, 128);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 13);
            this.label4.TabIndex = 117;
            this.label4.Text = "To Date :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(78, 121);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(89, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.KeyDown += new KeyEventHandler(this.dtpFrom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 128);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "From Date :";
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = Color.Transparent;
            this.lblPhone.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = Color.Black;
            this.lblPhone.Location = new Point(3, 79);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(789, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 000 0000000";
            this.lblPhone.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = Color.Transparent;
            this.lblAdress.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = Color.Black;
            this.lblAdress.Location = new Point(3, 60);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new Size(786, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Sample Street ,Sample Town";
            this.lblAdress.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Verdana", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Color.DimGray;
            this.lblName.Location = new Point(3, 35);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(789, 30);
            this.lblName.TabIndex = 111;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = Color.FromArgb(198, 202, 188);
            this.btnGo.FlatAppearance.BorderColor = Color.Black;
            this.btnGo.FlatStyle = FlatStyle.Flat;
            this.btnGo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = Color.Black;
            this.btnGo.Location = new Point(725, 560);
            this.btnGo.Margin = new Padding(1);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(60, 23);
            this.btnGo.TabIndex = 5;
            this.btnGo.TabStop = false;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            this.btnGo.KeyDown += new KeyEventHandler(this.btnGo_KeyDown);
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "Print",
            "Export to Excel",
            "Export to Html"});
            this.cmbExport.Location = new Point(610, 562);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 4;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbExport_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(6, 570);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(59, 562);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 6;
            this.cmbBranch.Leave += new EventHandler(this.cmbBranch_Leave);
            this.cmbBranch.TextChanged += new EventHandler(this.cmbBranch_TextChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 171);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(198, 202, 188);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = Color.Black;
            this.btnSearch.Location = new Point(704, 147);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(81, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeColumns = false;
            this.dgvReport.AllowUserToResizeRows = false;
            this.dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReport.BackgroundColor = Color.White;
            this.dgvReport.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(198, 202, 188);
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.Padding = new Padding(1, 0, 1, 0);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvReport.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = Color.FromArgb(1, 111, 188);
            cellStyle.SelectionBackColor = Color.FromArgb(198, 202, 165);
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = cellStyle;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.Location = new Point(9, 189);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(776, 341);
            this.dgvReport.TabIndex = 8;
            this.dgvReport.KeyDown += new KeyEventHandler(this.dgvReport_KeyDown);
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvReport_RowsAdded);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ValtaTra.Properties.Resources.head;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(5, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(149, 23);
            this.label5.TabIndex = 114;
            this.label5.Text = "Sales Return";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = ValtaTra.Properties.Resources.close_1;
            this.btnClose.Location = new Point(758, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(34, 28);
            this.btnClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // bwrk1
            // 
            this.bwrk1.DoWork += new DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            // 
            // rptSalesReturn
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptSalesReturn";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sales Return";
            this.FormClosing += new FormClosingEventHandler(this.rptDeliveryNote_FormClosing);
            this.KeyDown += new KeyEventHandler(this.rptDeliveryNote_KeyDown);
            this.Load += new EventHandler(this.rptDeliveryNote_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
