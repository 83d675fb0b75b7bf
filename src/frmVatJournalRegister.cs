using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Vat Journal Register: the vouchers saved between two dates. A double-click on a row
    /// opens the voucher in frmVatJournal for editing; that form refreshes this grid when it closes.
    /// </summary>
    internal partial class frmVatJournalRegister : Form
    {
        public frmVatJournalRegister()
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
                DataTable dtbl = new VatJournalMasterSP().VatJournalRegisterFill(dtpFromDate.Value, dtpToDate.Value, cbxOptional.Checked);
                dgvRegister.DataSource = dtbl;
                if (dgvRegister.Columns.Count > 0)
                {
                    dgvRegister.Columns[0].Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the voucher of the current row in frmVatJournal (one such screen at a time) and
        /// disables this register until that form closes.
        /// </summary>
        public void OpenVoucher()
        {
            try
            {
                if (dgvRegister.CurrentRow != null && dgvRegister.CurrentRow.Index >= 0)
                {
                    string strId = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                    frmVatJournal frm = new frmVatJournal();
                    frmVatJournal frmOpened = Application.OpenForms["frmVatJournal"] as frmVatJournal;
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
                DravitroMessage.Show("VJR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmVatJournalRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void frmVatJournalRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
