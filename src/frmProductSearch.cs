/*
 * Searches products by the chosen criteria and typed text, then shows the picked product's
 * details, its go-down and batch stock, and its transactions. FillProductCombo rebinds the product
 * list and calls FillDetails once. The isLoaded flag makes selection events skip FillDetails while
 * the list is being rebound. Query errors are shown with codes PS01 to PS03.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Looks up one product: its details for the branch, its stock by go-down and batch, and its
    /// stock movements in the financial year.
    /// </summary>
    partial class frmProductSearch : Form
    {
        ProductSP SPProduct = new ProductSP();
        /// <summary>
        /// Stays false while cmbProduct is rebound, so cmbProduct_SelectedIndexChanged does not
        /// load details for a list that is only half-bound.
        /// </summary>
        bool isLoaded = false;

        public frmProductSearch()
        {
            InitializeComponent();
        }

        public void FillProductCombo()
        {
            try
            {
                // Cleared before setting DataSource, because binding can raise
                // SelectedIndexChanged before the new list is complete.
                isLoaded = false;
                // The criteria is passed as its display text, "Product Code" or "Product Name".
                // Surrounding spaces are trimmed from the search text, and the current branch
                // limits the results.
                DataTable dtbl = SPProduct.ProductSearch(cmbCriteria.Text, txtSearch.Text.Trim(), false, PublicVariables._branchId, false);
                cmbProduct.DataSource = dtbl;
                // SelectedValue then yields the product code, which FillDetails passes to each of
                // its three queries.
                cmbProduct.ValueMember = "productCode";
                cmbProduct.DisplayMember = "productName";
                isLoaded = true;
                // Called explicitly once binding is finished, so the details match the final
                // selection. An empty result leaves SelectedValue null, and FillDetails only
                // clears.
                FillDetails();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PS01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillDetails()
        {
            try
            {
                // The captions and grids are reset first, so a product with no detail row, or no
                // selection, never shows the previous product's values.
                lblGroup.Text = "Group :";
                lblBrand.Text = "Brand :";
                lblUnit.Text = "Unit :";
                lblTax.Text = "Tax :";
                lblPurchaseRate.Text = "Purchase Rate :";
                lblSalesRate.Text = "Sales Rate :";
                lblMrp.Text = "MRP :";
                lblStock.Text = "Stock :";
                dgvGodownBatch.DataSource = null;
                dgvTransaction.DataSource = null;
                if (cmbProduct.SelectedValue == null)
                {
                    return;
                }
                string strProductCode = cmbProduct.SelectedValue.ToString();
                DataTable dtbl = SPProduct.ProductViewWithAllDetails(strProductCode);
                // Only the first returned row fills the labels.
                if (dtbl.Rows.Count > 0)
                {
                    DataRow dr = dtbl.Rows[0];
                    lblGroup.Text = "Group : " + dr["groupName"].ToString();
                    lblBrand.Text = "Brand : " + dr["brandName"].ToString();
                    lblUnit.Text = "Unit : " + dr["unitName"].ToString();
                    lblTax.Text = "Tax : " + dr["taxName"].ToString() + " " + dr["taxType"].ToString();
                    lblPurchaseRate.Text = "Purchase Rate : " + dr["purchaseRate"].ToString();
                    lblSalesRate.Text = "Sales Rate : " + dr["salesRate"].ToString();
                    lblMrp.Text = "MRP : " + dr["mrp"].ToString();
                    lblStock.Text = "Stock : " + dr["stock"].ToString();
                }
                dgvGodownBatch.DataSource = SPProduct.ProductViewWithAllGodownBatchs(strProductCode);
                dgvTransaction.DataSource = SPProduct.ProductGetAllTransaction(strProductCode);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PS02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmProductSearch_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the columns defined on the grids are shown; extra result columns are not
                // added.
                dgvGodownBatch.AutoGenerateColumns = false;
                dgvTransaction.AutoGenerateColumns = false;
                cmbCriteria.Items.Add("Product Code");
                cmbCriteria.Items.Add("Product Name");
                // Index 1 is "Product Name", so the first search on load matches by name.
                cmbCriteria.SelectedIndex = 1;
                FillProductCombo();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PS03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Each text change reruns the full search and rebinds the product list.
            if (cmbCriteria.SelectedIndex >= 0)
            {
                FillProductCombo();
            }
        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                FillDetails();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProductSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
