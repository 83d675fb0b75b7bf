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
        // The voucher that opened the pop-up, and its FillProductToGrid.
        Form _frmCaller = null;
        Action<DataTable> _fillProductToGrid = null;

        public frmProductPopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The CallFromXxx methods of the vouchers stand in frmProductPopUp.Purchase.cs, .Sales.cs
        /// and .Stock.cs, each beside the vouchers of its part.
        /// </summary>
        private void CallFromVoucher(Form frm, Action<DataTable> fillProductToGrid)
        {
            _frmCaller = frm;
            _fillProductToGrid = fillProductToGrid;
            ShowPopUp();
        }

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
                if (_frmCaller != null)
                {
                    _frmCaller.Enabled = true;
                }
                if (_fillProductToGrid != null)
                {
                    _fillProductToGrid(dtblProduct);
                }
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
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
                if (_frmCaller != null)
                {
                    _frmCaller.Enabled = true;
                    _frmCaller.Activate();
                    _frmCaller.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PP05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
