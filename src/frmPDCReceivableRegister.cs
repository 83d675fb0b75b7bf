using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// PDC Receivable Register: the vouchers saved between two dates, for one ledger or all. A double-click on a row
    /// opens the voucher in frmPDCReceivable for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal partial class frmPDCReceivableRegister : Form
    {
        public frmPDCReceivableRegister()
        {
            InitializeComponent();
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
                DravitroMessage.Show("PRR4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DataTable dtbl = new PDCReceivableSP().PDCReceivableRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked, strLedgerId);
                dgvRegister.DataSource = dtbl;
                if (dgvRegister.Columns.Count > 0)
                {
                    dgvRegister.Columns[0].Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the voucher of the current row in frmPDCReceivable (one such screen at a time) and
        /// disables this register until that form closes.
        /// </summary>
        public void OpenVoucher()
        {
            try
            {
                if (dgvRegister.CurrentRow != null && dgvRegister.CurrentRow.Index >= 0)
                {
                    string strId = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                    frmPDCReceivable frm = new frmPDCReceivable();
                    frmPDCReceivable frmOpened = Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
                    if (frmOpened == null)
                    {
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        frm.CallThisFormFromRegister(this, strId);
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
                        frmOpened.ClearFunction();
                        frmOpened.CallThisFormFromRegister(this, strId);
                        frmOpened.BringToFront();
                    }
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmPDCReceivableRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                FillLedgerCombo();
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PRR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OpenVoucher();
            }
        }
        private void dgvRegister_KeyDown(object sender, KeyEventArgs e)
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
        private void frmPDCReceivableRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
