/*
 * Holds one manufacturing journal: a header with the finished product, its quantity, unit, go-down
 * and batch; a grid of material rows, each with quantity, rate and amount; and two side tables.
 * dtblGdnAndBthDetails keeps the go-down and batch splits that frmManufacturingJournalpopup
 * returns, and dtblAdditionalCost keeps the cost lines that frmAdditionalcost returns. Saving
 * writes the master and detail rows, one outward stock posting per material split, one inward
 * posting for the product, and ledger postings for the additional cost; an update deletes and
 * rewrites all of these. strJournalMasterId decides between add and edit, and isValueChange stops
 * the grid handler from recalculating while code writes cells. A register, search or report opens
 * a saved journal through a CallFrom method, which remembers the caller so that CheckWhenQuiting
 * can re-enable and refill it when this form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Manufacturing journal: one finished product made (master, ManufacturingJournalMasterSP)
    /// from the products of the grid (ManufacturingJournalDetailsSP). The go-downs and batches the
    /// materials come from are chosen in frmManufacturingJournalpopup. Stock postings (voucher type
    /// "Manufacturing Journal", voucher no = master id): the materials go out, the product comes in
    /// at the cost of the materials plus the additional cost.
    /// </summary>
    internal partial class frmManufacturingJournal : Form
    {
        #region variable declarations
        General objGeneral = new General();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ManufacturingJournalMasterSP SpMaster = new ManufacturingJournalMasterSP();
        ManufacturingJournalDetailsSP SpDetails = new ManufacturingJournalDetailsSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        ProductSP SPProduct = new ProductSP();
        BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Guard for dgvProduct_CellValueChanged: code that writes cells sets it to false first, so
        /// the handler neither reruns its product lookup nor recalculates while those writes
        /// happen, and sets it back to true afterwards.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// "" means a new, unsaved journal; otherwise it is the saved master id, which SaveOrEdit
        /// uses to choose edit over add and which every stock, ledger and cost posting stores as
        /// its voucher number.
        /// </summary>
        string strJournalMasterId = "";
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// Created only by ColumnAdd, so it is null until ClearFunction or JournalView has run; its
        /// rows are keyed by prdCode, with several rows per product when the quantity is split.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Replaced as a whole by CallFromAdditonalcost and rebuilt empty by
        /// AdditionalCostColumnAdd; every row carries the same paying ledger in BankAccount.
        /// </summary>
        DataTable dtblAdditionalCost = new DataTable();
        /// <summary>
        /// The form that opened this journal, if any; CheckWhenQuiting re-enables and refills it,
        /// and btnSave_Click and btnDelete_Click close this form when it is set.
        /// </summary>
        frmManufacturingJounralRegsiter objfrmRegister = null;
        frmVoucherSearch objfrmVoucherSearch = null;
        rptDayBook objrptDayBook = null;
        rptCashFlow objrptCashFlow = null;
        rptProfitAndLossDetails objrptDetails = null;
        #endregion

        public frmManufacturingJournal()
        {
            InitializeComponent();
        }

        #region functions
        /// <summary>
        /// Go-down and batch rows of the materials; the same columns frmManufacturingJournalpopup
        /// fills.
        /// </summary>
        public void ColumnAdd()
        {
            // A new table each time, so every earlier split is dropped; columns added by name
            // alone are string columns, which is why qty and rate are parsed with decimal.Parse
            // wherever they are read.
            dtblGdnAndBthDetails = new DataTable();
            dtblGdnAndBthDetails.Columns.Add("prdCode");
            dtblGdnAndBthDetails.Columns.Add("id");
            dtblGdnAndBthDetails.Columns.Add("godown");
            dtblGdnAndBthDetails.Columns.Add("batch");
            dtblGdnAndBthDetails.Columns.Add("mfd");
            dtblGdnAndBthDetails.Columns.Add("expd");
            dtblGdnAndBthDetails.Columns.Add("qty");
            dtblGdnAndBthDetails.Columns.Add("rate");
            dtblGdnAndBthDetails.Columns.Add("unit");
        }

        public void AdditionalCostColumnAdd()
        {
            // Same as ColumnAdd: the old cost lines are discarded. SaveOrEdit reads the paying
            // ledger from BankAccount of row 0, and JournalView fills that column in every row it
            // loads.
            dtblAdditionalCost = new DataTable();
            dtblAdditionalCost.Columns.Add("costId");
            dtblAdditionalCost.Columns.Add("ledgerId");
            dtblAdditionalCost.Columns.Add("amount");
            dtblAdditionalCost.Columns.Add("branchId");
            dtblAdditionalCost.Columns.Add("BankAccount");
        }

        /// <summary>
        /// Empties the form for a new journal.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                // Clearing the id makes the next save an add, not an edit of the journal shown
                // before; the caller references are left as they are.
                strJournalMasterId = "";
                // Keeps the cell handler quiet during the clear; RowsRemoved still runs and sets
                // the total label from the empty grid.
                isValueChange = false;
                dgvProduct.Rows.Clear();
                isValueChange = true;
                // Fresh side tables, so splits and costs of the previous journal cannot reach the
                // next save.
                ColumnAdd();
                AdditionalCostColumnAdd();
                cmbProduct.SelectedIndex = -1;
                txtQuantity.Text = "";
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                lblAdditionalCost.Text = "0";
                lblTotal.Text = "0";
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                btnDelete.Enabled = false;
                dtpDate.Value = PublicVariables._currentDate;
                // The next number for the voucher type; SaveOrEdit reports it if the stored number
                // turns out different.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Manufacturing Journal");
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The products to make, the go-downs (as the grid go-down columns get them) and the
        /// batches.
        /// </summary>
        public void FillCombos()
        {
            try
            {
                DataTable dtblProduct = SPProduct.ProductViewAllActive();
                cmbProduct.DataSource = dtblProduct;
                cmbProduct.DisplayMember = "productName";
                cmbProduct.ValueMember = "productCode";
                // A throwaway grid combo column is filled only to borrow its list, display and
                // value members, so the header go-down list is the same one the grid go-down
                // columns show.
                DataGridViewComboBoxColumn godown = new DataGridViewComboBoxColumn();
                objTransactionsGeneralFill.FillGodownToGridComboColumn(godown);
                cmbGodown.DataSource = godown.DataSource;
                cmbGodown.DisplayMember = godown.DisplayMember;
                cmbGodown.ValueMember = godown.ValueMember;
                DataTable dtblBatch = SPBatch.BatchViewAll();
                cmbBatch.DataSource = dtblBatch;
                // Batch ids come from the first column of the batch table and names from the
                // second, whatever those columns are called.
                cmbBatch.ValueMember = dtblBatch.Columns[0].ColumnName;
                cmbBatch.DisplayMember = dtblBatch.Columns[1].ColumnName;
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Sums the amount cells of every row except the new-row placeholder, skipping empty cells;
        /// text that isn't a number makes decimal.Parse throw to the caller. Rows of 2 × 5 = 10 and
        /// 3 × 4 = 12 give 22, which is written to lblTotal and returned.
        /// </summary>
        public decimal CalculateTotalAmount()
        {
            decimal decTotal = 0;
            foreach (DataGridViewRow row in dgvProduct.Rows)
            {
                if (!row.IsNewRow && row.Cells["amount"].Value != null && row.Cells["amount"].Value.ToString() != "")
                {
                    decTotal += decimal.Parse(row.Cells["amount"].Value.ToString());
                }
            }
            lblTotal.Text = decTotal.ToString();
            return decTotal;
        }

        /// <summary>
        /// Sums the amount column, skipping empty values; unlike CalculateTotalAmount it writes no
        /// label, so callers set lblAdditionalCost themselves.
        /// </summary>
        public decimal AdditionalCostTotal()
        {
            decimal decAmount = 0;
            foreach (DataRow dr in dtblAdditionalCost.Rows)
            {
                if (dr["amount"].ToString() != "")
                    decAmount += decimal.Parse(dr["amount"].ToString());
            }
            return decAmount;
        }

        public bool EverythingOk()
        {
            // Commits the cell still being typed in, so the checks below see its value and not the
            // one before the edit.
            dgvProduct.EndEdit();
            decimal decQty = 0;
            if (cmbProduct.SelectedValue == null || cmbProduct.Text == "")
            {
                DravitroMessage.Show("Select the product to manufacture", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbProduct.Focus();
                return false;
            }
            // A positive quantity is required; SaveOrEdit later divides the cost total by this
            // quantity.
            if (!decimal.TryParse(txtQuantity.Text, out decQty) || decQty <= 0)
            {
                DravitroMessage.Show("Enter the quantity to manufacture", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtQuantity.Focus();
                return false;
            }
            int inCount = 0;
            foreach (DataGridViewRow row in dgvProduct.Rows)
            {
                if (row.IsNewRow)
                    continue;
                decimal decRowQty = 0;
                // A row needs a product code, a unit cell that is not null, and a quantity that
                // parses and is not zero; the rate is not checked here, because SaveOrEdit treats
                // an empty rate as 0.
                if (row.Cells["productCode"].Value == null || row.Cells["productCode"].Value.ToString() == "" || row.Cells["unitPerQty"].Value == null ||
                    !decimal.TryParse(row.Cells["quantity"].Value == null ? "" : row.Cells["quantity"].Value.ToString(), out decRowQty) || decRowQty == 0)
                {
                    DravitroMessage.Show("Row " + (row.Index + 1) + " contains invalid entries", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvProduct.Focus();
                    return false;
                }
                // The finished product may not appear among its own materials.
                if (row.Cells["productCode"].Value.ToString() == cmbProduct.SelectedValue.ToString())
                {
                    DravitroMessage.Show("A product can't be made from itself", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvProduct.Focus();
                    return false;
                }
                inCount++;
            }
            // Only rows that passed every check are counted; the new-row placeholder never is.
            if (inCount == 0)
            {
                DravitroMessage.Show("Can't save manufacturing journal without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dgvProduct.Focus();
                return false;
            }
            return true;
        }

        public void AddToStockPosting(string strProductCode, string strGodownId, string strBatchId, string strUnitId, decimal decInward, decimal decOutward, decimal decRate)
        {
            // Writes one stock row for the journal; because VoucherNo is strJournalMasterId,
            // SaveOrEdit calls this only after the master id is known. Callers pass zero for one
            // of inward and outward.
            StockPostingInfo info = new StockPostingInfo();
            info.Date = dtpDate.Value.Date;
            info.VoucherType = "Manufacturing Journal";
            info.VoucherNo = strJournalMasterId;
            info.ProductCode = strProductCode;
            info.GodownId = strGodownId;
            info.BatchId = strBatchId;
            info.UnitId = strUnitId;
            info.InwardQty = decInward;
            info.OutwardQty = decOutward;
            info.Rate = decRate;
            info.Optional = cbxOptional.Checked;
            info.Extra1 = "";
            info.Extra2 = "";
            SPStockPosting.StockPostingAdd(info);
        }

        /// <summary>
        /// Saves a new journal or updates the open one; on update the old lines and postings are
        /// deleted and written again.
        /// </summary>
        public void SaveOrEdit()
        {
            // Reset first, so that any exception below leaves it false and btnSave_Click keeps the
            // entries on screen.
            isSaveDone = false;
            try
            {
                ManufacturingJournalMasterInfo infoMaster = new ManufacturingJournalMasterInfo();
                infoMaster.JournalNo = txtVoucherNo.Text;
                infoMaster.Date = dtpDate.Value.Date;
                // EverythingOk has already made sure a product is selected and the quantity
                // parses.
                infoMaster.ProductCode = cmbProduct.SelectedValue.ToString();
                infoMaster.Quantity = decimal.Parse(txtQuantity.Text);
                infoMaster.UnitId = cmbUnit.SelectedValue == null ? "" : cmbUnit.SelectedValue.ToString();
                infoMaster.Narration = txtNarration.Text.Trim();
                infoMaster.Optional = cbxOptional.Checked;
                infoMaster.UserId = PublicVariables._currentUserId;
                infoMaster.BranchId = PublicVariables._branchId;
                // The paying cash/bank ledger of the additional cost, so that an update can post the
                // cost again without reopening its dialog.
                infoMaster.Extra1 = dtblAdditionalCost.Rows.Count > 0 ? dtblAdditionalCost.Rows[0]["BankAccount"].ToString() : "";
                infoMaster.Extra2 = "";
                // With nothing selected, the product is posted to go-down "Primary Location" and
                // batch "1", the same defaults used for materials without a split.
                infoMaster.GodownId = cmbGodown.SelectedValue == null ? "Primary Location" : cmbGodown.SelectedValue.ToString();
                infoMaster.BatchId = cmbBatch.SelectedValue == null ? "1" : cmbBatch.SelectedValue.ToString();
                bool isNew = strJournalMasterId == "";
                if (isNew)
                {
                    // Row 0 of the result holds the new master id in column 0 and the voucher
                    // number actually stored in column 1; the user is told when that number
                    // differs from the one shown.
                    DataTable dtbl = SpMaster.ManufacturingJournalMasterAdd(infoMaster);
                    strJournalMasterId = dtbl.Rows[0][0].ToString();
                    if (dtbl.Rows[0][1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0][1].ToString(),
                            "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // On edit, the master is updated in place, then every detail line is deleted
                    // by its id and the stock postings of this voucher type and number in this
                    // branch are removed; SaveAdditionalCost removes the cost and ledger postings.
                    infoMaster.JournalMasterId = strJournalMasterId;
                    SpMaster.ManufacturingJournalMasterEdit(infoMaster);
                    foreach (DataRow dr in SpDetails.ManufacturingJournalDetails1ViewallbyMasterId(strJournalMasterId).Rows)
                    {
                        SpDetails.ManufacturingJournalDetailsDelete(dr["journalDetailsId"].ToString());
                    }
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strJournalMasterId, "Manufacturing Journal", PublicVariables._branchId);
                }
                // One info object is reused for every row; each field is overwritten on each pass
                // before the add.
                ManufacturingJournalDetailsInfo infoDetails = new ManufacturingJournalDetailsInfo();
                infoDetails.JournalMasterId = strJournalMasterId;
                infoDetails.Extra1 = "";
                infoDetails.Extra2 = "";
                decimal decTotal = 0;
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    infoDetails.ProductCode = row.Cells["productCode"].Value.ToString();
                    infoDetails.Quantity = decimal.Parse(row.Cells["quantity"].Value.ToString());
                    infoDetails.UnitId = row.Cells["unitPerQty"].Value.ToString();
                    // An empty or missing rate is saved as 0.
                    infoDetails.Rate = decimal.Parse(row.Cells["rate"].Value == null || row.Cells["rate"].Value.ToString() == "" ? "0" : row.Cells["rate"].Value.ToString());
                    // The amount is recomputed from quantity × rate rather than read from the
                    // grid, for example 4 × 2.50 = 10.00, and decTotal collects these for the
                    // product's cost.
                    infoDetails.Amount = infoDetails.Quantity * infoDetails.Rate;
                    decTotal += infoDetails.Amount;
                    SpDetails.ManufacturingJournalDetailsAdd(infoDetails);
                    // Quotes in the code are doubled for the Select filter expression, so a code
                    // containing an apostrophe still matches its own split rows.
                    DataRow[] drSplit = dtblGdnAndBthDetails.Select("prdCode = '" + infoDetails.ProductCode.Replace("'", "''") + "'");
                    if (drSplit.Length > 0)
                    {
                        // One posting per go-down and batch chosen in the pop-up.
                        foreach (DataRow dr in drSplit)
                        {
                            string strBatchId = "1";
                            // A batch of "" or "NA" keeps the default id "1"; any other name is
                            // saved or updated with its dates to get an id, and empty or
                            // unparseable dates make DateTime.Parse throw, ending in the MJ3
                            // message.
                            if (dr["batch"].ToString() != "" && dr["batch"].ToString() != "NA")
                            {
                                BatchInfo infoBatch = new BatchInfo();
                                infoBatch.BatchName = dr["batch"].ToString();
                                infoBatch.Mfd = DateTime.Parse(dr["mfd"].ToString());
                                infoBatch.Expd = DateTime.Parse(dr["expd"].ToString());
                                infoBatch.Extra1 = "";
                                infoBatch.Extra2 = "";
                                strBatchId = SPBatch.BatchSaveorEditandGetId(infoBatch);
                            }
                            // Each split goes out with its own quantity and rate; an empty go-down
                            // falls back to "Primary Location".
                            AddToStockPosting(infoDetails.ProductCode, dr["godown"].ToString() == "" ? "Primary Location" : dr["godown"].ToString(), strBatchId,
                                infoDetails.UnitId, 0, decimal.Parse(dr["qty"].ToString()), decimal.Parse(dr["rate"].ToString()));
                        }
                    }
                    else
                    {
                        // No split chosen for this product: the whole row quantity goes out of the
                        // default go-down and batch at the row rate.
                        AddToStockPosting(infoDetails.ProductCode, "Primary Location", "1", infoDetails.UnitId, 0, infoDetails.Quantity, infoDetails.Rate);
                    }
                }
                // The product made carries the cost of its materials and of the additional cost.
                decimal decRate = (decTotal + AdditionalCostTotal()) / infoMaster.Quantity;
                // Inward posting of the finished product at the derived rate: materials of 10 + 12
                // = 22 plus an additional cost of 8, for a quantity of 5, give a rate of 30 / 5 =
                // 6.
                AddToStockPosting(infoMaster.ProductCode, infoMaster.GodownId, infoMaster.BatchId, infoMaster.UnitId, infoMaster.Quantity, 0, decRate);
                // Runs after the stock postings and uses the same master id for its voucher
                // number.
                SaveAdditionalCost(infoMaster);
                // Set only when every write above has succeeded.
                isSaveDone = true;
                if (isNew)
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each cost ledger debited, the paying cash/bank ledger credited with the sum.
        /// </summary>
        public void SaveAdditionalCost(ManufacturingJournalMasterInfo infoMaster)
        {
            AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
            LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
            // Old cost rows and ledger postings of this voucher are always removed first, so an
            // edit that drops its costs leaves none behind; for a new journal there is nothing to
            // remove.
            spAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Manufacturing Journal", strJournalMasterId);
            spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strJournalMasterId, "Manufacturing Journal");
            decimal decAdditionalCost = AdditionalCostTotal();
            // With no cost, or no paying ledger recorded, the method stops after the deletes and
            // posts nothing.
            if (decAdditionalCost == 0 || infoMaster.Extra1 == "")
                return;
            // One ledger posting and one cost object are reused for every line; only ledger id and
            // amounts change inside the loop.
            LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
            infoLedgerPosting.Date = infoMaster.Date;
            infoLedgerPosting.VoucherType = "Manufacturing Journal";
            infoLedgerPosting.VoucherNo = strJournalMasterId;
            infoLedgerPosting.Optional = infoMaster.Optional;
            infoLedgerPosting.BranchId = PublicVariables._branchId;
            infoLedgerPosting.Extra1 = "";
            infoLedgerPosting.Extra2 = "";
            AdditionalCostInfo infoAdditionalCost = new AdditionalCostInfo();
            infoAdditionalCost.VoucherType = "Manufacturing Journal";
            infoAdditionalCost.VoucherNo = strJournalMasterId;
            infoAdditionalCost.BranchId = PublicVariables._branchId;
            infoAdditionalCost.Credit = 0;
            infoAdditionalCost.Extra1 = "";
            infoAdditionalCost.Extra2 = "";
            foreach (DataRow dr in dtblAdditionalCost.Rows)
            {
                // Lines missing a ledger or an amount are skipped.
                if (dr["ledgerId"].ToString() == "" || dr["amount"].ToString() == "")
                    continue;
                infoAdditionalCost.LedgerId = infoLedgerPosting.LedgerId = dr["ledgerId"].ToString();
                infoAdditionalCost.Debit = infoLedgerPosting.Debit = decimal.Parse(dr["amount"].ToString());
                infoLedgerPosting.Credit = 0;
                spAdditionalCost.AdditionalCostAdd(infoAdditionalCost);
                spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
            }
            // The paying ledger is credited with the whole total: costs of 5 and 3 debit their
            // ledgers, and the bank or cash ledger gets a credit of 8.
            infoLedgerPosting.LedgerId = infoMaster.Extra1;
            infoLedgerPosting.Debit = 0;
            infoLedgerPosting.Credit = decAdditionalCost;
            spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
        }

        /// <summary>
        /// Loads a saved journal into the form.
        /// </summary>
        public void JournalView(string strMasterId)
        {
            try
            {
                // Setting the id makes the next save an edit of this journal.
                ManufacturingJournalMasterInfo infoMaster = SpMaster.ManufacturingJournalMasterView(strMasterId);
                strJournalMasterId = strMasterId;
                txtVoucherNo.Text = infoMaster.JournalNo;
                dtpDate.Value = infoMaster.Date;
                // Selecting the product raises cmbProduct_SelectedValueChanged, which rebinds
                // cmbUnit to that product's units, so the unit can only be set after this line.
                cmbProduct.SelectedValue = infoMaster.ProductCode;
                txtQuantity.Text = infoMaster.Quantity.ToString();
                // SetComboValue is used because the lists hold typed ids while the master holds
                // strings.
                SetComboValue(cmbUnit, infoMaster.UnitId);
                SetComboValue(cmbGodown, infoMaster.GodownId);
                SetComboValue(cmbBatch, infoMaster.BatchId);
                txtNarration.Text = infoMaster.Narration;
                cbxOptional.Checked = infoMaster.Optional;
                // The splits of any earlier journal are dropped before this journal's are read.
                ColumnAdd();
                // The guard is off while rows are filled, so the cell handler does not replace the
                // stored rate with the current purchase rate.
                isValueChange = false;
                dgvProduct.Rows.Clear();
                // One row per go-down and batch a material was taken from; the grid gets one row
                // per line, the go-down and batch table the rows of a chosen split.
                string strLastDetailsId = "";
                // The result has one row per split of a line; rows of the same detail id follow
                // each other, so a grid row is added only when the id changes.
                foreach (DataRow dr in SpDetails.ManufacturingJournalDetails1ViewallbyMasterId(strMasterId).Rows)
                {
                    if (dr["journalDetailsId"].ToString() != strLastDetailsId)
                    {
                        strLastDetailsId = dr["journalDetailsId"].ToString();
                        int i = dgvProduct.Rows.Add();
                        dgvProduct.Rows[i].Cells["productCode"].Value = dr["productCode"].ToString();
                        dgvProduct.Rows[i].Cells["productName"].Value = dr["productName"].ToString();
                        // The row's unit list is filled before the unit is set, so the stored unit
                        // matches an item of the cell's own list.
                        objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, dr["productCode"].ToString(), i);
                        SetComboCellValue(dgvProduct.Rows[i].Cells["unitPerQty"], dr["unitId"].ToString());
                        dgvProduct.Rows[i].Cells["quantity"].Value = dr["quantity"].ToString();
                        dgvProduct.Rows[i].Cells["rate"].Value = dr["rate"].ToString();
                        dgvProduct.Rows[i].Cells["amount"].Value = dr["amount"].ToString();
                    }
                    // Only splits away from the default location are restored, so a line drawn
                    // wholly from "Primary Location" saves again as a single default posting.
                    if (dr["godownId"].ToString() != "" && dr["godownId"].ToString() != "Primary Location")
                    {
                        DataRow drSplit = dtblGdnAndBthDetails.NewRow();
                        drSplit["prdCode"] = dr["productCode"].ToString();
                        drSplit["id"] = "";
                        drSplit["godown"] = dr["godownId"].ToString();
                        drSplit["batch"] = dr["batchName"].ToString();
                        drSplit["mfd"] = dr["mfd"].ToString();
                        drSplit["expd"] = dr["expd"].ToString();
                        drSplit["qty"] = dr["splitQty"].ToString();
                        drSplit["rate"] = dr["splitRate"].ToString();
                        drSplit["unit"] = dr["unitId"].ToString();
                        dtblGdnAndBthDetails.Rows.Add(drSplit);
                    }
                }
                isValueChange = true;
                AdditionalCostColumnAdd();
                AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
                // Each cost row gets the master's paying ledger in BankAccount, so the next
                // SaveOrEdit finds it in row 0 without reopening the cost dialog.
                foreach (DataRow dr in spAdditionalCost.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Manufacturing Journal", strMasterId).Rows)
                {
                    DataRow drNew = dtblAdditionalCost.NewRow();
                    drNew["costId"] = dr["costId"].ToString();
                    drNew["ledgerId"] = dr["ledgerId"].ToString();
                    drNew["amount"] = dr["amount"].ToString();
                    drNew["branchId"] = "";
                    drNew["BankAccount"] = infoMaster.Extra1;
                    dtblAdditionalCost.Rows.Add(drNew);
                }
                lblAdditionalCost.Text = AdditionalCostTotal().ToString();
                CalculateTotalAmount();
                // The button texts switch the form into edit mode; btnSave_Click picks its
                // question from btnSave.Text.
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Puts a stored id into a combo cell as the item of its list with that id (the lists hold
        /// typed ids), so that the cell shows the item's name.
        /// </summary>
        public void SetComboCellValue(DataGridViewCell cell, string strValue)
        {
            // A cell may have its own list, as the per-row unit lists filled by
            // FillUnitPerQtyComboForGrid do; otherwise the column's list is used.
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)cell.OwningColumn;
            DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)cell;
            DataTable dtbl = (cmbCell.DataSource ?? column.DataSource) as DataTable;
            string strValueMember = cmbCell.ValueMember != "" ? cmbCell.ValueMember : column.ValueMember;
            // The string stays as the value when no item matches; a value outside the list then
            // raises DataError, which dgvProduct_DataError suppresses.
            cell.Value = strValue;
            if (dtbl != null && strValueMember != "")
            {
                foreach (DataRow dr in dtbl.Rows)
                {
                    if (dr[strValueMember].ToString() == strValue)
                    {
                        // The typed value from the list replaces the string, so the cell equals
                        // its item and shows the item's name.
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
            // An unbound combo, or an id with no matching item, leaves the selection as it was.
            DataTable dtbl = cmb.DataSource as DataTable;
            if (dtbl == null)
                return;
            foreach (DataRow dr in dtbl.Rows)
            {
                if (dr[cmb.ValueMember].ToString() == strValue)
                {
                    cmb.SelectedValue = dr[cmb.ValueMember];
                    return;
                }
            }
        }

        /// <summary>
        /// Remembers the register for CheckWhenQuiting, then loads the journal; the other CallFrom
        /// methods below do the same for their own callers.
        /// </summary>
        public void CallFromRegister(frmManufacturingJounralRegsiter frm, string strMasterId)
        {
            objfrmRegister = frm;
            JournalView(strMasterId);
        }

        public void CallFromVoucherSearch(frmVoucherSearch frm, string strMasterId)
        {
            objfrmVoucherSearch = frm;
            JournalView(strMasterId);
        }

        public void CallFromDayBook(rptDayBook frm, string strMasterId)
        {
            objrptDayBook = frm;
            JournalView(strMasterId);
        }

        public void CallFromCashFlow(rptCashFlow frm, string strMasterId)
        {
            objrptCashFlow = frm;
            JournalView(strMasterId);
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMasterId)
        {
            objrptDetails = frm;
            JournalView(strMasterId);
        }

        /// <summary>
        /// The go-down and batch pop-up hands back the rows of one product; they replace that
        /// product's earlier rows, and their quantities and rate fill the product's grid row.
        /// </summary>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // An empty result changes nothing, so the product keeps its earlier splits.
                if (dtblPrdDtls.Rows.Count == 0)
                    return;
                // All returned rows are taken to belong to the product of the first row.
                string strProductCode = dtblPrdDtls.Rows[0]["prdCode"].ToString();
                // The product's earlier splits are removed before the new ones are imported, so
                // splits never pile up.
                foreach (DataRow dr in dtblGdnAndBthDetails.Select("prdCode = '" + strProductCode.Replace("'", "''") + "'"))
                {
                    dtblGdnAndBthDetails.Rows.Remove(dr);
                }
                decimal decQty = 0, decAmount = 0;
                foreach (DataRow dr in dtblPrdDtls.Rows)
                {
                    dtblGdnAndBthDetails.ImportRow(dr);
                    decQty += decimal.Parse(dr["qty"].ToString());
                    // Rows of 2 @ 5 and 3 @ 6 give quantity 5 and amount 28, so the grid row gets
                    // rate 28 / 5 = 5.6.
                    decAmount += decimal.Parse(dr["qty"].ToString()) * decimal.Parse(dr["rate"].ToString());
                }
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.Cells["productCode"].Value != null && row.Cells["productCode"].Value.ToString() == strProductCode)
                    {
                        // The guard is off so the cell handler neither reloads the product nor
                        // recomputes the amount just written.
                        isValueChange = false;
                        row.Cells["quantity"].Value = decQty;
                        // The unit of the first split row becomes the row's unit.
                        SetComboCellValue(row.Cells["unitPerQty"], dtblPrdDtls.Rows[0]["unit"].ToString());
                        row.Cells["rate"].Value = decQty == 0 ? 0 : decAmount / decQty;
                        row.Cells["amount"].Value = decAmount;
                        isValueChange = true;
                        // Only the first grid row with this product is updated.
                        break;
                    }
                }
                CalculateTotalAmount();
            }
            catch (Exception ex)
            {
                // Restores the guard in case the exception came while it was off.
                isValueChange = true;
                DravitroMessage.Show("MJ5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromAdditonalcost(DataTable dtbl)
        {
            try
            {
                // This form was disabled when the cost dialog opened; it is enabled again here.
                this.Enabled = true;
                // The dialog's table replaces the form's table as a whole, so its rows are what
                // SaveOrEdit posts.
                dtblAdditionalCost = dtbl;
                lblAdditionalCost.Text = AdditionalCostTotal().ToString();
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CheckWhenQuiting()
        {
            // Each caller is re-enabled and refilled so its grid shows the saved, updated or
            // deleted journal; only the register is also brought to the front.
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
            // All references are cleared, so a second call does nothing and the next journal
            // starts with no caller.
            objfrmRegister = null;
            objfrmVoucherSearch = null;
            objrptDayBook = null;
            objrptCashFlow = null;
            objrptDetails = null;
        }
        #endregion

        #region events
        private void frmManufacturingJournal_Load(object sender, EventArgs e)
        {
            try
            {
                // Dates outside the range held in PublicVariables cannot be picked.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                // The lists are filled before ClearFunction, which sets the product combo's index.
                FillCombos();
                // A journal already loaded through a CallFrom method is not wiped by the clear.
                if (strJournalMasterId == "")
                    ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbProduct_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // While a data source is being bound, SelectedValue can still be a DataRowView
                // rather than a product code; those calls are skipped.
                if (cmbProduct.SelectedValue == null || cmbProduct.SelectedValue is DataRowView)
                    return;
                UnitConversionSP spUnitConversion = new UnitConversionSP();
                // The unit list follows the chosen product; JournalView depends on this rebinding
                // when it sets the unit.
                cmbUnit.DataSource = spUnitConversion.UnitViewAllByProductCode(cmbProduct.SelectedValue.ToString());
                cmbUnit.DisplayMember = "unitName";
                cmbUnit.ValueMember = "unitId";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips writes made by code while the guard is off, and the header row.
                if (!isValueChange || e.RowIndex < 0)
                    return;
                DataGridViewRow row = dgvProduct.Rows[e.RowIndex];
                // The cell writes below raise this event again; the guard stops them from running
                // the handler twice.
                isValueChange = false;
                // A changed product code loads the product's name, its unit list, its default unit
                // and its purchase rate.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    string strProductCode = row.Cells["productCode"].Value == null ? "" : row.Cells["productCode"].Value.ToString().Trim();
                    ProductInfo infoProduct = SPProduct.ProductView(strProductCode);
                    row.Cells["productName"].Value = infoProduct.ProductName;
                    objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProductCode, e.RowIndex);
                    SetComboCellValue(row.Cells["unitPerQty"], infoProduct.UnitId);
                    row.Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProductCode).ToString();
                }
                decimal decQty = 0, decRate = 0;
                // TryParse turns empty or non-numeric text into 0, so the amount is then 0 rather
                // than an error; 3 × 4.5 gives 13.5.
                decimal.TryParse(row.Cells["quantity"].Value == null ? "" : row.Cells["quantity"].Value.ToString(), out decQty);
                decimal.TryParse(row.Cells["rate"].Value == null ? "" : row.Cells["rate"].Value.ToString(), out decRate);
                row.Cells["amount"].Value = decQty * decRate;
                isValueChange = true;
                CalculateTotalAmount();
            }
            catch (Exception ex)
            {
                // Restores the guard in case the exception came while it was off.
                isValueChange = true;
                DravitroMessage.Show("MJ9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The Details button of a row opens the go-down and batch pop-up for its product.
        /// </summary>
        private void dgvProduct_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the godownOrBatch column of a data row opens the pop-up.
                if (e.RowIndex < 0 || dgvProduct.Columns[e.ColumnIndex].Name != "godownOrBatch")
                    return;
                DataGridViewRow row = dgvProduct.Rows[e.RowIndex];
                // A row without a product has nothing to split.
                if (row.Cells["productCode"].Value == null || row.Cells["productCode"].Value.ToString() == "")
                    return;
                string strProductCode = row.Cells["productCode"].Value.ToString();
                // The pop-up gets a copy holding only this product's rows;
                // CallFromGodownAndBatchPopup later replaces the product's rows with what comes
                // back.
                DataTable dtbl = dtblGdnAndBthDetails.Clone();
                foreach (DataRow dr in dtblGdnAndBthDetails.Select("prdCode = '" + strProductCode.Replace("'", "''") + "'"))
                {
                    dtbl.ImportRow(dr);
                }
                // The pop-up spreads the row's quantity: with no split yet, it starts from the whole
                // quantity at the default go-down.
                if (dtbl.Rows.Count == 0)
                {
                    DataRow drNew = dtbl.NewRow();
                    drNew["prdCode"] = strProductCode;
                    drNew["id"] = "";
                    drNew["godown"] = "";
                    drNew["batch"] = "";
                    drNew["mfd"] = "";
                    drNew["expd"] = "";
                    drNew["qty"] = row.Cells["quantity"].Value == null || row.Cells["quantity"].Value.ToString() == "" ? "0" : row.Cells["quantity"].Value.ToString();
                    drNew["rate"] = row.Cells["rate"].Value == null || row.Cells["rate"].Value.ToString() == "" ? "0" : row.Cells["rate"].Value.ToString();
                    drNew["unit"] = row.Cells["unitPerQty"].Value == null ? "" : row.Cells["unitPerQty"].Value.ToString();
                    dtbl.Rows.Add(drNew);
                }
                dgvProduct.CurrentCell = row.Cells["productCode"];
                frmManufacturingJournalpopup frm = new frmManufacturingJournalpopup();
                frm.MdiParent = this.MdiParent;
                frm.CallFromManufacturingJounral(this, strProductCode, dtbl);
                // This form stays disabled while the pop-up is open.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                // Re-enables the form if the pop-up could not be opened.
                this.Enabled = true;
                DravitroMessage.Show("MJ10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Keeps a combo value that matches no list item from raising an exception out of the
            // grid.
            e.ThrowException = false;
        }

        private void dgvProduct_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // A deleted row no longer counts toward the total.
            CalculateTotalAmount();
        }

        private void btnAdditionalCost_Click(object sender, EventArgs e)
        {
            try
            {
                frmAdditionalcost frm = new frmAdditionalcost();
                frm.MdiParent = this.MdiParent;
                // The dialog gets the current cost rows and the material total; it hands its rows
                // back through CallFromAdditonalcost, which enables this form again.
                frm.CallFromManufacturingJounralForm(this, dtblAdditionalCost, CalculateTotalAmount());
                frm.Show();
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("MJ11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Demo limit: once 30 vouchers exist, new ones cannot be saved; saved ones can
                // still be updated.
                if (strJournalMasterId == "" && SpMaster.ManufacturingJournalMasterViewAll().Rows.Count >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo",
                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else if (EverythingOk())
                {
                    // The question follows the button text that ClearFunction and JournalView set.
                    string strQuestion = btnSave.Text == "Save" ? "Do you want to save?" : "Do you want to update?";
                    if (DravitroMessage.Show(strQuestion, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // Captured before SaveOrEdit, because saving a new journal fills
                        // strJournalMasterId.
                        bool isEdit = strJournalMasterId != "";
                        SaveOrEdit();
                        // A failed save keeps the entries.
                        if (isSaveDone && isEdit && objfrmRegister != null)
                        {
                            // After an edit opened from the register, closing the form lets
                            // FormClosing refresh the register through CheckWhenQuiting.
                            this.Close();
                            return;
                        }
                        // Otherwise the form is emptied for the next journal.
                        if (isSaveDone)
                            ClearFunction();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJ12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (strJournalMasterId != "")
                {
                    if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
                        LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                        // Cost rows, ledger postings and stock postings are removed before the
                        // master, using the same voucher type and number SaveOrEdit wrote them
                        // under.
                        spAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Manufacturing Journal", strJournalMasterId);
                        spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strJournalMasterId, "Manufacturing Journal");
                        SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strJournalMasterId, "Manufacturing Journal", PublicVariables._branchId);
                        SpMaster.ManufacturingJournalMasterDelete(strJournalMasterId);
                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        // A journal opened from any caller closes after deletion, so that caller
                        // is refreshed; one opened directly is cleared instead.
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
                DravitroMessage.Show("MJ13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmManufacturingJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path, whether button, Escape or window close, refreshes the caller here.
            CheckWhenQuiting();
        }

        private void frmManufacturingJournal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.S && e.Control)
            {
                // Ctrl+S runs the same checks and confirmation as the Save button.
                btnSave_Click(sender, e);
            }
        }
        #endregion
    }
}
