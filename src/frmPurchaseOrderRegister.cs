using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Purchase Order Register: the purchase orders of a period (optionally of one party), listed through
    /// PurchaseOrderMasterSP.PurchaseOrderRegisterFill. A double-click opens the voucher in frmPurchaseOrder, which brings this
    /// register back and refills it when it closes.
    /// </summary>
    internal partial class frmPurchaseOrderRegister : Form
    {
        PurchaseOrderMasterSP SPPurchaseOrderMaster = new PurchaseOrderMasterSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        bool isLoading = true;

        public frmPurchaseOrderRegister()
        {
            InitializeComponent();
        }

        private void frmPurchaseOrderRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.MinDate = dtpToDate.MinDate = PublicVariables._fromDate;
                dtpFromDate.MaxDate = dtpToDate.MaxDate = PublicVariables._toDate;
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                cmbCondition.SelectedIndex = 0;
                dtpDueOn.Value = PublicVariables._currentDate;
                objTransactionsGeneralFill.FillCashOrPartyCombo(cmbCashOrParty);
                cmbCashOrParty.SelectedIndex = -1;
                cmbCashOrParty.Text = "";
                isLoading = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("POR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the grid from the filters; an empty party means every party.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (isLoading)
                    return;
                string strLedgerId = (cmbCashOrParty.SelectedValue == null || cmbCashOrParty.Text.Trim() == "") ? "" : cmbCashOrParty.SelectedValue.ToString();
                DataTable dtbl = SPPurchaseOrderMaster.PurchaseOrderRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, cmbCondition.Text, dtpDueOn.Value.Date, strLedgerId);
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
                DravitroMessage.Show("POR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["orderMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["orderMasterId"].Value.ToString();
                    frmPurchaseOrder frm = Application.OpenForms["frmPurchaseOrder"] as frmPurchaseOrder;
                    if (frm == null)
                    {
                        frm = new frmPurchaseOrder();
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
                        frm.ClearPurchaseOrder();
                    }
                    frm.CallFromPurchaseOrderRegister(this, strId);
                    frm.BringToFront();
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("POR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmPurchaseOrderRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
