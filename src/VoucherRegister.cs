using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// What the accounts voucher registers share: the vouchers saved between two dates, for one ledger
    /// or all, in a grid whose hidden column 0 holds the voucher's master id. A double-click (or Enter)
    /// on a row opens the voucher in its own form for editing; that form refreshes this grid when it
    /// closes. Each register gives its fill call (RegisterFill), the form it opens (ShowVoucher),
    /// its name, title and message code (strCode: "PR" gives "PR1:" ... "PR4:").
    /// </summary>
    internal partial class VoucherRegister : CallerForm
    {
        protected string strCode = "";
        bool isLedgerFilter = true;

        public VoucherRegister()
        {
            InitializeComponent();
        }
        /// <summary>
        /// For registers that list all vouchers: no ledger to filter by.
        /// </summary>
        protected void HideLedgerFilter()
        {
            isLedgerFilter = false;
            lblLedger.Visible = false;
            cmbLedger.Visible = false;
        }
        /// <summary>
        /// The register's vouchers between the two dates; strLedgerId is "" for all ledgers.
        /// </summary>
        protected virtual DataTable RegisterFill(string strLedgerId)
        {
            return new DataTable();
        }
        /// <summary>
        /// Opens the voucher strId in the register's voucher form.
        /// </summary>
        protected virtual void ShowVoucher(string strId)
        {
        }
        /// <summary>
        /// Lists the ledgers to filter by, with "All" (id "") first.
        /// </summary>
        public void FillLedgerCombo()
        {
            try
            {
                DataTable dtbl = new AccountLedgerSP().AccountLedgerViewAll();
                DataRow dr = dtbl.NewRow();
                dr["ledgerId"] = "";
                dr["ledgerName"] = "All";
                dtbl.Rows.InsertAt(dr, 0);
                cmbLedger.DataSource = dtbl;
                cmbLedger.DisplayMember = "ledgerName";
                cmbLedger.ValueMember = "ledgerId";
                cmbLedger.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the grid from the register procedure. Column 0 holds the voucher's master id and
        /// stays hidden.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                string strLedgerId = "";
                if (cmbLedger.SelectedValue != null)
                {
                    strLedgerId = cmbLedger.SelectedValue.ToString();
                }
                DataTable dtbl = RegisterFill(strLedgerId);
                dgvRegister.DataSource = dtbl;
                if (dgvRegister.Columns.Count > 0)
                {
                    dgvRegister.Columns[0].Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the voucher of the current row in the register's voucher form and
        /// disables this register until that form closes.
        /// </summary>
        public void OpenVoucher()
        {
            try
            {
                if (dgvRegister.CurrentRow != null && dgvRegister.CurrentRow.Index >= 0)
                {
                    string strId = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                    ShowVoucher(strId);
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// One such voucher screen at a time (the open one is found by its Name strName): shows it
        /// in this register's MDI parent, cleared by clear if it was open, and loads the voucher with load.
        /// </summary>
        protected void ShowVoucher<T>(string strName, Action<T> clear, Action<T> load) where T : Form, new()
        {
            T frm = new T();
            T frmOpened = Application.OpenForms[strName] as T;
            if (frmOpened == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this.MdiParent;
                frm.Show();
                load(frm);
            }
            else
            {
                frmOpened.MdiParent = this.MdiParent;
                if (frmOpened.WindowState == FormWindowState.Minimized)
                {
                    frmOpened.WindowState = FormWindowState.Normal;
                }
                else
                {
                    frmOpened.Activate();
                }
                clear(frmOpened);
                load(frmOpened);
                frmOpened.BringToFront();
            }
        }
        private void VoucherRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                if (isLedgerFilter)
                {
                    FillLedgerCombo();
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
            {
                DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
            }
            else
            {
                FillGrid();
            }
        }
        protected void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OpenVoucher();
            }
        }
        protected void dgvRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                OpenVoucher();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void VoucherRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
