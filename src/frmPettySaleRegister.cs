using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Petty Sale Register: the petty sales of a period, listed through
    /// CounterSaleMasterSP.CounterSaleRegisterFill. A double-click opens the voucher in frmPettySales, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal partial class frmPettySaleRegister : Form
    {
        CounterSaleMasterSP SPCounterSaleMaster = new CounterSaleMasterSP();
        bool isLoading = true;

        public frmPettySaleRegister()
        {
            InitializeComponent();
        }

        private void frmPettySaleRegister_Load(object sender, EventArgs e)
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
                DravitroMessage.Show("PSR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the grid from the dates and the optional check.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (isLoading)
                    return;
                DataTable dtbl = SPCounterSaleMaster.CounterSaleRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked);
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
                DravitroMessage.Show("PSR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["counterMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["counterMasterId"].Value.ToString();
                    frmPettySales frm = Application.OpenForms["frmPettySales"] as frmPettySales;
                    if (frm == null)
                    {
                        frm = new frmPettySales();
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
                        frm.ClearPettySale();
                    }
                    frm.CallFromPettySaleRegister(this, strId);
                    frm.BringToFront();
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PSR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmPettySaleRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
