/*
 * Lets the user split an additional cost across account ledgers for a calling transfer,
 * manufacturing journal, package sale, purchase invoice or sales invoice form, with an optional
 * cash/bank ledger that pays it. A CallFrom method stores the caller, the total amount and the
 * caller's DataTable, sets which controls show, and loads that table into the grid through
 * FillGrid. Cell edits keep Amount and Percentage in step against the total and mark incomplete
 * rows with an x in the check column. Save runs once EverythingOk passes: it rewrites the shared
 * table from the grid and closes the form. FormClosing then hands that same table back to
 * whichever caller opened the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace ValtaTra
{
    /// <summary>
    /// Each instance is set up by one CallFrom method. The is-from flags that method sets are only
    /// ever switched to true. They decide which controls show, whether a cash/bank ledger is
    /// required, and which caller receives the table on closing.
    /// </summary>
    internal class frmAdditionalcost : Form
    {
        #region DECLARATIONS
        /// <summary>
        /// Returns true when the grid may be saved, and may ask the user questions along the way.
        /// Rows marked x lead to a Yes/No prompt. Yes drops those rows and passes; No moves focus
        /// to the first bad cell and fails. When the grid has no unmarked data row, the user is
        /// asked whether to go on with an empty list, and Yes clears the grid. Any exception shows
        /// AC5 and returns false.
        /// </summary>
        public bool EverythingOk()
        {
            bool RequiredSatisfied = true;
            try
            {
                int j = 0;
                // The cash/bank account is required for transfer and journal callers, and for
                // sales invoice or package sale callers opened with isDisplay true. A purchase
                // invoice caller never requires it, because isDisplayLedger is only set by the
                // sales invoice and package sale entry points.
                if ((cmbBankOrCash.SelectedValue == null || cmbBankOrCash.SelectedValue.ToString() == "") && ((!isFromPI && !isFromSI && !isFromPS) || isDisplayLedger))
                {
                    DravitroMessage.Show("Select cash/bank acocunt", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBankOrCash.Focus();
                    RequiredSatisfied = false;
                }
                else
                {
                    foreach (DataGridViewRow row in dgvVoucher.Rows)
                    {
                        // j counts real rows that are not marked x. The trailing new row is
                        // skipped, so a grid whose data rows are all marked x also goes down the
                        // empty-list branch below.
                        if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                        {
                            if (!row.IsNewRow)
                            {
                                ++j;
                            }
                        }
                    }
    
                    if (j > 0)
                    {
                        // The message is built one row at a time. The first marked row is written
                        // bare and later ones are prefixed with a comma.
                        string strInvalidEntries = "Rows ";
                        int iCountOfErros = 0;
                        int iFirstErrorRow = 0;
                        foreach (DataGridViewRow row in dgvVoucher.Rows)
                        {
                            if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) == "x")
                            {
                                RequiredSatisfied = false;
                                if (iCountOfErros == 0)
                                {
                                    // Grid indexes are shown one-based. Marked rows at indexes 1
                                    // and 4 give "Rows 2, 5 contains invalid entries. Do you want
                                    // to continue?", and iFirstErrorRow keeps 1 so the No path can
                                    // focus it.
                                    strInvalidEntries = strInvalidEntries +  Convert.ToString(row.Index + 1);
                                    iFirstErrorRow = row.Index;
                                    iCountOfErros = iCountOfErros + 1;
                                }
                                else
                                {
                                    strInvalidEntries = strInvalidEntries + ", " + Convert.ToString(row.Index + 1);
                                }
                            }
                        }
    
                        bool isFocusOnGrid = false;
                        if (!RequiredSatisfied)
                        {
                            strInvalidEntries = strInvalidEntries + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strInvalidEntries, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // On Yes every marked row is dealt with and validation passes,
                                // even though the rows that are left were never checked again.
                                RequiredSatisfied = true;
                                for (int i = 0; i < dgvVoucher.Rows.Count; ++i)
                                {
                                    if ((dgvVoucher.Rows[i].Cells["check"].Value == null ? "" : dgvVoucher.Rows[i].Cells["check"].Value.ToString()) == "x")
                                    {
                                        if (!dgvVoucher.Rows[i].IsNewRow)
                                        {
                                            if ((dgvVoucher.Rows[i].Cells["costId"].Value == null ? "" : dgvVoucher.Rows[i].Cells["costId"].Value.ToString()) != "")
                                            {
                                                // A row with a costId came from the caller's table,
                                                // so its id is kept in strArrOfRemove before the row
                                                // leaves the grid. Rows added in this form have no
                                                // costId and leave no trace.
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[i].Cells["costId"].Value.ToString();
                                                inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                                            }
                                            // RemoveAt shifts the next row into index i, and the
                                            // --i below makes the loop look at that row again
                                            // instead of skipping it.
                                            dgvVoucher.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The new row cannot be removed, so its cells are
                                            // blanked instead. Its ledger cell also loses the list
                                            // set by CellBeginEdit, and its mark is cleared so the
                                            // second look at index i passes over it.
                                            dgvVoucher.Rows[i].Cells["Amount"].Value = "";
                                            dgvVoucher.Rows[i].Cells["Percentage"].Value = "";
                                            DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, i];
                                            dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, i].Value = null;
                                            cmb.DataSource = null;
                                            dgvVoucher.Rows[i].Cells["amount"].Value = "";
                                            dgvVoucher.Rows[i].Cells["check"].Value = "";
                                        }
                                        --i;
                                    }
                                }
                            }
                            else
                            {
                                // On No, focus goes to the first marked row's most likely culprit,
                                // checked in this order: an empty visible ledger, then an empty or
                                // zero Amount, then an empty or zero Percentage.
                                isFocusOnGrid = true;
                                dgvVoucher.Focus();
                                if ((dgvVoucher.Rows[iFirstErrorRow].Cells["AccountLedger"].Value == null ? "" : dgvVoucher.Rows[iFirstErrorRow].Cells["AccountLedger"].Value.ToString()) == "" && dgvVoucher.Columns["AccountLedger"].Visible)
                                    dgvVoucher.Rows[iFirstErrorRow].Cells["AccountLedger"].Selected = true;
                                else if ((dgvVoucher.Rows[iFirstErrorRow].Cells["Amount"].Value == null ? "" : dgvVoucher.Rows[iFirstErrorRow].Cells["Amount"].Value.ToString()) == "")
                                    dgvVoucher.Rows[iFirstErrorRow].Cells["Amount"].Selected = true;
                                else if (Decimal.Parse(dgvVoucher.Rows[iFirstErrorRow].Cells["Amount"].Value.ToString()) == 0)
                                    dgvVoucher.Rows[iFirstErrorRow].Cells["Amount"].Selected = true;
                                else if ((dgvVoucher.Rows[iFirstErrorRow].Cells["Percentage"].Value == null ? "" : dgvVoucher.Rows[iFirstErrorRow].Cells["Percentage"].Value.ToString()) == "")
                                    dgvVoucher.Rows[iFirstErrorRow].Cells["Percentage"].Selected = true;
                                else if (Decimal.Parse(dgvVoucher.Rows[iFirstErrorRow].Cells["Percentage"].Value.ToString()) == 0)
                                    dgvVoucher.Rows[iFirstErrorRow].Cells["Percentage"].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // Answering No keeps the form open with the first row's ledger cell
                        // selected. Rows[0] always exists because the grid keeps its trailing new
                        // row.
                        if (DravitroMessage.Show("Additional cost ledger list is empty, do you want to continue ?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            RequiredSatisfied = false;
                            dgvVoucher.Focus();
                            dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                        }
                        else
                        {
                            // Clearing leaves only the new row, which Save skips, so the caller
                            // receives an empty table.
                            dgvVoucher.Rows.Clear();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                RequiredSatisfied = false;
                DravitroMessage.Show("AC5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
    
            return RequiredSatisfied;
        }
    
        /// <summary>
        /// Rebuilds the caller's table from the grid and closes the form. It relies on EverythingOk
        /// having run first, both for the bank selection and for the rows that are left.
        /// </summary>
        public void Save()
        {
            try
            {
                // The shared table is emptied and refilled, so rows removed here disappear from
                // it. Rows added here carry an empty costId.
                dtblAddcost.Rows.Clear();
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        DataRow newRow = dtblAddcost.NewRow();
                        newRow["costId"] = row.Cells["costId"].Value == null ? "" : row.Cells["costId"].Value.ToString();
                        newRow["ledgerId"] = row.Cells["AccountLedger"].Value == null ? "" : row.Cells["AccountLedger"].Value.ToString();
                        newRow["Amount"] = row.Cells["Amount"].Value.ToString();
                        dtblAddcost.Rows.Add(newRow);
                    }
                }
                // Branch and bank values are written only on the first row; when the grid is
                // empty, neither is written.
                if (dtblAddcost.Rows.Count > 0)
                {
                    // A transfer stores the branch chosen in cmbBranch, and other callers store
                    // the current branch. A journal caller gets no branchId written at all.
                    if (isBranchTransfer)
                    {
                        dtblAddcost.Rows[0]["branchId"] = cmbBranch.SelectedValue.ToString();
                    }
                    else if (!isFromJournal)
                    {
                        dtblAddcost.Rows[0]["branchId"] = PublicVariables._branchId;
                    }
                    // The same condition EverythingOk uses to require a bank account, so
                    // cmbBankOrCash has a selection whenever it is read here.
                    if ((!isFromPI && !isFromSI && !isFromPS) || isDisplayLedger)
                    {
                        dtblAddcost.Rows[0]["BankAccount"] = cmbBankOrCash.SelectedValue.ToString();
                    }
                }
                // Closing raises FormClosing, which passes dtblAddcost back to the caller.
                this.Close();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Restores this form after the account ledger form, selecting the ledger that form
        /// returned or else the one chosen before it opened. The list is refilled first so a newly
        /// created ledger can be selected. If the returned id is not in the refreshed list,
        /// SelectedValue stays null and the earlier id is tried again below.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                this.Enabled = true;
                FillCashBankcombo();
                if (strLederId != "")
                {
                    cmbBankOrCash.SelectedValue = strLederId;
                }
                else if (stroldLedgerId != "")
                {
                    cmbBankOrCash.SelectedValue = stroldLedgerId;
                }
                else
                {
                    cmbBankOrCash.SelectedIndex = -1;
                }
                if (cmbBankOrCash.SelectedValue == null && stroldLedgerId != "")
                {
                    cmbBankOrCash.SelectedValue = stroldLedgerId;
                }
                cmbBankOrCash.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("AC25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Removes the current grid row, or blanks it when it is the new row, which the grid cannot
        /// delete. A removed row that came from the caller's table has its costId added to
        /// strArrOfRemove, the same as in EverythingOk.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool AllEmpty = true;
                int CurrentCellColumnIndex = dgvVoucher.CurrentCell.ColumnIndex;
                if (!dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].IsNewRow)
                {
                    if (dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["costId"].Value != null && dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["costId"].Value.ToString() != "")
                    {
                        strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["costId"].Value.ToString();
                        inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                    }
                    dgvVoucher.Rows.RemoveAt(dgvVoucher.CurrentRow.Index);
                }
                else
                {
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["AccountLedger"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["Amount"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["costId"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["Percentage"].Value = "";
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    
        #region OBJECTS
        ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Next free slot in strArrOfRemove. The array has room for 100 costIds of loaded rows that
        /// the user deleted in this form.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// True only for a transfer between branches. Branch-dependent lookups then use cmbBranch
        /// instead of PublicVariables._branchId.
        /// </summary>
        bool isBranchTransfer = false;
        General objGeneral = new General();
        bool isFromPI = false;
        bool isFromSI = false;
        bool isFromJournal = false;
        /// <summary>
        /// Set by the sales invoice and package sale entry points. It brings the cash/bank account
        /// back into validation and saving for those callers.
        /// </summary>
        bool isDisplayLedger = false;
        bool isFromPS = false;
        /// <summary>
        /// Set while CellValueChanged writes cells itself, so the CellValueChanged events those
        /// writes raise skip recalculation and do not recurse.
        /// </summary>
        bool isDontExecuteValueChanged = false;
        #endregion
    
        #region FORM LOAD
        public frmAdditionalcost()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form for a transfer. The caller's table is kept by reference, so later edits
        /// to it are what the transfer form reads back.
        /// </summary>
        public void CallFromTransferForm(frmTransfer frm, DataTable dtbl, string branch1, string branch2, string branchId1, string branchId2, bool isBranch, decimal dctotal)
        {
            ObjFrm = frm;
            dcTotalAmount = dctotal;
            dtblAddcost = dtbl;
            isBranchTransfer = isBranch;
            if (isBranch)
            {
                cmbBranch.Items.Clear();
                // The branch list holds exactly the two branches involved in the transfer, in the
                // order passed in.
                DataTable dt = new DataTable();
                DataColumn dc = new DataColumn("branchId");
                dt.Columns.Add(dc);
                dc = new DataColumn("branchName");
                dt.Columns.Add(dc);
                DataRow dr = dt.NewRow();
                dr["branchId"] = branchId1;
                dr["branchName"] = branch1;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dr["branchId"] = branchId2;
                dr["branchName"] = branch2;
                dt.Rows.Add(dr);
                // isBranchTransfer is set above before binding, so any SelectedValueChanged raised
                // here refills the bank list for the bound branch. Until ValueMember is set,
                // SelectedValue can be the DataRowView itself, and cmbBranch_Leave filters that
                // value out.
                cmbBranch.DataSource = dt;
                cmbBranch.ValueMember = "branchId";
                cmbBranch.DisplayMember = "branchName";
                cmbBranch.Visible = true;
            }
            else
            {
                cmbBranch.Visible = false;
                label1.Visible = false;
            }
            // The bank list is filled before FillGrid, because FillCashBankcombo selects the
            // BankAccount stored on the table's first row.
            FillCashBankcombo();
            // The overlay is created and parented to the grid before FillGrid, because FillGrid
            // drives CellBeginEdit, which sizes and moves mcmbObj.
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            FillGrid();
            cmbBankOrCash.Focus();
        }
    
        frmManufacturingJournal objfrmJounral;
        /// <summary>
        /// Opens the form for a manufacturing journal. The bank account is shown and required, the
        /// branch selector is hidden, and Save writes no branchId.
        /// </summary>
        public void CallFromManufacturingJounralForm(frmManufacturingJournal frm, DataTable dtbl, decimal dctotal)
        {
            isFromJournal = true;
            objfrmJounral = frm;
            dcTotalAmount = dctotal;
            dtblAddcost = dtbl;
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            FillCashBankcombo();
            FillGrid();
            label5.Visible = false;
            cmbBankOrCash.Visible = true;
            lblStatus.Visible = true;
            btnNewLedger.Visible = true;
            label5.Visible = true;
            label1.Visible = false;
            cmbBranch.Visible = false;
            lblBalance.Visible = true;
            label10.Visible = true;
            cmbBankOrCash.Focus();
        }
    
        frmPackageSale objfrmPackageSale;
        /// <summary>
        /// Opens the form for a package sale. The cash/bank controls show only when isDisplay is
        /// true, and only then are they required and saved.
        /// </summary>
        public void CallFromPSForm(frmPackageSale frm, DataTable dtbl, decimal dctotal, bool isDisplay)
        {
            isDisplayLedger = isDisplay;
            objfrmPackageSale = frm;
            isFromPS = true;
            dcTotalAmount = dctotal;
            dtblAddcost = dtbl;
            if (isDisplay == false)
            {
                label5.Visible = false;
                cmbBankOrCash.Visible = false;
                lblStatus.Visible = false;
                btnNewLedger.Visible = false;
                lblBalance.Visible = false;
                label10.Visible = false;
            }
            else
            {
                FillCashBankcombo();
            }
            label1.Visible = false;
            cmbBranch.Visible = false;
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            FillGrid();
            // Focus starts on the bank list when it is shown, otherwise on the first row's ledger
            // cell.
            if (cmbBankOrCash.Visible)
            {
                cmbBankOrCash.Focus();
            }
            else
            {
                dgvVoucher.Focus();
                dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
            }
        }
    
        frmPurchaseInvoice objfrmPurchaseInvoice;
        /// <summary>
        /// Opens the form for a purchase invoice. The cash/bank list is never filled here, and
        /// EverythingOk and Save leave it out.
        /// </summary>
        public void CallFromPIForm(frmPurchaseInvoice frm, DataTable dtbl, decimal dctotal)
        {
            objfrmPurchaseInvoice = frm;
            isFromPI = true;
            dcTotalAmount = dctotal;
            dtblAddcost = dtbl;
            label5.Visible = false;
            cmbBankOrCash.Visible = false;
            lblStatus.Visible = false;
            btnNewLedger.Visible = false;
            label1.Visible = false;
            cmbBranch.Visible = false;
            lblBalance.Visible = false;
            label10.Visible = false;
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            FillGrid();
            dgvVoucher.Focus();
            dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
        }
    
        frmSalesInvoice objfrmSalesInvoice;
        /// <summary>
        /// Opens the form for a sales invoice and behaves the same as CallFromPSForm, including the
        /// isDisplay rule for the cash/bank controls.
        /// </summary>
        public void CallFromSIForm(frmSalesInvoice frm, DataTable dtbl, decimal dctotal, bool isDisplay)
        {
            isDisplayLedger = isDisplay;
            objfrmSalesInvoice = frm;
            isFromSI = true;
            dcTotalAmount = dctotal;
            dtblAddcost = dtbl;
            if (isDisplay == false)
            {
                label5.Visible = false;
                cmbBankOrCash.Visible = false;
                lblStatus.Visible = false;
                btnNewLedger.Visible = false;
                lblBalance.Visible = false;
                label10.Visible = false;
            }
            else
            {
                FillCashBankcombo();
            }
            label1.Visible = false;
            cmbBranch.Visible = false;
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            FillGrid();
            if (cmbBankOrCash.Visible)
            {
                cmbBankOrCash.Focus();
            }
            else
            {
                dgvVoucher.Focus();
                dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
            }
        }
        #endregion
        /// <summary>
        /// The transfer caller. A non-null value makes FormClosing return the table to the transfer
        /// form before it tests any other caller flag.
        /// </summary>
        frmTransfer ObjFrm;
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Base for the Amount and Percentage conversions in CellValueChanged. At zero, the
        /// amount-to-percentage division throws and is swallowed, so Percentage is left unchanged.
        /// </summary>
        decimal dcTotalAmount;
        #region FUNCTIONS
        /// <summary>
        /// Shows the total of the Amount cells in lblTotal. Only rows whose check cell has been set
        /// and is not x are counted, so a row that CellValueChanged never visited is left out.
        /// Unparsable amounts are skipped. The sum is rounded to the currency's decimal places with
        /// Math.Round's default to-even rule, so 10.005 plus 5 with two places shows 15.00.
        /// </summary>
        public void CalculateTotalAmount()
        {
            decimal dctotamt = 0;
            foreach (DataGridViewRow row in dgvVoucher.Rows)
            {
                if (row.Cells["check"].Value != null && row.Cells["check"].Value.ToString() != "x")
                {
                    if (row.Cells["amount"].Value != null)
                        if (row.Cells["amount"].Value.ToString() != "")
                        {
                            try
                            {
                                dctotamt = dctotamt + Decimal.Parse(row.Cells["amount"].Value.ToString());
                            }
                            catch { }
                        }
                }
            }
            CurrencyInfo objCurrencyInfo = new CurrencyInfo();
            CurrencySP spCurrency = new CurrencySP();
            objCurrencyInfo = spCurrency.CurrencyView(PublicVariables._currencyId);
            dctotamt = Math.Round(dctotamt, objCurrencyInfo.NoOfDecimalPlace);
            lblTotal.Text =  dctotamt.ToString() + " " + objCurrencyInfo.CurrencySymbol;
        }
    
        /// <summary>
        /// Loads the caller's table into the grid, one row per DataRow, with its ledger list and
        /// amount. Percentage is not loaded directly. Writing Amount raises CellValueChanged, which
        /// derives Percentage and sets the check mark.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                dgvVoucher.Rows.Clear();
                if (dtblAddcost.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtblAddcost.Rows)
                    {
                        // The new row always sits last, so the row just added is at Count - 2.
                        // After the first Add the grid holds rows 0 and 1, and the data row is row
                        // 0.
                        dgvVoucher.Rows.Add();
                        dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["costId"].Value = dr["costId"].ToString();
                        DataGridViewCellCancelEventArgs e = new DataGridViewCellCancelEventArgs(dgvVoucher.Columns["AccountLedger"].Index, dgvVoucher.Rows.Count - 2);
                        // CellBeginEdit only acts when the grid has focus, so focus is taken
                        // before calling it. That call loads the ledger list into this row's combo
                        // cell, which is read back just below.
                        dgvVoucher.Focus();
                        dgvVoucher_CellBeginEdit(this, e);
                        DataTable dt = (DataTable)((DataGridViewComboBoxCell)dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"]).DataSource;
                        // A stored ledger that is not in the current list is dropped to an empty
                        // value, which leaves the ledger check failing for that row.
                        if (dt.Select("LedgerId='" + dr["LedgerId"].ToString() + "'").Length > 0)
                        {
                            dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].Value = dr["LedgerId"].ToString();
                        }
                        else
                        {
                            dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].Value = "";
                        }
                        dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["Amount"].Value = dr["Amount"].ToString();
                    }
                }
                // The calls to CellBeginEdit above left the overlay visible over the last loaded
                // row.
                mcmbObj.Visible = false;
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Rebinds the cash/bank list for the relevant branch and does nothing when there is no
        /// branch: a transfer with no branch chosen, or an empty global branch. The controls are
        /// shown here, so on success any caller that calls this method gets a visible bank list.
        /// </summary>
        public void FillCashBankcombo()
        {
            try
            {
                string branchId = "";
                if (isBranchTransfer)
                {
                    if (cmbBranch.SelectedValue != null)
                        branchId = cmbBranch.SelectedValue.ToString();
                }
                else
                {
                    branchId = PublicVariables._branchId;
                }
                if (branchId != "")
                {
                    // The text typed or shown before rebinding is kept, so a pick that is still in
                    // the new list survives a branch change.
                    string strCmbBankOrCash = cmbBankOrCash.Text;
                    cmbBankOrCash.Visible = true;
                    btnNewLedger.Visible = true;
                    lblStatus.Visible = true;
                    cmbBankOrCash.DataSource = null;
                    AccountLedgerSP spLedger = new AccountLedgerSP();
                    DataTable dtbl = new DataTable();
                    dtbl = spLedger.AccountLedgerGetCashBankWithBalance(branchId);
                    cmbBankOrCash.DataSource = dtbl;
                    cmbBankOrCash.DisplayMember = "ledgerName";
                    cmbBankOrCash.ValueMember = "ledgerId";
                    // After the selection is cleared, the BankAccount saved on the table's first
                    // row is selected. The restored text below then takes precedence when it names
                    // a ledger in the list.
                    cmbBankOrCash.SelectedIndex = -1;
                    if (dtblAddcost.Rows.Count > 0)
                        cmbBankOrCash.SelectedValue = dtblAddcost.Rows[0]["BankAccount"].ToString();
                    // Single quotes are doubled for the DataTable filter, so a ledger named Bank's
                    // becomes the literal 'Bank''s'.
                    if (dtbl.Select("ledgerName='" + strCmbBankOrCash.Replace("'", "''") + "'").Length > 0)
                    {
                        cmbBankOrCash.Text = strCmbBankOrCash;
                    }
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    
        #region EVENTS
        /// <summary>
        /// Runs on every close, after Save and also after Close or Escape. Without a save the
        /// caller gets its own table back unchanged, since only Save modifies it.
        /// </summary>
        private void frmAdditionalcost_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A caller that passed no table still receives an empty one, never null.
                if (dtblAddcost == null)
                    dtblAddcost = new DataTable();
                if (ObjFrm != null)
                {
                    ObjFrm.CallFromAdditonalcost(dtblAddcost);
                }
                else if (isFromPI)
                {
                    objfrmPurchaseInvoice.CallFromAdditonalcost(dtblAddcost);
                }
                else if (isFromSI)
                {
                    objfrmSalesInvoice.CallFromAdditonalcost(dtblAddcost);
                }
                else if (isFromPS)
                {
                    objfrmPackageSale.CallFromAdditonalcost(dtblAddcost);
                }
                else if (isFromJournal)
                {
                    objfrmJounral.CallFromAdditonalcost(dtblAddcost);
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a transfer has a live branch selector. Running its Leave logic first
                // reloads ledger lists if the branch changed since the selector was entered.
                if (!isFromPI && !isFromSI && !isFromPS && !isFromJournal)
                {
                    EventArgs ea = new EventArgs();
                    cmbBranch_Leave(this, ea);
                }
                // Dropping the current cell and ending the edit commits any pending value.
                // CellEndEdit and CellValueChanged then update the row's check mark before
                // EverythingOk reads it.
                dgvVoucher.CurrentCell = null;
                dgvVoucher.EndEdit();
                if (EverythingOk())
                {
                    Save();
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void cmbBankOrCash_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbBankOrCash);
                cmbBankOrCash_SelectedValueChanged(sender, e);
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Refreshes lblBalance for the selected ledger. For a transfer with no branch chosen, the
        /// balance label keeps its old text.
        /// </summary>
        private void cmbBankOrCash_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isBranchTransfer)
                {
                    objGeneral.AssignCurrentBalance(cmbBankOrCash, lblBalance, PublicVariables._branchId);
                }
                else
                {
                    if (cmbBranch.SelectedValue != null)
                        objGeneral.AssignCurrentBalance(cmbBankOrCash, lblBalance, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void cmbBankOrCash_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the branch selector when it shows, otherwise into the first row's
                // ledger cell.
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbBranch.Visible)
                    {
                        cmbBranch.Focus();
                    }
                    else
                    {
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // F4 opens the combo's drop-down list, and Handled stops the space from being
                    // typed.
                    SendKeys.Send("{F4}");
                    e.Handled = true;
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    // Alt+C opens the account ledger form, the same as the plus button.
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves into the grid, and Backspace goes back to the bank list.
                if (e.KeyCode == Keys.Return)
                {
                    dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    dgvVoucher.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                    cmbBankOrCash.Focus();
                else if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void dgvVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the trailing new row, when it is not the only row, moves focus to Save.
                // This lets the user finish entry from the keyboard.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvVoucher.CurrentRow.IsNewRow && dgvVoucher.Rows.Count > 1 && dgvVoucher.CurrentRow.Index == dgvVoucher.Rows.Count - 1)
                    {
                        // && binds tighter than ||, so this reads as an empty amount with the
                        // ledger cell current, or the amount cell current whatever its value.
                        if ((dgvVoucher.CurrentRow.Cells["amount"].Value == null ? "" : dgvVoucher.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvVoucher.CurrentCell == dgvVoucher.CurrentRow.Cells["AccountLedger"] || dgvVoucher.CurrentCell == dgvVoucher.CurrentRow.Cells["amount"])
                        {
                            btnSave.Focus();
                            dgvVoucher.ClearSelection();
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the last row's Percentage cell, reversing the Enter
                // jump from the grid.
                if (e.KeyCode == Keys.Back)
                {
                    dgvVoucher.Focus();
                    dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["Percentage"].Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void cmbBankOrCash_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text made only of spaces is replaced by the empty string. A name with spaces
                // inside is left as typed.
                if (cmbBankOrCash.Text.Trim() == "")
                {
                    cmbBankOrCash.Text = cmbBankOrCash.Text.Trim();
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Holds the text editor the grid last showed. The key filter reads its text to decide how
        /// a decimal point is handled.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        private void dgvVoucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Mono lays the grid's own editing combo over the ledger list put on the cell, so a
            // ledger may be picked in it: the pick is handed to that list, which CellEndEdit reads.
            ComboBox cmbLedger = e.Control as ComboBox;
            if (cmbLedger != null && mcmbObj != null)
                cmbLedger.SelectionChangeCommitted += delegate { mcmbObj.SelectedValue = cmbLedger.SelectedValue; };
            // Only text-box editors get the key filter. The ledger column's combo editor is
            // handled by the branch above.
            TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
            if (TextBoxControl != null)
            {
                TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            }
        }
    
        /// <summary>
        /// Limits Amount and Percentage typing to digits, Backspace and one decimal point. A minus
        /// sign or letters are dropped. MaxInputLength further caps Amount at 10 characters and
        /// Percentage at 3.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvVoucher.CurrentCell != null)
                {
                    if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "Amount" || dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "Percentage")
                    {
                        // Every non-digit is blocked first, and only Backspace (character 8) is
                        // let through again. A '.' therefore stays handled, so the grid never
                        // inserts it itself.
                        if (!(Char.IsNumber(e.KeyChar)))
                        {
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
    
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                // The point is added by code and always at the end of the text. An
                                // empty cell becomes "0." and "12" becomes "12.", with the caret
                                // moved to the end.
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Derives the paired Amount or Percentage for the edited row, marks the row x unless it
        /// has a ledger, a non-zero amount and a non-zero percentage, and refreshes the total.
        /// </summary>
        private void dgvVoucher_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (!(isDontExecuteValueChanged))
                    {
                        bool isNoEmptyValue = true;
                        // The writes below raise CellValueChanged again, and the flag makes those
                        // nested calls only recalculate the total.
                        isDontExecuteValueChanged = true;
                        decimal dcAmount = 0,dcPer=0;
                        if (dgvVoucher.Columns[e.ColumnIndex].Name == "Amount")
                        {
                            try
                            {
                                // Amount to Percentage, rounded to two places: 150 against a total
                                // of 2000 gives 150 / 2000 * 100 = 7.50.
                                dcAmount = Decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["Amount"].Value.ToString());
                                dcPer = dcAmount / dcTotalAmount*new Decimal(100);
                                dcPer = Math.Round(dcPer, 2);
                                dgvVoucher.Rows[e.RowIndex].Cells["Percentage"].Value = dcPer;
                            }
                            catch { }
                        }
                        else if (dgvVoucher.Columns[e.ColumnIndex].Name == "Percentage")
                        {
                            try
                            {
                                dcPer = Decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["Percentage"].Value.ToString());
                                // Percentage to Amount, not rounded: 10 against a total of 2000
                                // gives 2000 * 0.10 = 200.
                                dcAmount = dcTotalAmount * (dcPer / 100);
                                dgvVoucher.Rows[e.RowIndex].Cells["Amount"].Value = dcAmount;
                            }
                            catch { }
                        }
                        try
                        {
                            // A null ledger value makes ToString throw. The catch then stores an
                            // empty string so later reads find a value, and the row is marked
                            // invalid.
                            if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString() == "")
                                isNoEmptyValue = false;
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value = "";
                            isNoEmptyValue = false;
                        }
    
                        try
                        {
                            // Empty or unparsable amounts throw here. The catch blanks the cell
                            // and marks the row invalid, the same as a zero amount.
                            if (Decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["Amount"].Value.ToString()) == 0)
                                isNoEmptyValue = false;
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["Amount"].Value = "";
                            isNoEmptyValue = false;
                        }
    
                        try
                        {
                            if (Decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["Percentage"].Value.ToString()) == 0)
                                isNoEmptyValue = false;
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["Percentage"].Value = "";
                            isNoEmptyValue = false;
                        }
                        
                        if (isNoEmptyValue)
                        {
                            // An empty check value counts as valid in EverythingOk and
                            // CalculateTotalAmount, unlike a null one.
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "";
                        }
                        else
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                        isDontExecuteValueChanged = false;
                    }
                    // The total is recalculated on every value change, including the nested ones
                    // raised by the writes above.
                    CalculateTotalAmount();
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Mono's combo cell shows its value (the ledger id), not the item's text: the name is
        /// looked up here in the list the cell was given.
        /// </summary>
        private void dgvVoucher_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxCell cell = e.RowIndex < 0 || e.ColumnIndex != dgvVoucher.Columns["AccountLedger"].Index ? null : dgvVoucher[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            DataTable dtbl = cell == null ? null : cell.DataSource as DataTable;
            if (dtbl != null && e.Value != null)
            {
                // Quotes in the id are doubled so the DataTable filter sees one literal value.
                DataRow[] drLedger = dtbl.Select("ledgerId = '" + e.Value.ToString().Replace("'", "''") + "'");
                if (drLedger.Length > 0)
                {
                    e.Value = drLedger[0]["ledgerName"].ToString();
                    e.FormattingApplied = true;
                }
            }
        }
    
        private void dgvVoucher_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The overlay sits at a fixed spot over a cell, so it is hidden when the grid
                // scrolls away from it.
                if (mcmbObj != null)
                    mcmbObj.Visible = false;
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// When a ledger cell edit ends, the value picked in the overlay is written to the cell and
        /// the layout CellBeginEdit changed is undone.
        /// </summary>
        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvVoucher.Columns[e.ColumnIndex].Name == "AccountLedger")
                {
                    // The overlay's SelectedValue is the ledger id. CellFormatting turns it back
                    // into the ledger name for display.
                    dgvVoucher.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dt = (DataTable)mcmbObj.DataSource;
                    // CellBeginEdit enlarged the row to the overlay's height.
                    dgvVoucher.CurrentRow.Height = dgvVoucher.RowTemplate.Height;
                    mcmbObj.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Shows the multi-column ledger overlay over a ledger cell and fills it for the current
        /// branch. Other code also calls it directly to load a cell's list, which only works while
        /// the grid has focus. Without a branch nothing happens, so a transfer with no branch
        /// chosen cannot pick ledgers.
        /// </summary>
        private void dgvVoucher_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvVoucher.Focused && dgvVoucher.Columns[e.ColumnIndex].Name == "AccountLedger")
                {
                    bool isLedgerExists = false;
                    string strBranchId = "";
                    if (!isBranchTransfer)
                    {
                        strBranchId = PublicVariables._branchId;
                    }
                    else
                    {
                        if(cmbBranch.SelectedValue != null)
                            strBranchId = cmbBranch.SelectedValue.ToString();
                    }
                    if (strBranchId != "")
                    {
                        // The row and column are sized to the overlay, and the overlay is placed
                        // on the cell's displayed rectangle so it covers the cell exactly.
                        dgvVoucher.Rows[e.RowIndex].Height = mcmbObj.Height;
                        dgvVoucher.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                        mcmbObj.Location = dgvVoucher.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                        mcmbObj.Visible = true;
                        TransactionsGeneralFill objTrans = new TransactionsGeneralFill();
                        objTrans.FillAccountLedgerInGrid(mcmbObj, "AdditionalCost", dgvVoucher.Columns["AccountLedger"].Index, e.RowIndex, dgvVoucher, strBranchId);
                        if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value != null && dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString() != "")
                        {
                            // An existing ledger is preselected so that ending the edit without a
                            // new pick keeps it.
                            mcmbObj.SelectedValue = dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// A new branch has different cash/bank ledgers, so the list is rebuilt each time the
        /// branch value changes.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                FillCashBankcombo();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// When the branch has changed since the selector was entered, every row with a ledger gets
        /// its list reloaded for the new branch. Purchase invoice callers skip this entirely.
        /// </summary>
        private void cmbBranch_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!isFromPI)
                {
                    // Empty values are skipped, and so is the DataRowView that SelectedValue can
                    // hold while the branch table is being bound.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        if (strOldCombo2Value.ToString() != cmbBranch.SelectedValue.ToString())
                        {
                            foreach (DataGridViewRow row in dgvVoucher.Rows)
                            {
                                if (row.Cells["AccountLedger"].Value != null && row.Cells["AccountLedger"].Value.ToString() != "")
                                {
                                    // Reloading goes through CellBeginEdit, the same path FillGrid
                                    // uses, so the overlay is shown along the way and hidden just
                                    // below.
                                    DataGridViewCellCancelEventArgs eA = new DataGridViewCellCancelEventArgs(dgvVoucher.Columns["AccountLedger"].Index, row.Index);
                                    dgvVoucher_CellBeginEdit(sender, eA);
                                }
                            }
                        }
                    }
                    if (mcmbObj != null)
                        mcmbObj.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Keeps the branch value from before the user changes it, so cmbBranch_Leave can tell
        /// whether it changed.
        /// </summary>
        private void cmbBranch_Enter(object sender, EventArgs e)
        {
            try
            {
                if (cmbBranch.SelectedValue != null)
                    strOldCombo2Value = cmbBranch.SelectedValue.ToString();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// KeyPreview is set, so these shortcuts reach the form before the focused control. Escape
        /// closes, after a confirmation when SettingsInfo._messageBox is set. Ctrl+S saves and
        /// Alt+D removes the current row.
        /// </summary>
        private void frmAdditionalcost_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // A blank link and its event args are built only because btnRemove_LinkClicked
                    // takes them as parameters.
                    LinkLabel.Link l = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs le = new LinkLabelLinkClickedEventArgs(l);
                    btnRemove_LinkClicked(sender, le);
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        /// <summary>
        /// Removes the current row, unless the current cell is the check column. With the
        /// message-box setting on, the user is asked first.
        /// </summary>
        private void btnRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvVoucher.SelectedCells.Count > 0 && dgvVoucher.CurrentRow != null)
                {
                    if (dgvVoucher.CurrentCell != dgvVoucher.CurrentRow.Cells["check"])
                    {
                        int CurrentRow = dgvVoucher.CurrentRow.Index;
                        int CurrentColumn = dgvVoucher.CurrentCell.ColumnIndex;
                        // The row count includes the trailing new row, so more than one row means
                        // at least one data row, and RemoveRow handles it.
                        if (dgvVoucher.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvVoucher.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // With only the new row left, the grid is cleared when its Amount has
                            // a value. Clearing still leaves the new row in place.
                            if (dgvVoucher.CurrentRow.Cells["Amount"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvVoucher.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvVoucher.Rows.Clear();
                                }
                            }
                        }
                        // The total is refreshed, and the same row and column are reselected so
                        // repeated removals can be made from the keyboard.
                        CalculateTotalAmount();
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[CurrentRow].Cells[CurrentColumn].Selected = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show("AC23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }
    
        /// <summary>
        /// The bank ledger selected when the account ledger form was opened.
        /// DoWhenReturningFromAccountLedgerForm falls back to it.
        /// </summary>
        string stroldLedgerId = "";
        /// <summary>
        /// Opens the account ledger form after a privilege check. This form stays disabled until
        /// DoWhenReturningFromAccountLedgerForm, or the catch below, sets Enabled back to true.
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege spUserPrivilage = new CheckUserPrivilege();
                if (spUserPrivilage.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbBankOrCash.SelectedValue != null)
                    {
                        stroldLedgerId = cmbBankOrCash.SelectedValue.ToString();
                    }
                    else
                    {
                        stroldLedgerId = "";
                    }
                    frmAccountLedger frmLed = new frmAccountLedger();
                    frmLed.MdiParent = this.MdiParent;
                    frmLed.CallThisFormFromAdditionalcost(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("AC24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        private IContainer components = null;
        /// <summary>
        /// The grid holds one row per cost line, with columns check, AccountLedger, Amount,
        /// Percentage and the hidden costId.
        /// </summary>
        private dgv.DataGridViewEnter dgvVoucher;
        private ComboBox cmbBranch;
        private Label lblTotal;
        private Label label7;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Panel panel1;
        private Panel panel2;
        private Panel panel4;
        private Button btnSave;
        private Panel panel3;
        private Button btnClose;
        private LinkLabel btnRemove;
        private Label lblStatus;
        private Button btnNewLedger;
        private MultiColumnComboBox cmbBankOrCash;
        private Label label5;
        private Label label1;
        private string strOldCombo2Value = "";
        /// <summary>
        /// The caller's table, shared by reference. Save writes the costId, ledgerId and Amount
        /// columns on each row, plus branchId and BankAccount on the first row.
        /// </summary>
        private DataTable dtblAddcost;
        private Label lblBalance;
        private Label label10;
        private DataGridViewTextBoxColumn check;
        private DataGridViewComboBoxColumn AccountLedger;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn Percentage;
        private DataGridViewTextBoxColumn costId;
        /// <summary>
        /// Builds the controls and wires every handler above. The check column is read-only, frozen
        /// and 20 pixels wide. The grid does not let users delete rows, so removal goes through the
        /// Remove link or Alt+D. KeyPreview is set so the form's shortcuts see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ValtaTra.frmAdditionalcost));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.lblBalance = new Label();
            this.label10 = new Label();
            this.label1 = new Label();
            this.lblStatus = new Label();
            this.btnNewLedger = new Button();
            this.cmbBankOrCash = new MultiColumnComboBox();
            this.label5 = new Label();
            this.lblTotal = new Label();
            this.label7 = new Label();
            this.cmbBranch = new ComboBox();
            this.dgvVoucher = new dgv.DataGridViewEnter();
            this.check = new DataGridViewTextBoxColumn();
            this.AccountLedger = new DataGridViewComboBoxColumn();
            this.Amount = new DataGridViewTextBoxColumn();
            this.Percentage = new DataGridViewTextBoxColumn();
            this.costId = new DataGridViewTextBoxColumn();
            this.btnRemove = new LinkLabel();
            this.panel4 = new Panel();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgvVoucher).BeginInit();
            base.SuspendLayout();
            this.panel1.BackgroundImage = ValtaTra.Properties.Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(772, 0x1f);
            this.panel1.TabIndex = 6;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblBalance);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.btnNewLedger);
            this.panel2.Controls.Add(this.cmbBankOrCash);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cmbBranch);
            this.panel2.Controls.Add(this.dgvVoucher);
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 0x6f, 0xbc);
            this.panel2.Location = new Point(0, 0x1f);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(0x304, 0x184);
            this.panel2.TabIndex = 10;
            this.lblBalance.AutoEllipsis = true;
            this.lblBalance.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBalance.Location = new Point(0x268, 40);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.RightToLeft = RightToLeft.Yes;
            this.lblBalance.Size = new Size(0x90, 15);
            this.lblBalance.TabIndex = 0x5c;
            this.lblBalance.Text = "0.00";
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(0x1c5, 0x2a);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x6a, 13);
            this.label10.TabIndex = 0x5b;
            this.label10.Text = "Current Balance :";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x1c5, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4b, 13);
            this.label1.TabIndex = 90;
            this.label1.Text = "Applicable To:";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(0xf8, 0x1a);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(12, 13);
            this.lblStatus.TabIndex = 0x59;
            this.lblStatus.Text = "*";
            this.lblStatus.Visible = false;
            this.btnNewLedger.BackColor = Color.FromArgb(0xc6, 0xca, 0xbc);
            this.btnNewLedger.FlatAppearance.BorderSize = 0;
            this.btnNewLedger.FlatStyle = FlatStyle.Flat;
            this.btnNewLedger.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnNewLedger.ForeColor = Color.Black;
            this.btnNewLedger.Location = new Point(0x10a, 0x10);
            this.btnNewLedger.Name = "btnNewLedger";
            this.btnNewLedger.Size = new Size(0x1a, 0x17);
            this.btnNewLedger.TabIndex = 6;
            this.btnNewLedger.TabStop = false;
            this.btnNewLedger.Text = "+";
            this.btnNewLedger.UseVisualStyleBackColor = false;
            this.btnNewLedger.Visible = false;
            this.btnNewLedger.Click += new EventHandler(this.btnNewLedger_Click);
            this.cmbBankOrCash.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbBankOrCash.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbBankOrCash.BackColorEven = Color.White;
            this.cmbBankOrCash.BackColorOdd = Color.White;
            this.cmbBankOrCash.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbBankOrCash.FormattingEnabled = true;
            this.cmbBankOrCash.Location = new Point(0x52, 0x12);
            this.cmbBankOrCash.Name = "cmbBankOrCash";
            this.cmbBankOrCash.Size = new Size(0xa0, 0x15);
            this.cmbBankOrCash.TabIndex = 0;
            this.cmbBankOrCash.Visible = false;
            this.cmbBankOrCash.Leave += new EventHandler(this.cmbBankOrCash_Leave);
            this.cmbBankOrCash.TextChanged += new EventHandler(this.cmbBankOrCash_TextChanged);
            this.cmbBankOrCash.SelectedValueChanged += new EventHandler(this.cmbBankOrCash_SelectedValueChanged);
            this.cmbBankOrCash.KeyDown += new KeyEventHandler(this.cmbBankOrCash_KeyDown);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(9, 0x1a);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x43, 13);
            this.label5.TabIndex = 0x57;
            this.label5.Text = "Bank/Cash :";
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotal.Location = new Point(0x1c5, 0x133);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = RightToLeft.Yes;
            this.lblTotal.Size = new Size(0x90, 15);
            this.lblTotal.TabIndex = 0x3d;
            this.lblTotal.Text = "0.00";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(0x173, 0x135);
            this.label7.Name = "label7";
            this.label7.Size = new Size(90, 13);
            this.label7.TabIndex = 0x3c;
            this.label7.Text = "Total Amount :";
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(0x224, 0x10);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(0xd4, 0x15);
            this.cmbBranch.TabIndex = 1;
            this.cmbBranch.Leave += new EventHandler(this.cmbBranch_Leave);
            this.cmbBranch.Enter += new EventHandler(this.cmbBranch_Enter);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            this.dgvVoucher.AllowUserToDeleteRows = false;
            this.dgvVoucher.AllowUserToResizeColumns = false;
            this.dgvVoucher.AllowUserToResizeRows = false;
            this.dgvVoucher.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVoucher.BackgroundColor = Color.FromArgb(0xc6, 0xca, 0xbc);
            this.dgvVoucher.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVoucher.Columns.AddRange(new DataGridViewColumn[] { this.check, this.AccountLedger, this.Amount, this.Percentage, this.costId });
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = Color.FromArgb(1, 0x6f, 0xbc);
            style.SelectionBackColor = Color.FromArgb(0x74, 0x80, 0x59);
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.dgvVoucher.DefaultCellStyle = style;
            this.dgvVoucher.Location = new Point(12, 0x42);
            this.dgvVoucher.MultiSelect = false;
            this.dgvVoucher.Name = "dgvVoucher";
            this.dgvVoucher.RowHeadersVisible = false;
            this.dgvVoucher.Size = new Size(0x2ec, 240);
            this.dgvVoucher.TabIndex = 2;
            this.dgvVoucher.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvVoucher_CellBeginEdit);
            this.dgvVoucher.KeyDown += new KeyEventHandler(this.dgvVoucher_KeyDown);
            this.dgvVoucher.CellEndEdit += new DataGridViewCellEventHandler(this.dgvVoucher_CellEndEdit);
            this.dgvVoucher.CellValueChanged += new DataGridViewCellEventHandler(this.dgvVoucher_CellValueChanged);
            this.dgvVoucher.Scroll += new ScrollEventHandler(this.dgvVoucher_Scroll);
            this.dgvVoucher.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvVoucher_EditingControlShowing);
            this.dgvVoucher.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvVoucher_CellFormatting);
            this.check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            style = new DataGridViewCellStyle();
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            style.ForeColor = Color.Red;
            style.SelectionBackColor = SystemColors.Control;
            style.SelectionForeColor = Color.Red;
            this.check.DefaultCellStyle = style;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = DataGridViewTriState.False;
            this.check.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            this.AccountLedger.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.AccountLedger.HeaderText = "Account Ledger";
            this.AccountLedger.Name = "AccountLedger";
            this.AccountLedger.Resizable = DataGridViewTriState.True;
            this.AccountLedger.SortMode = DataGridViewColumnSortMode.Automatic;
            this.AccountLedger.Width = 0xa9;
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Amount.DefaultCellStyle = style;
            this.Amount.HeaderText = "Amount";
            this.Amount.MaxInputLength = 10;
            this.Amount.Name = "Amount";
            style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Percentage.DefaultCellStyle = style;
            this.Percentage.HeaderText = "Percentage";
            this.Percentage.MaxInputLength = 3;
            this.Percentage.Name = "Percentage";
            this.costId.HeaderText = "costId";
            this.costId.Name = "costId";
            this.costId.Visible = false;
            this.btnRemove.AutoSize = true;
            this.btnRemove.Location = new Point(0x2c9, 0x133);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(0x2f, 13);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.TabStop = true;
            this.btnRemove.Text = "Remove";
            this.btnRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(this.btnRemove_LinkClicked);
            this.panel4.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(0x224, 0x16a);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x77, 15);
            this.panel4.TabIndex = 0x38;
            this.btnSave.BackColor = Color.FromArgb(0x74, 0x80, 0x59);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(0x224, 0x152);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x77, 0x17);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.btnSave_KeyDown);
            this.panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(0x29d, 0x16a);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x5b, 15);
            this.panel3.TabIndex = 0x36;
            this.btnClose.BackColor = Color.FromArgb(0x74, 0x80, 0x59);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(0x29d, 0x152);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x5b, 0x17);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x304, 0x1a3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmAdditionalcost";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Additonal Cost";
            base.FormClosing += new FormClosingEventHandler(this.frmAdditionalcost_FormClosing);
            base.KeyDown += new KeyEventHandler(this.frmAdditionalcost_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.dgvVoucher).EndInit();
            base.ResumeLayout(false);
        }
    }
}
