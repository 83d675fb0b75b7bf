using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Manufacturing Journal Register: the manufacturing journals of a period, listed through
    /// ManufacturingJournalMasterSP.ManufacturingJounralRegsiterFill. A double-click opens the journal in
    /// frmManufacturingJournal.
    /// </summary>
    internal partial class frmManufacturingJounralRegsiter : Form
    {
        ManufacturingJournalMasterSP SpMaster = new ManufacturingJournalMasterSP();
        bool isLoading = true;

        public frmManufacturingJounralRegsiter()
        {
            InitializeComponent();
        }

        private void frmManufacturingJounralRegsiter_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.MinDate = dtpToDate.MinDate = PublicVariables._fromDate;
                dtpFromDate.MaxDate = dtpToDate.MaxDate = PublicVariables._toDate;
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                isLoading = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the grid with the vouchers of the chosen period.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (isLoading)
                    return;
                DataTable dtbl = SpMaster.ManufacturingJounralRegsiterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
                dgvRegister.AutoGenerateColumns = false;
                dgvRegister.DataSource = dtbl;
                decimal decTotal = 0;
                foreach (DataRow dr in dtbl.Rows)
                {
                    decTotal += decimal.Parse(dr["totalAmount"].ToString());
                }
                lblTotalAmount.Text = decTotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MJR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Opens the voucher of the row; the voucher form enables this register again and refills
        /// it when it closes.
        /// </summary>
        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["journalMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["journalMasterId"].Value.ToString();
                    frmManufacturingJournal frm = Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal;
                    if (frm == null)
                    {
                        frm = new frmManufacturingJournal();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                    }
                    else
                    {
                        frm.MdiParent = this.MdiParent;
                        if (frm.WindowState == FormWindowState.Minimized)
                            frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.ClearFunction();
                    }
                    frm.CallFromRegister(this, strId);
                    frm.BringToFront();
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("MJR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvRegister.CurrentRow != null)
            {
                e.Handled = true;
                dgvRegister_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, dgvRegister.CurrentRow.Index));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmManufacturingJounralRegsiter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
