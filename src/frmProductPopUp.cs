using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Product search pop-up opened by the vouchers. The products ticked here go back to the
    /// calling voucher through its FillProductToGrid, as a table whose first column is the
    /// product code. The calling voucher is disabled while this form is open and is enabled
    /// again when it closes.
    /// </summary>
    partial class frmProductPopUp : Form
    {
        ProductSP SPProduct = new ProductSP();
        frmDamageStock _frmDamageStock = null;
        frmDeliveryNote _frmDeliveryNote = null;
        frmMaterialReceipt _frmMaterialReceipt = null;
        frmPettySales _frmPettySales = null;
        frmPhysicalStock _frmPhysicalStock = null;
        frmPurchaseInvoice _frmPurchaseInvoice = null;
        frmPurchaseReturn _frmPurchaseReturn = null;
        frmSalesInvoice _frmSalesInvoice = null;
        frmSalesReturn _frmSalesReturn = null;

        public frmProductPopUp()
        {
            InitializeComponent();
        }

        #region Calls from vouchers
        public void CallFromDamageStock(frmDamageStock frm)
        {
            _frmDamageStock = frm;
            ShowPopUp();
        }
        public void CallFromDeliveryNote(frmDeliveryNote frm)
        {
            _frmDeliveryNote = frm;
            ShowPopUp();
        }
        public void CallFromMaterialReceipt(frmMaterialReceipt frm)
        {
            _frmMaterialReceipt = frm;
            ShowPopUp();
        }
        public void CallFromPettySale(frmPettySales frm)
        {
            _frmPettySales = frm;
            ShowPopUp();
        }
        public void CallFromPhysicalStock(frmPhysicalStock frm)
        {
            _frmPhysicalStock = frm;
            ShowPopUp();
        }
        public void CallFromPurchaseInvoice(frmPurchaseInvoice frm)
        {
            _frmPurchaseInvoice = frm;
            ShowPopUp();
        }
        public void CallFromPurchaseReturn(frmPurchaseReturn frm)
        {
            _frmPurchaseReturn = frm;
            ShowPopUp();
        }
        public void CallFromSalesInvoice(frmSalesInvoice frm)
        {
            _frmSalesInvoice = frm;
            ShowPopUp();
        }
        public void CallFromSalesReturn(frmSalesReturn frm)
        {
            _frmSalesReturn = frm;
            ShowPopUp();
        }
        #endregion

        public void ShowPopUp()
        {
            try
            {
                WindowState = FormWindowState.Normal;
                Show();
                Activate();
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Lists the active products of the branch whose code or name starts with the text typed.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                DataTable dtbl = SPProduct.ProductSearch(cmbCriteria.Text, txtSearch.Text.Trim(), false, PublicVariables._branchId, true);
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtbl.Rows)
                {
                    dgvProduct.Rows.Add(false, dr["productCode"].ToString(), dr["productName"].ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The ticked rows, or the current row when none is ticked, go back to the voucher.
        /// </summary>
        public void SelectProducts()
        {
            try
            {
                dgvProduct.EndEdit();
                DataTable dtblProduct = new DataTable();
                dtblProduct.Columns.Add("productCode");
                dtblProduct.Columns.Add("productName");
                foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                {
                    if (dgvRow.Cells["select"].Value != null && Convert.ToBoolean(dgvRow.Cells["select"].Value))
                    {
                        dtblProduct.Rows.Add(dgvRow.Cells["productCode"].Value.ToString(), dgvRow.Cells["productName"].Value.ToString());
                    }
                }
                if (dtblProduct.Rows.Count == 0 && dgvProduct.CurrentRow != null)
                {
                    dtblProduct.Rows.Add(dgvProduct.CurrentRow.Cells["productCode"].Value.ToString(), dgvProduct.CurrentRow.Cells["productName"].Value.ToString());
                }
                if (dtblProduct.Rows.Count == 0)
                {
                    DravitroMessage.Show("Select a product", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                Form frmCaller = CallingForm();
                if (frmCaller != null)
                {
                    frmCaller.Enabled = true;
                }
                if (_frmDamageStock != null) _frmDamageStock.FillProductToGrid(dtblProduct);
                else if (_frmDeliveryNote != null) _frmDeliveryNote.FillProductToGrid(dtblProduct);
                else if (_frmMaterialReceipt != null) _frmMaterialReceipt.FillProductToGrid(dtblProduct);
                else if (_frmPettySales != null) _frmPettySales.FillProductToGrid(dtblProduct);
                else if (_frmPhysicalStock != null) _frmPhysicalStock.FillProductToGrid(dtblProduct);
                else if (_frmPurchaseInvoice != null) _frmPurchaseInvoice.FillProductToGrid(dtblProduct);
                else if (_frmPurchaseReturn != null) _frmPurchaseReturn.FillProductToGrid(dtblProduct);
                else if (_frmSalesInvoice != null) _frmSalesInvoice.FillProductToGrid(dtblProduct);
                else if (_frmSalesReturn != null) _frmSalesReturn.FillProductToGrid(dtblProduct);
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private Form CallingForm()
        {
            if (_frmDamageStock != null) return _frmDamageStock;
            if (_frmDeliveryNote != null) return _frmDeliveryNote;
            if (_frmMaterialReceipt != null) return _frmMaterialReceipt;
            if (_frmPettySales != null) return _frmPettySales;
            if (_frmPhysicalStock != null) return _frmPhysicalStock;
            if (_frmPurchaseInvoice != null) return _frmPurchaseInvoice;
            if (_frmPurchaseReturn != null) return _frmPurchaseReturn;
            if (_frmSalesInvoice != null) return _frmSalesInvoice;
            return _frmSalesReturn;
        }

        private void frmProductPopUp_Load(object sender, EventArgs e)
        {
            try
            {
                cmbCriteria.Items.Add("Product Code");
                cmbCriteria.Items.Add("Product Name");
                cmbCriteria.SelectedIndex = 1;
                cmbCriteria.SelectedIndexChanged += new EventHandler(txtSearch_TextChanged);
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                dgvProduct.Focus();
            }
        }

        private void dgvProduct_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelectProducts();
            }
        }

        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelectProducts();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectProducts();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProductPopUp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The calling voucher is enabled and brought back whether or not a product was chosen.
        /// </summary>
        private void frmProductPopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Form frmCaller = CallingForm();
                if (frmCaller != null)
                {
                    frmCaller.Enabled = true;
                    frmCaller.Activate();
                    frmCaller.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
