using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Journal Register: the vouchers saved between two dates. A double-click on a row
    /// opens the voucher in frmJournalVoucher for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal partial class frmJournalRegister : Form
    {
        public frmJournalRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid from the register procedure. Column 0 holds the voucher's master id and
        /// stays hidden.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                DataTable dtbl = new JournelMasterSP().JournalRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked);
                dgvRegister.DataSource = dtbl;
                if (dgvRegister.Columns.Count > 0)
                {
                    dgvRegister.Columns[0].Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the voucher of the current row in frmJournalVoucher (one such screen at a time) and
        /// disables this register until that form closes.
        /// </summary>
        public void OpenVoucher()
        {
            try
            {
                if (dgvRegister.CurrentRow != null && dgvRegister.CurrentRow.Index >= 0)
                {
                    string strId = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                    frmJournalVoucher frm = new frmJournalVoucher();
                    frmJournalVoucher frmOpened = Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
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
                DravitroMessage.Show("JR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmJournalRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void frmJournalRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
