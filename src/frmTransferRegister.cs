using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Transfer Register, one form for both kinds (CallFromMDI): the branch or go-down transfers of a period,
    /// listed through TransferMasterSP.TransferRegsiterFill. A double-click opens the voucher in frmTransfer.
    /// </summary>
    internal partial class frmTransferRegister : Form
    {
        TransferMasterSP SpMaster = new TransferMasterSP();
        bool isLoading = true;
        bool isBranch = true;

        public frmTransferRegister()
        {
            InitializeComponent();
        }


        /// <summary>
        /// true: branch to branch transfers; false: go-down to go-down transfers. The caption is what
        /// MDIValtaTra looks the open register up by.
        /// </summary>
        public void CallFromMDI(bool isBranchTransfer)
        {
            isBranch = isBranchTransfer;
            if (isBranch)
            {
                this.Text = "Branch To Branch Transfer Register";
            }
            else
            {
                this.Text = "Go-down To Go-down Transfer Register";
            }
        }

        private void frmTransferRegister_Load(object sender, EventArgs e)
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
                DravitroMessage.Show("TR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DataTable dtbl = SpMaster.TransferRegsiterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, isBranch);
                dgvRegister.AutoGenerateColumns = false;
                dgvRegister.DataSource = dtbl;
                decimal decTotal = 0;
                foreach (DataRow dr in dtbl.Rows)
                {
                    decTotal += decimal.Parse(dr["grandTotal"].ToString());
                }
                lblTotalAmount.Text = decTotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["transferMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["transferMasterId"].Value.ToString();
                    // The transfer form is found by its caption, as the menu does, so the voucher
                    // opens in the mode of this register.
                    string strText = isBranch ? "Branch To Branch Transfer" : "Go-down To Go-down Transfer";
                    frmTransfer frm = null;
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        if (Application.OpenForms[i].Text == strText)
                        {
                            frm = (frmTransfer)Application.OpenForms[i];
                            break;
                        }
                    }
                    if (frm == null)
                    {
                        frm = new frmTransfer();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.callfromMDI(isBranch);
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
                DravitroMessage.Show("TR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmTransferRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
