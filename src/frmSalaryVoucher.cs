using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Salary Voucher: pays the salary of a month to the ticked employees of a designation from a
    /// cash or bank account. One voucher a month and branch (SalaryMasterViewByMonthAndBranchId);
    /// each employee paid has one SalaryDetails1 row (salary, bonus, deduction, loss of pay). The
    /// whole voucher is posted again on each save under "Salary Voucher": the gross salary to the
    /// Salary ledger (Dr), the advances of the month back to Advance Payment (Cr) and the net
    /// paid to the cash/bank ledger (Cr). The cash/bank ledger is kept in the master's Extra1.
    /// The day book, cash flow and detailed profit and loss reports open a voucher with
    /// CallFromDaybook/CallFromCashFlow/CallFromDetailedReport and get it back refreshed.
    /// </summary>
    partial class frmSalaryVoucher : Form
    {
        SalaryMasterSP SPSalaryMaster = new SalaryMasterSP();
        SalaryDetails1SP SPSalaryDetails1 = new SalaryDetails1SP();
        string strMasterId = "";            // voucher of the month shown, "" when none
        bool isLoaded = false;
        rptDayBook objDayBook = null;
        rptCashFlow objCashFlow = null;
        rptProfitAndLossDetails objDetailedReport = null;

        public frmSalaryVoucher()
        {
            InitializeComponent();
        }

        public void FillDesignation()
        {
            try
            {
                DataTable dtbl = new DesignationSP().DesignationViewAll(PublicVariables._branchId);
                DataRow dr = dtbl.NewRow();
                dr["designationId"] = "0";
                dr["designationName"] = "All";
                dtbl.Rows.InsertAt(dr, 0);
                cmbDesignation.DataSource = dtbl;
                cmbDesignation.ValueMember = "designationId";
                cmbDesignation.DisplayMember = "designationName";
                cmbDesignation.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillBankOrCash()
        {
            try
            {
                DataTable dtbl = new AccountLedgerSP().AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
                cmbBankOrCash.DataSource = dtbl;
                cmbBankOrCash.ValueMember = "ledgerId";
                cmbBankOrCash.DisplayMember = "ledgerName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public DateTime SalaryMonth()
        {
            return new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
        }

        /// <summary>
        /// The employees of the designation with their salary of the month; those already paid
        /// come ticked and locked with the amounts paid.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                strMasterId = SPSalaryMaster.SalaryMasterViewByMonthAndBranchId(SalaryMonth());
                if (strMasterId != "")
                {
                    SalaryMasterInfo infoMaster = SPSalaryMaster.SalaryMasterView(strMasterId);
                    txtVoucherNo.Text = infoMaster.VoucherNo;
                    dtpDate.Value = infoMaster.Date;
                    txtNarration.Text = infoMaster.Narration;
                    if (infoMaster.Extra1 != "")
                        cmbBankOrCash.SelectedValue = infoMaster.Extra1;
                }
                else
                {
                    txtVoucherNo.Text = (SPSalaryMaster.SalaryMasterGetMax() + 1).ToString();
                }
                string strDesignationId = cmbDesignation.SelectedValue == null ? "0" : cmbDesignation.SelectedValue.ToString();
                dgvSalary.DataSource = SPSalaryMaster.SalaryVoucherViewByDesignationAndBranchId(strDesignationId, SalaryMonth(), PublicVariables._branchId);
                foreach (DataGridViewRow row in dgvSalary.Rows)
                {
                    bool isPaid = row.Cells["dgvcPaid"].Value.ToString() == "Paid";
                    row.Cells["dgvcSelect"].Value = isPaid;
                    row.Cells["dgvcSelect"].ReadOnly = isPaid;
                }
                btnSave.Text = strMasterId == "" ? "Save" : "Update";
                btnDelete.Enabled = strMasterId != "";
                FindTotal();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Net salary of the ticked rows.
        /// </summary>
        public decimal FindTotal()
        {
            decimal dcTotal = 0;
            foreach (DataGridViewRow row in dgvSalary.Rows)
            {
                if (row.Cells["dgvcSelect"].Value != null && Convert.ToBoolean(row.Cells["dgvcSelect"].Value))
                    dcTotal += decimal.Parse(row.Cells["dgvcNetSalary"].Value.ToString());
            }
            lblTotalAmount.Text = dcTotal.ToString("0.00");
            return dcTotal;
        }

        public void ClearFunction()
        {
            strMasterId = "";
            dtpDate.Value = PublicVariables._currentDate;
            dtpMonth.Value = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
            txtNarration.Text = "";
            if (cmbDesignation.Items.Count > 0)
                cmbDesignation.SelectedIndex = 0;
            FillGrid();
            dtpDate.Focus();
        }

        public void SaveFunction()
        {
            try
            {
                dgvSalary.EndEdit();
                if (cmbBankOrCash.SelectedValue == null)
                {
                    DravitroMessage.Show("Select cash / bank account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBankOrCash.Focus();
                    return;
                }
                if (dtpDate.Value.Date < PublicVariables._fromDate.Date || dtpDate.Value.Date > PublicVariables._toDate.Date)
                {
                    DravitroMessage.Show("Date should be within the financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpDate.Focus();
                    return;
                }
                int inNew = 0;
                foreach (DataGridViewRow row in dgvSalary.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["dgvcSelect"].Value) && !row.Cells["dgvcSelect"].ReadOnly)
                        inNew++;
                }
                if (inNew == 0 && strMasterId == "")
                {
                    DravitroMessage.Show("Select employees to pay", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvSalary.Focus();
                    return;
                }
                if (DravitroMessage.Show(strMasterId == "" ? "Do you want to save?" : "Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                    return;
                SalaryMasterInfo infoMaster = new SalaryMasterInfo();
                infoMaster.SalaryMasterId = strMasterId;
                infoMaster.VoucherNo = txtVoucherNo.Text;
                infoMaster.Date = dtpDate.Value.Date;
                infoMaster.Month = SalaryMonth();
                infoMaster.Narration = txtNarration.Text.Trim();
                infoMaster.UserId = PublicVariables._currentUserId;
                infoMaster.BranchId = PublicVariables._branchId;
                infoMaster.Extra1 = cmbBankOrCash.SelectedValue.ToString();
                infoMaster.Extra2 = "";
                string strId = strMasterId;
                if (strMasterId == "")
                    strId = SPSalaryMaster.SalaryMasterAdd(infoMaster);
                else
                    SPSalaryMaster.SalaryMasterEdit(infoMaster);
                foreach (DataGridViewRow row in dgvSalary.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["dgvcSelect"].Value) && !row.Cells["dgvcSelect"].ReadOnly)
                    {
                        SalaryDetails1Info infoDetails = new SalaryDetails1Info();
                        infoDetails.SalaryMasterId = strId;
                        infoDetails.EmployeeId = row.Cells["dgvcEmployeeId"].Value.ToString();
                        infoDetails.Salary = decimal.Parse(row.Cells["dgvcSalary"].Value.ToString());
                        infoDetails.Bonus = decimal.Parse(row.Cells["dgvcBonus"].Value.ToString());
                        infoDetails.Deduction = decimal.Parse(row.Cells["dgvcDeduction"].Value.ToString());
                        infoDetails.Lop = decimal.Parse(row.Cells["dgvcLop"].Value.ToString());
                        infoDetails.Extra1 = "";
                        infoDetails.Extra2 = "";
                        SPSalaryDetails1.SalaryDetails1Add(infoDetails);
                    }
                }
                LedgerPosting(strId);
                DravitroMessage.Show(strMasterId == "" ? "Saved successfully" : "Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                if (objDayBook != null || objCashFlow != null || objDetailedReport != null)
                    Close();
                else
                    FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Posts the voucher's paid rows (all designations) again.
        /// </summary>
        public void LedgerPosting(string strId)
        {
            try
            {
                decimal dcGross = 0, dcAdvance = 0;
                foreach (DataRow dr in SPSalaryMaster.SalaryVoucherViewByDesignationAndBranchId("0", SalaryMonth(), PublicVariables._branchId).Rows)
                {
                    if (dr["paid"].ToString() == "Paid")
                    {
                        dcGross += decimal.Parse(dr["salary"].ToString()) + decimal.Parse(dr["bonus"].ToString()) - decimal.Parse(dr["deduction"].ToString()) - decimal.Parse(dr["lop"].ToString());
                        dcAdvance += decimal.Parse(dr["advance"].ToString());
                    }
                }
                LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strId, "Salary Voucher");
                AccountLedgerSP spLedger = new AccountLedgerSP();
                if (dcGross != 0)
                    Post(spLedgerPosting, strId, spLedger.AccountLedgerViewByName("Salary").LedgerId, dcGross, 0);
                if (dcAdvance != 0)
                    Post(spLedgerPosting, strId, spLedger.AccountLedgerViewByName("Advance Payment").LedgerId, 0, dcAdvance);
                if (dcGross - dcAdvance != 0)
                    Post(spLedgerPosting, strId, cmbBankOrCash.SelectedValue.ToString(), 0, dcGross - dcAdvance);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        void Post(LedgerPostingSP spLedgerPosting, string strId, string strLedgerId, decimal dcDebit, decimal dcCredit)
        {
            LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
            infoLedgerPosting.Date = dtpDate.Value.Date;
            infoLedgerPosting.VoucherType = "Salary Voucher";
            infoLedgerPosting.VoucherNo = strId;
            infoLedgerPosting.LedgerId = strLedgerId;
            infoLedgerPosting.Debit = dcDebit;
            infoLedgerPosting.Credit = dcCredit;
            infoLedgerPosting.Optional = false;
            infoLedgerPosting.BranchId = PublicVariables._branchId;
            infoLedgerPosting.Extra1 = "";
            infoLedgerPosting.Extra2 = "";
            spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
        }

        /// <summary>
        /// Deletes the month's voucher: every salary paid in it and its postings.
        /// </summary>
        public void DeleteFunction()
        {
            try
            {
                if (strMasterId == "")
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    foreach (DataRow dr in SPSalaryMaster.SalaryVoucherViewByDesignationAndBranchId("0", SalaryMonth(), PublicVariables._branchId).Rows)
                    {
                        if (dr["paid"].ToString() == "Paid")
                            SPSalaryDetails1.SalaryDetailsDelete(dr["employeeId"].ToString(), SalaryMonth());
                    }
                    SPSalaryMaster.SalaryMasterDelete(strMasterId);
                    new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterId, "Salary Voucher");
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    if (objDayBook != null || objCashFlow != null || objDetailedReport != null)
                        Close();
                    else
                        FillGrid();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows the voucher strMasterId (its month, all designations).
        /// </summary>
        void ShowVoucher(string strId)
        {
            SalaryMasterInfo infoMaster = SPSalaryMaster.SalaryMasterView(strId);
            isLoaded = false;
            dtpMonth.Value = infoMaster.Month;
            cmbDesignation.SelectedIndex = 0;
            isLoaded = true;
            FillGrid();
            Activate();
            BringToFront();
        }

        public void CallFromDaybook(rptDayBook frm, string strId)
        {
            try
            {
                objDayBook = frm;
                ShowVoucher(strId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromCashFlow(rptCashFlow frm, string strId)
        {
            try
            {
                objCashFlow = frm;
                ShowVoucher(strId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strId)
        {
            try
            {
                objDetailedReport = frm;
                ShowVoucher(strId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmSalaryVoucher_Load(object sender, EventArgs e)
        {
            FillDesignation();
            FillBankOrCash();
            ClearFunction();
            isLoaded = true;
        }

        private void frmSalaryVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void frmSalaryVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (objDayBook != null)
                {
                    objDayBook.Enabled = true;
                    objDayBook.Activate();
                    objDayBook.FillGrid();
                    objDayBook.BringToFront();
                }
                else if (objCashFlow != null)
                {
                    objCashFlow.Enabled = true;
                    objCashFlow.Activate();
                    objCashFlow.FillGrid();
                    objCashFlow.BringToFront();
                }
                else if (objDetailedReport != null)
                {
                    objDetailedReport.Enabled = true;
                    objDetailedReport.Activate();
                    objDetailedReport.FillGrid();
                    objDetailedReport.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SV10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                FillGrid();
        }

        private void cmbDesignation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                FillGrid();
        }

        private void dgvSalary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoaded && e.RowIndex >= 0)
                FindTotal();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
