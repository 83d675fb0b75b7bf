/*
 * Records a stock transfer, either from this branch to another branch or between two go-downs of
 * this branch, with an optional additional cost posted to ledgers. callfromMDI picks the mode; the
 * Load event fills the combo lists and starts a blank voucher unless one was already loaded. Grid
 * edits go through dgvProduct_CellValueChanged, guarded by isValueChange, which keeps amounts and
 * lblTotal current. Saving checks the entries with EverythingOk and then calls SaveOrEdit, which
 * writes the master, rewrites every detail line and then calls SaveAdditionalCost to repost the
 * cost. The CallFrom methods remember the calling form, and CheckWhenQuiting enables and refills
 * that form when this one closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Stock transfer, one form in two modes (callfromMDI): branch to branch (Status true) and
    /// go-down to go-down (Status false). The master goes through TransferMasterSP; each line
    /// through TransferDetailsSP.TransferDetailsAdd, whose procedure also posts the stock out of the
    /// from-go-down and into the to-go-down of the two branches (voucher type "Stock Transfer").
    /// </summary>
    internal partial class frmTransfer : Form
    {
        #region variable declarations
        General objGeneral = new General();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        TransferMasterSP SpMaster = new TransferMasterSP();
        TransferDetailsSP SpDetails = new TransferDetailsSP();
        ProductSP SPProduct = new ProductSP();
        BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Default mode is branch to branch; callfromMDI overwrites it. The branch combo, the
        /// godownTo column, row validation and the destination go-down all depend on it.
        /// </summary>
        bool isBranch = true;
        /// <summary>
        /// While false, dgvProduct_CellValueChanged returns at once. Code that writes many cells
        /// sets it to false first, so the handler neither re-enters itself nor replaces loaded
        /// rates and amounts.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// An empty string means an unsaved voucher. It decides between add and edit in SaveOrEdit,
        /// whether Delete does anything, and whether Load clears the form. It is set after a
        /// successful add and by TransferView.
        /// </summary>
        string strTransferMasterId = "";
        /// <summary>
        /// This is the value returned when the to-go-down column is filled. In branch mode every
        /// line is sent to this go-down, because that column is hidden there.
        /// </summary>
        string strDefaultGodownId = "";
        /// <summary>
        /// The columns are costId, ledgerId, amount, branchId and BankAccount, all untyped and so
        /// stored as strings. The first row's branchId and BankAccount choose the branch and the
        /// paying ledger for the whole cost. The additional cost dialog replaces this table with
        /// its own.
        /// </summary>
        DataTable dtblAdditionalCost = new DataTable();
        /// <summary>
        /// Each of these five callers is set only by its CallFrom method. CheckWhenQuiting clears
        /// all five. A non-null caller makes Save (register only) and Delete close the form.
        /// </summary>
        frmTransferRegister objfrmRegister = null;
        frmVoucherSearch objfrmVoucherSearch = null;
        rptDayBook objrptDayBook = null;
        rptCashFlow objrptCashFlow = null;
        rptProfitAndLossDetails objrptDetails = null;
        #endregion

        public frmTransfer()
        {
            InitializeComponent();
        }

        #region functions
        /// <summary>
        /// true: branch to branch transfer; false: go-down to go-down transfer. The caption is what
        /// the callers look the open form up by, so it must stay exactly these texts.
        /// </summary>
        public void callfromMDI(bool isBranchTransfer)
        {
            isBranch = isBranchTransfer;
            if (isBranch)
            {
                this.Text = "Branch To Branch Transfer";
            }
            else
            {
                this.Text = "Go-down To Go-down Transfer";
            }
            // The destination branch can be picked only in branch mode. In go-down mode SaveOrEdit
            // uses this branch as both source and destination.
            lblBranchTo.Visible = isBranch;
            cmbBranchTo.Visible = isBranch;
            // The destination go-down column is shown only in go-down mode. In branch mode the
            // destination comes from strDefaultGodownId.
            dgvProduct.Columns["godownTo"].Visible = !isBranch;
        }

        /// <summary>
        /// Empties the form for a new transfer.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                // Clearing the id makes the next save an add rather than an update.
                strTransferMasterId = "";
                // The guard is off while the rows are removed, so no cell-change handling runs on
                // rows that are going away.
                isValueChange = false;
                dgvProduct.Rows.Clear();
                isValueChange = true;
                txtNarration.Text = "";
                txtLrNo.Text = "";
                txtTransportCompany.Text = "";
                cbxOptional.Checked = false;
                // A fresh cost table drops any cost entered for the previous voucher. The table
                // the dialog was given earlier is no longer referenced here.
                AdditionalCostColumnAdd();
                lblAdditionalCost.Text = "0";
                lblTotal.Text = "0";
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                btnDelete.Enabled = false;
                // This value must lie inside the MinDate..MaxDate range set in the Load event. The
                // Load event sets that range before it calls this method.
                dtpDate.Value = PublicVariables._currentDate;
                // This fills txtVoucherNo with a proposed number. On add, SaveOrEdit shows a
                // message if the stored number differs from it.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Stock Transfer");
                cmbBranchTo.SelectedIndex = -1;
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                // Each catch block in this form shows the exception text after its own short
                // prefix, so the message tells which method failed.
                DravitroMessage.Show("ST1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void AdditionalCostColumnAdd()
        {
            // A new table is built instead of clearing the old one. A table still held by the cost
            // dialog is therefore left as it is.
            dtblAdditionalCost = new DataTable();
            dtblAdditionalCost.Columns.Add("costId");
            dtblAdditionalCost.Columns.Add("ledgerId");
            dtblAdditionalCost.Columns.Add("amount");
            dtblAdditionalCost.Columns.Add("branchId");
            dtblAdditionalCost.Columns.Add("BankAccount");
        }

        /// <summary>
        /// Sum of the amounts of the grid; the grand total adds the additional cost.
        /// </summary>
        public decimal CalculateTotalAmount()
        {
            // Only item amounts are counted here; SaveOrEdit adds the additional cost for the
            // grand total. Rows of 10.5 and 4 give 14.5 in lblTotal.
            decimal decTotal = 0;
            foreach (DataGridViewRow row in dgvProduct.Rows)
            {
                // The new-entry row and empty amount cells are skipped. A non-numeric amount would
                // make decimal.Parse throw, but the cell handler always writes a decimal.
                if (!row.IsNewRow && row.Cells["amount"].Value != null && row.Cells["amount"].Value.ToString() != "")
                {
                    decTotal += decimal.Parse(row.Cells["amount"].Value.ToString());
                }
            }
            // Updating the label is a side effect, so every caller also refreshes the on-screen
            // total.
            lblTotal.Text = decTotal.ToString();
            return decTotal;
        }

        public decimal AdditionalCostTotal()
        {
            // Rows with an empty amount are skipped. Amounts of "2" and "3" give 5, and an empty
            // table gives 0.
            decimal decAmount = 0;
            foreach (DataRow dr in dtblAdditionalCost.Rows)
            {
                if (dr["amount"].ToString() != "")
                    decAmount += decimal.Parse(dr["amount"].ToString());
            }
            return decAmount;
        }

        /// <summary>
        /// Fills the go-down and batch columns and, in branch mode, the branch to go to.
        /// </summary>
        public void FillCombos()
        {
            try
            {
                // Both go-down columns get the same list. Only the second call's return value is
                // kept, as the default destination.
                objTransactionsGeneralFill.FillGodownToGridComboColumn(godownFrom);
                strDefaultGodownId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godownTo);
                // The batch column takes its first table column as the id and its second as the
                // display name.
                DataTable dtblBatch = SPBatch.BatchViewAll();
                batch.DataSource = dtblBatch;
                batch.ValueMember = dtblBatch.Columns[0].ColumnName;
                batch.DisplayMember = dtblBatch.Columns[1].ColumnName;
                BranchSP spBranch = new BranchSP();
                DataTable dtblBranch = spBranch.BranchViewAll("");
                // A branch does not transfer to itself.
                foreach (DataRow dr in dtblBranch.Select("branchId = '" + PublicVariables._branchId + "'"))
                {
                    dtblBranch.Rows.Remove(dr);
                }
                cmbBranchTo.DataSource = dtblBranch;
                cmbBranchTo.DisplayMember = "branchName";
                cmbBranchTo.ValueMember = "branchId";
                // No branch is preselected, so the user must choose one. EverythingOk and
                // btnAdditionalCost_Click refuse to go on while none is chosen.
                cmbBranchTo.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A row is complete with a product, a quantity other than zero, a unit and both
        /// go-downs (the to-go-down only in go-down mode).
        /// </summary>
        public bool RowComplete(DataGridViewRow row)
        {
            // godownTo is required only in go-down mode, because in branch mode the column is
            // hidden and its value is never used.
            string[] strCells = isBranch ? new string[] { "productCode", "quantity", "unitPerQty", "godownFrom" } : new string[] { "productCode", "quantity", "unitPerQty", "godownFrom", "godownTo" };
            foreach (string str in strCells)
            {
                if (row.Cells[str].Value == null || row.Cells[str].Value.ToString() == "")
                    return false;
            }
            decimal decQty = 0;
            // A quantity that does not parse leaves decQty at 0, so the row counts as incomplete.
            // A negative quantity passes this check.
            decimal.TryParse(row.Cells["quantity"].Value.ToString(), out decQty);
            return decQty != 0;
        }

        public bool EverythingOk()
        {
            // EndEdit commits the cell that is still being edited. Without it, its typed value
            // would be neither checked nor saved.
            dgvProduct.EndEdit();
            // SelectedValue is null when nothing is chosen. The text check also catches a blank
            // selection.
            if (isBranch && (cmbBranchTo.SelectedValue == null || cmbBranchTo.Text.Trim() == ""))
            {
                DravitroMessage.Show("Select the branch to transfer to", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbBranchTo.Focus();
                return false;
            }
            // Only complete rows are counted. The first incomplete row stops validation with a
            // message naming its 1-based row number.
            int inCount = 0;
            foreach (DataGridViewRow row in dgvProduct.Rows)
            {
                if (row.IsNewRow)
                    continue;
                if (!RowComplete(row))
                {
                    DravitroMessage.Show("Row " + (row.Index + 1) + " contains invalid entries", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvProduct.Focus();
                    return false;
                }
                // The two go-downs are compared as strings of the cell values. Moving stock into
                // the same go-down is refused.
                if (!isBranch && row.Cells["godownFrom"].Value.ToString() == row.Cells["godownTo"].Value.ToString())
                {
                    DravitroMessage.Show("Go-downs of row " + (row.Index + 1) + " are the same", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvProduct.Focus();
                    return false;
                }
                inCount++;
            }
            // A grid holding only the new-entry row gives 0 here and blocks the save.
            if (inCount == 0)
            {
                DravitroMessage.Show("Can't save transfer without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dgvProduct.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves a new transfer or updates the open one. On update the old lines (and their stock
        /// postings) are deleted and written again.
        /// </summary>
        public void SaveOrEdit()
        {
            // The flag is reset first, so an exception anywhere below leaves it false for
            // btnSave_Click.
            isSaveDone = false;
            try
            {
                TransferMasterInfo infoMaster = new TransferMasterInfo();
                decimal decAdditionalCost = AdditionalCostTotal();
                infoMaster.TransferNo = txtVoucherNo.Text;
                infoMaster.Date = dtpDate.Value.Date;
                infoMaster.BranchIdFrom = PublicVariables._branchId;
                // In go-down mode both branch ids are this branch. Only the go-downs on each line
                // then differ.
                infoMaster.BranchIdTo = isBranch ? cmbBranchTo.SelectedValue.ToString() : PublicVariables._branchId;
                infoMaster.LrNo = txtLrNo.Text.Trim();
                infoMaster.TransportCompany = txtTransportCompany.Text.Trim();
                infoMaster.TotalAdditionalCost = decAdditionalCost;
                // This call also refreshes lblTotal. Items worth 14.5 with a cost of 2 give a
                // grand total of 16.5.
                infoMaster.GrandTotal = CalculateTotalAmount() + decAdditionalCost;
                infoMaster.Narration = txtNarration.Text.Trim();
                infoMaster.Optional = cbxOptional.Checked;
                // The mode is stored with the master: true for branch transfer, false for go-down
                // transfer.
                infoMaster.Status = isBranch;
                infoMaster.UserId = PublicVariables._currentUserId;
                infoMaster.BranchId = PublicVariables._branchId;
                // The paying cash/bank ledger of the additional cost is kept in extra1, so that the
                // cost can be posted again on an update without reopening its dialog.
                infoMaster.Extra1 = dtblAdditionalCost.Rows.Count > 0 ? dtblAdditionalCost.Rows[0]["BankAccount"].ToString() : "";
                infoMaster.Extra2 = "";
                // This is decided before the add sets strTransferMasterId. Both the success
                // message and the later steps use it.
                bool isNew = strTransferMasterId == "";
                if (isNew)
                {
                    // The returned row holds the new master id in column 0 and the voucher number
                    // actually stored in column 1.
                    DataTable dtbl = SpMaster.TransferMasterAdd(infoMaster);
                    strTransferMasterId = dtbl.Rows[0][0].ToString();
                    if (dtbl.Rows[0][1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0][1].ToString(),
                            "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    infoMaster.TransferMasterId = strTransferMasterId;
                    SpMaster.TransferMasterEdit(infoMaster);
                    // The master is updated first, then every detail line of this voucher is
                    // deleted. The loop below writes the grid's lines again, so an update never
                    // leaves old and new lines side by side.
                    SpMaster.StockTransferDeleteDetails(strTransferMasterId);
                }
                // One info object is reused for all lines. Each field is overwritten on every
                // pass, so every field that varies per line must be set inside the loop.
                TransferDetailsInfo infoDetails = new TransferDetailsInfo();
                infoDetails.TransferMasterId = strTransferMasterId;
                infoDetails.Extra1 = "";
                infoDetails.Extra2 = "";
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    infoDetails.ProductCode = row.Cells["productCode"].Value.ToString();
                    infoDetails.Quantity = decimal.Parse(row.Cells["quantity"].Value.ToString());
                    infoDetails.UnitId = row.Cells["unitPerQty"].Value.ToString();
                    // An empty or missing rate is stored as 0.
                    infoDetails.Rate = decimal.Parse(row.Cells["rate"].Value == null || row.Cells["rate"].Value.ToString() == "" ? "0" : row.Cells["rate"].Value.ToString());
                    // The amount is recomputed rather than read from the grid cell. For example, 3
                    // × 12.50 gives 37.50.
                    infoDetails.Amount = infoDetails.Quantity * infoDetails.Rate;
                    // An empty batch cell is stored as "1".
                    infoDetails.BatchId = row.Cells["batch"].Value == null || row.Cells["batch"].Value.ToString() == "" ? "1" : row.Cells["batch"].Value.ToString();
                    infoDetails.GodownIdFrom = row.Cells["godownFrom"].Value.ToString();
                    // In branch mode the goods arrive at the main location, which every branch has.
                    infoDetails.GodownIdTo = isBranch ? strDefaultGodownId : row.Cells["godownTo"].Value.ToString();
                    // Both branch ids go with each line, together with the from-go-down and
                    // to-go-down ids.
                    SpDetails.TransferDetailsAdd(infoDetails, infoMaster.BranchIdFrom, infoMaster.BranchIdTo);
                }
                // The cost is reposted after the lines, on both add and edit, using the paying
                // ledger kept in infoMaster.Extra1.
                SaveAdditionalCost(infoMaster);
                if (isNew)
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // This is reached only when no step threw. Writes made before an exception are not
                // undone here.
                isSaveDone = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The additional cost: each cost ledger debited, the paying cash/bank ledger credited with
        /// the sum, in the branch the cost dialog chose.
        /// </summary>
        public void SaveAdditionalCost(TransferMasterInfo infoMaster)
        {
            AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
            LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
            // The existing cost rows and ledger postings of this voucher are removed first.
            // Reposting on an update therefore never doubles them, and on a new voucher there is
            // nothing to delete.
            spAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Stock Transfer", strTransferMasterId);
            spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strTransferMasterId, "Stock Transfer");
            decimal decAdditionalCost = AdditionalCostTotal();
            // With no cost, or no paying ledger, only the deletion happens. Removing the cost of a
            // saved voucher therefore also clears its old postings.
            if (decAdditionalCost == 0 || infoMaster.Extra1 == "")
                return;
            // The first cost row decides the branch for all postings. An empty branchId, as
            // TransferView sets, falls back to the current branch.
            string strBranchId = dtblAdditionalCost.Rows[0]["branchId"].ToString() == "" ? PublicVariables._branchId : dtblAdditionalCost.Rows[0]["branchId"].ToString();
            // One posting object and one cost object are reused for every line. Only the ledger
            // and the amounts change inside the loop.
            LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
            infoLedgerPosting.Date = infoMaster.Date;
            infoLedgerPosting.VoucherType = "Stock Transfer";
            infoLedgerPosting.VoucherNo = strTransferMasterId;
            infoLedgerPosting.Optional = infoMaster.Optional;
            infoLedgerPosting.BranchId = strBranchId;
            infoLedgerPosting.Extra1 = "";
            infoLedgerPosting.Extra2 = "";
            AdditionalCostInfo infoAdditionalCost = new AdditionalCostInfo();
            infoAdditionalCost.VoucherType = "Stock Transfer";
            infoAdditionalCost.VoucherNo = strTransferMasterId;
            infoAdditionalCost.BranchId = strBranchId;
            infoAdditionalCost.Credit = 0;
            infoAdditionalCost.Extra1 = "";
            infoAdditionalCost.Extra2 = "";
            foreach (DataRow dr in dtblAdditionalCost.Rows)
            {
                // Rows without a ledger or an amount are skipped.
                if (dr["ledgerId"].ToString() == "" || dr["amount"].ToString() == "")
                    continue;
                // The chained assignment gives the cost row and the ledger posting the same
                // ledger, and the next line gives them the same debit.
                infoAdditionalCost.LedgerId = infoLedgerPosting.LedgerId = dr["ledgerId"].ToString();
                infoAdditionalCost.Debit = infoLedgerPosting.Debit = decimal.Parse(dr["amount"].ToString());
                infoLedgerPosting.Credit = 0;
                spAdditionalCost.AdditionalCostAdd(infoAdditionalCost);
                spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
            }
            // A single credit line posts the whole total to the paying ledger. Cost rows of 2 and
            // 3 give two debits of 2 and 3 and one credit of 5.
            infoLedgerPosting.LedgerId = infoMaster.Extra1;
            infoLedgerPosting.Debit = 0;
            infoLedgerPosting.Credit = decAdditionalCost;
            spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
        }

        /// <summary>
        /// Loads a saved transfer into the form.
        /// </summary>
        public void TransferView(string strMasterId)
        {
            try
            {
                TransferMasterInfo infoMaster = SpMaster.TransferMasterView(strMasterId);
                // Setting the id makes the next save an update of this voucher and the next delete
                // remove it.
                strTransferMasterId = strMasterId;
                txtVoucherNo.Text = infoMaster.TransferNo;
                dtpDate.Value = infoMaster.Date;
                // The destination branch is restored only in branch mode, since the combo is
                // hidden in go-down mode.
                if (isBranch)
                    SetComboValue(cmbBranchTo, infoMaster.BranchIdTo);
                txtLrNo.Text = infoMaster.LrNo;
                txtTransportCompany.Text = infoMaster.TransportCompany;
                txtNarration.Text = infoMaster.Narration;
                cbxOptional.Checked = infoMaster.Optional;
                DataTable dtbl = SpDetails.TransferDetails1ViewallbyMasterId(strMasterId);
                // With the guard off, filling product codes does not trigger the handler. The
                // handler would otherwise replace the stored rate with the current purchase rate
                // and recompute the amount.
                isValueChange = false;
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtbl.Rows)
                {
                    int i = dgvProduct.Rows.Add();
                    dgvProduct.Rows[i].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[i].Cells["productName"].Value = dr["productName"].ToString();
                    // The row's unit list must be filled before the unit is set, or
                    // SetComboCellValue finds no matching item.
                    objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, dr["productCode"].ToString(), i);
                    SetComboCellValue(dgvProduct.Rows[i].Cells["unitPerQty"], dr["unitId"].ToString());
                    SetComboCellValue(dgvProduct.Rows[i].Cells["godownFrom"], dr["godownIdFrom"].ToString());
                    if (!isBranch)
                        SetComboCellValue(dgvProduct.Rows[i].Cells["godownTo"], dr["godownIdTo"].ToString());
                    SetComboCellValue(dgvProduct.Rows[i].Cells["batch"], dr["batchId"].ToString());
                    // Quantity, rate and amount are shown exactly as stored, not recomputed.
                    dgvProduct.Rows[i].Cells["quantity"].Value = dr["quantity"].ToString();
                    dgvProduct.Rows[i].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[i].Cells["amount"].Value = dr["amount"].ToString();
                }
                isValueChange = true;
                // The cost table is rebuilt from the stored cost rows. branchId is left empty, so
                // SaveAdditionalCost uses the current branch. BankAccount comes from the master's
                // Extra1, which carries the paying ledger into the next update.
                AdditionalCostColumnAdd();
                AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
                DataTable dtblCost = spAdditionalCost.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Stock Transfer", strMasterId);
                foreach (DataRow dr in dtblCost.Rows)
                {
                    DataRow drNew = dtblAdditionalCost.NewRow();
                    drNew["costId"] = dr["costId"].ToString();
                    drNew["ledgerId"] = dr["ledgerId"].ToString();
                    drNew["amount"] = dr["amount"].ToString();
                    drNew["branchId"] = "";
                    drNew["BankAccount"] = infoMaster.Extra1;
                    dtblAdditionalCost.Rows.Add(drNew);
                }
                // The label shows the cost only. The next call refreshes the item total in
                // lblTotal.
                lblAdditionalCost.Text = AdditionalCostTotal().ToString();
                CalculateTotalAmount();
                // These captions put the form into update mode. btnSave_Click reads the Save
                // caption to choose its question.
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Puts a stored id into a combo cell as the item of its list with that id (the lists hold
        /// typed ids), so that the cell shows the item's name.
        /// </summary>
        public void SetComboCellValue(DataGridViewCell cell, string strValue)
        {
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)cell.OwningColumn;
            DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)cell;
            // A cell's own list, such as the per-row unit list, takes precedence over the column's
            // list.
            DataTable dtbl = (cmbCell.DataSource ?? column.DataSource) as DataTable;
            string strValueMember = cmbCell.ValueMember != "" ? cmbCell.ValueMember : column.ValueMember;
            // The plain string is set first, so the cell keeps the id even when no list or no
            // matching item exists.
            cell.Value = strValue;
            if (dtbl != null && strValueMember != "")
            {
                foreach (DataRow dr in dtbl.Rows)
                {
                    // The ids are compared as text, and then the list's own typed value is
                    // assigned. A list holding integer 5 and a stored "5" leave the cell holding
                    // integer 5, which the combo cell can display.
                    if (dr[strValueMember].ToString() == strValue)
                    {
                        cell.Value = dr[strValueMember];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the item of a bound combo box whose id is the stored id.
        /// </summary>
        public void SetComboValue(ComboBox cmb, string strValue)
        {
            DataTable dtbl = cmb.DataSource as DataTable;
            // An unbound combo is left as it is.
            if (dtbl == null)
                return;
            foreach (DataRow dr in dtbl.Rows)
            {
                if (dr[cmb.ValueMember].ToString() == strValue)
                {
                    // If no row matches, the current selection stays.
                    cmb.SelectedValue = dr[cmb.ValueMember];
                    return;
                }
            }
        }

        /// <summary>
        /// This caller does not call callfromMDI, so the form keeps the mode it already has.
        /// </summary>
        public void CallFromRegister(frmTransferRegister frm, string strMasterId)
        {
            objfrmRegister = frm;
            TransferView(strMasterId);
        }

        /// <summary>
        /// Each of these CallFrom methods remembers its caller for CheckWhenQuiting, sets the mode,
        /// and then loads the voucher, so the mode is in place before TransferView reads it.
        /// </summary>
        public void CallFromVoucher(frmVoucherSearch frm, string strMasterId, bool isBranchTransfer)
        {
            objfrmVoucherSearch = frm;
            callfromMDI(isBranchTransfer);
            TransferView(strMasterId);
        }

        /// <summary>
        /// The day book is remembered the same way and refilled when this form closes.
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strMasterId, bool isBranchTransfer)
        {
            objrptDayBook = frm;
            callfromMDI(isBranchTransfer);
            TransferView(strMasterId);
        }

        /// <summary>
        /// The cash flow report is remembered the same way and refilled when this form closes.
        /// </summary>
        public void CallFromCashFlow(rptCashFlow frm, string strMasterId, bool isBranchTransfer)
        {
            objrptCashFlow = frm;
            callfromMDI(isBranchTransfer);
            TransferView(strMasterId);
        }

        /// <summary>
        /// The detailed report is remembered the same way and refilled when this form closes.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMasterId, bool isBranchTransfer)
        {
            objrptDetails = frm;
            callfromMDI(isBranchTransfer);
            TransferView(strMasterId);
        }

        /// <summary>
        /// The additional cost dialog hands its table back here when it closes.
        /// </summary>
        public void CallFromAdditonalcost(DataTable dtbl)
        {
            try
            {
                // btnAdditionalCost_Click disabled this form while the dialog was open, so it is
                // enabled again here.
                this.Enabled = true;
                // The dialog's table is used as it is. Its first row supplies the branch and
                // paying ledger for SaveAdditionalCost.
                dtblAdditionalCost = dtbl;
                lblAdditionalCost.Text = AdditionalCostTotal().ToString();
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The form that opened this voucher is enabled again and refilled.
        /// </summary>
        public void CheckWhenQuiting()
        {
            // Every caller that is set is enabled and refilled. Only the register is also brought
            // to the front.
            if (objfrmRegister != null)
            {
                objfrmRegister.Enabled = true;
                objfrmRegister.FillGrid();
                objfrmRegister.BringToFront();
            }
            if (objfrmVoucherSearch != null)
            {
                objfrmVoucherSearch.Enabled = true;
                objfrmVoucherSearch.FillGrid();
            }
            if (objrptDayBook != null)
            {
                objrptDayBook.Enabled = true;
                objrptDayBook.FillGrid();
            }
            if (objrptCashFlow != null)
            {
                objrptCashFlow.Enabled = true;
                objrptCashFlow.FillGrid();
            }
            if (objrptDetails != null)
            {
                objrptDetails.Enabled = true;
                objrptDetails.FillGrid();
            }
            // Clearing the references makes a second call do nothing, and stops a later voucher
            // from refilling an old caller.
            objfrmRegister = null;
            objfrmVoucherSearch = null;
            objrptDayBook = null;
            objrptCashFlow = null;
            objrptDetails = null;
        }
        #endregion

        #region events
        private void frmTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                // The date can only be picked within the range given by PublicVariables._fromDate
                // and _toDate.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                FillCombos();
                // A voucher already loaded by a CallFrom method has an id, so it is not wiped when
                // the form first loads.
                if (strTransferMasterId == "")
                    ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A product code brings its name, units and purchase rate; quantity and rate give the
        /// amount.
        /// </summary>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This returns while code is filling cells, and for a header row, whose index is
                // -1.
                if (!isValueChange || e.RowIndex < 0)
                    return;
                DataGridViewRow row = dgvProduct.Rows[e.RowIndex];
                // The guard is off while rate and amount are written, so those writes do not run
                // this handler again.
                isValueChange = false;
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // A missing code is looked up as an empty string.
                    string strProductCode = row.Cells["productCode"].Value == null ? "" : row.Cells["productCode"].Value.ToString().Trim();
                    ProductInfo infoProduct = SPProduct.ProductView(strProductCode);
                    row.Cells["productName"].Value = infoProduct.ProductName;
                    objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProductCode, e.RowIndex);
                    SetComboCellValue(row.Cells["unitPerQty"], infoProduct.UnitId);
                    // A new product code starts with its purchase rate, which the user may change
                    // afterwards.
                    row.Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProductCode).ToString();
                }
                decimal decQty = 0, decRate = 0;
                decimal.TryParse(row.Cells["quantity"].Value == null ? "" : row.Cells["quantity"].Value.ToString(), out decQty);
                decimal.TryParse(row.Cells["rate"].Value == null ? "" : row.Cells["rate"].Value.ToString(), out decRate);
                // Text that does not parse counts as 0. A quantity of "2" and a rate of "7.25"
                // give an amount of 14.50.
                row.Cells["amount"].Value = decQty * decRate;
                isValueChange = true;
                CalculateTotalAmount();
            }
            catch (Exception ex)
            {
                // The guard is restored even after an error, so the grid keeps reacting to later
                // edits.
                isValueChange = true;
                DravitroMessage.Show("ST7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Errors the grid raises for values it cannot show or parse are suppressed instead of
            // being thrown.
            e.ThrowException = false;
        }

        private void dgvProduct_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Deleting rows changes the item total, so the label is refreshed.
            CalculateTotalAmount();
        }

        private void btnAdditionalCost_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog needs the destination branch, so this is the same check EverythingOk
                // makes.
                if (isBranch && (cmbBranchTo.SelectedValue == null || cmbBranchTo.Text.Trim() == ""))
                {
                    DravitroMessage.Show("Select the branch to transfer to", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBranchTo.Focus();
                    return;
                }
                BranchSP spBranch = new BranchSP();
                string strBranchFrom = spBranch.BranchView(PublicVariables._branchId).BranchName;
                frmAdditionalcost frm = new frmAdditionalcost();
                frm.MdiParent = this.MdiParent;
                // The dialog gets the current cost table, the source and destination branch names
                // and ids, the mode, and the item total. In go-down mode the source and
                // destination are both this branch.
                frm.CallFromTransferForm(this, dtblAdditionalCost, strBranchFrom, isBranch ? cmbBranchTo.Text : strBranchFrom,
                    PublicVariables._branchId, isBranch ? cmbBranchTo.SelectedValue.ToString() : PublicVariables._branchId, isBranch, CalculateTotalAmount());
                frm.Show();
                // The form stays disabled until the dialog hands its table back through
                // CallFromAdditonalcost.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                // The form is enabled again if opening the dialog failed, so it does not stay
                // locked.
                this.Enabled = true;
                DravitroMessage.Show("ST8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Demo limit: once 30 vouchers exist, new ones cannot be saved; saved ones can
                // still be updated.
                if (strTransferMasterId == "" && SpMaster.TransferMasterViewAll().Rows.Count >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo",
                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else if (EverythingOk())
                {
                    // ClearFunction and TransferView set the button caption, so the caption shows
                    // whether this is an add or an update.
                    string strQuestion = btnSave.Text == "Save" ? "Do you want to save?" : "Do you want to update?";
                    if (DravitroMessage.Show(strQuestion, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // This is captured before SaveOrEdit, because a successful add fills
                        // strTransferMasterId.
                        bool isEdit = strTransferMasterId != "";
                        SaveOrEdit();
                        // A failed save keeps the entries.
                        if (isSaveDone && isEdit && objfrmRegister != null)
                        {
                            // Closing runs CheckWhenQuiting, which refills the register with the
                            // updated voucher.
                            this.Close();
                            return;
                        }
                        // Otherwise the form is emptied for the next voucher.
                        if (isSaveDone)
                            ClearFunction();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete does nothing for an unsaved voucher.
                if (strTransferMasterId != "")
                {
                    if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
                        LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                        // The cost rows and ledger postings of this voucher are deleted before its
                        // master.
                        spAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Stock Transfer", strTransferMasterId);
                        spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strTransferMasterId, "Stock Transfer");
                        SpMaster.TransferMasterDelete(strTransferMasterId);
                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        // If another form opened this voucher, the form closes so that the opener
                        // is refilled.
                        if (objfrmRegister != null || objfrmVoucherSearch != null || objrptDayBook != null || objrptCashFlow != null || objrptDetails != null)
                        {
                            this.Close();
                            return;
                        }
                        ClearFunction();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ST10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmTransfer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing the form, whether Escape, the Close button, or closing after
            // save or delete, runs this, so the opener is always enabled again.
            CheckWhenQuiting();
        }

        private void frmTransfer_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, and Ctrl+S runs the same path as the Save button.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.S && e.Control)
            {
                btnSave_Click(sender, e);
            }
        }
        #endregion
    }
}
