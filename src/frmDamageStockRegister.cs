using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Damage Stock Register: the damage stock vouchers of a period, listed through
    /// DamagelStockMasterSP.DamageStockRegisterFill. A double-click opens the voucher in frmDamageStock.
    /// </summary>
    internal partial class frmDamageStockRegister : Form
    {
        DamagelStockMasterSP SpMaster = new DamagelStockMasterSP();
        bool isLoading = true;

        public frmDamageStockRegister()
        {
            InitializeComponent();
        }

        private void frmDamageStockRegister_Load(object sender, EventArgs e)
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
                DravitroMessage.Show("DSR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DataTable dtbl = SpMaster.DamageStockRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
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
                DravitroMessage.Show("DSR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["damageStockMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["damageStockMasterId"].Value.ToString();
                    frmDamageStock frm = Application.OpenForms["frmDamageStock"] as frmDamageStock;
                    if (frm == null)
                    {
                        frm = new frmDamageStock();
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
                        frm.ClearDamageStock();
                    }
                    frm.CallFromRegister(this, strId);
                    frm.BringToFront();
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("DSR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmDamageStockRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
