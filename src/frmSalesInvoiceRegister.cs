using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales Invoice Register: the sales invoices of a period (optionally of one party), listed through
    /// SalesMasterSP.SalesInvoiceRegisterFill. A double-click opens the voucher in frmSalesInvoice (a package sale in
    /// frmPackageSale), which brings this register back and refills it when it closes.
    /// </summary>
    internal partial class frmSalesInvoiceRegister : Form
    {
        SalesMasterSP SPSalesMaster = new SalesMasterSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        bool isLoading = true;

        public frmSalesInvoiceRegister()
        {
            InitializeComponent();
        }

        private void frmSalesInvoiceRegister_Load(object sender, EventArgs e)
        {
            try
            {
                dtpFromDate.MinDate = dtpToDate.MinDate = PublicVariables._fromDate;
                dtpFromDate.MaxDate = dtpToDate.MaxDate = PublicVariables._toDate;
                dtpFromDate.Value = PublicVariables._fromDate;
                dtpToDate.Value = PublicVariables._currentDate;
                objTransactionsGeneralFill.FillCashOrPartyCombo(cmbCashOrParty);
                cmbCashOrParty.SelectedIndex = -1;
                cmbCashOrParty.Text = "";
                isLoading = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SIR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DataTable dtbl = SPSalesMaster.SalesInvoiceRegisterFill(dtpFromDate.Value.Date, dtpToDate.Value.Date, cbxOptional.Checked, strLedgerId, "", "");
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
                DravitroMessage.Show("SIR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                if (e.RowIndex >= 0 && dgvRegister.Rows[e.RowIndex].Cells["salesMasterId"].Value != null)
                {
                    string strId = dgvRegister.Rows[e.RowIndex].Cells["salesMasterId"].Value.ToString();
                    if ((dgvRegister.Rows[e.RowIndex].Cells["salesMode"].Value ?? "").ToString() == "Package Sale")
                    {
                        // A package sale opens in its own form, which brings this register back too.
                        frmPackageSale frmPackage = Application.OpenForms["frmPackageSale"] as frmPackageSale;
                        if (frmPackage == null)
                        {
                            frmPackage = new frmPackageSale();
                            frmPackage.WindowState = FormWindowState.Normal;
                            frmPackage.MdiParent = this.MdiParent;
                            frmPackage.Show();
                        }
                        else
                        {
                            frmPackage.MdiParent = this.MdiParent;
                            if (frmPackage.WindowState == FormWindowState.Minimized)
                                frmPackage.WindowState = FormWindowState.Normal;
                            frmPackage.Activate();
                            frmPackage.ClearSalesInvoice();
                        }
                        frmPackage.CallFromSalesInvoiceRegister(this, strId);
                        frmPackage.BringToFront();
                        this.Enabled = false;
                        return;
                    }
                    frmSalesInvoice frm = Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                    if (frm == null)
                    {
                        frm = new frmSalesInvoice();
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
                        frm.ClearSalesInvoice();
                    }
                    frm.CallFromSalesInvoiceRegister(this, strId);
                    frm.BringToFront();
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("SIR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmSalesInvoiceRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
