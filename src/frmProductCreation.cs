using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Product master: the product (code, name, group, brand, unit, other units) and its details
    /// for the current branch (rates, tax, stock levels, opening stock), with a register of
    /// products below. Price List opens the price list screen for the product on the form.
    /// </summary>
    partial class frmProductCreation : Form
    {
        ProductSP SPProduct = new ProductSP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        string strProductCodeToEdit = "";
        string strProductDetailsId = "";
        bool isInEditMode = false;
        frmProductRegister _frmProductRegister = null;

        public frmProductCreation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the product for editing from the product register, which is refreshed when this
        /// form closes.
        /// </summary>
        public void CallFromProductRegister(frmProductRegister frm, string strProductCode)
        {
            try
            {
                _frmProductRegister = frm;
                WindowState = FormWindowState.Normal;
                Show();
                FillControlsForEdit(strProductCode);
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region Functions
        public void FillCombos()
        {
            try
            {
                ProductGroupSP SPProductGroup = new ProductGroupSP();
                DataTable dtblGroup = SPProductGroup.ProductGroupViewAll();
                cmbGroup.DataSource = dtblGroup;
                cmbGroup.ValueMember = "groupId";
                cmbGroup.DisplayMember = "groupName";

                DataTable dtblSearchGroup = dtblGroup.Copy();
                DataRow dr = dtblSearchGroup.NewRow();
                dr["groupId"] = "0";
                dr["groupName"] = "All";
                dtblSearchGroup.Rows.InsertAt(dr, 0);
                cmbSearchGroup.DataSource = dtblSearchGroup;
                cmbSearchGroup.ValueMember = "groupId";
                cmbSearchGroup.DisplayMember = "groupName";
                cmbSearchGroup.SelectedIndex = 0;

                BrandSP SPBrand = new BrandSP();
                cmbBrand.DataSource = SPBrand.BrandViewAll();
                cmbBrand.ValueMember = "brandId";
                cmbBrand.DisplayMember = "brandName";

                UnitSP SPUnit = new UnitSP();
                DataTable dtblUnit = SPUnit.UnitViewAll();
                cmbUnit.DataSource = dtblUnit;
                cmbUnit.ValueMember = "unitId";
                cmbUnit.DisplayMember = "unitName";
                unitColumn.DataSource = dtblUnit.Copy();
                unitColumn.ValueMember = "unitId";
                unitColumn.DisplayMember = "unitName";

                TaxMasterSP SPTax = new TaxMasterSP();
                cmbTax.DataSource = SPTax.TaxGetByCondition("Product", true, "", "");
                cmbTax.ValueMember = "taxId";
                cmbTax.DisplayMember = "taxName";

                cmbTaxType.Items.Clear();
                cmbTaxType.Items.Add("Exclusive");
                cmbTaxType.Items.Add("Inclusive");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                string strGroupId = "0";
                if (cmbSearchGroup.SelectedValue != null)
                {
                    strGroupId = cmbSearchGroup.SelectedValue.ToString();
                }
                dgvRegister.DataSource = SPProduct.ProductViewAllByCondition(strGroupId, txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            try
            {
                isInEditMode = false;
                strProductCodeToEdit = "";
                strProductDetailsId = "";
                txtProductCode.Text = "";
                txtProductCode.ReadOnly = false;
                txtProductName.Text = "";
                if (cmbGroup.Items.Count > 0) cmbGroup.SelectedIndex = 0;
                if (cmbBrand.Items.Count > 0) cmbBrand.SelectedIndex = 0;
                if (cmbUnit.Items.Count > 0) cmbUnit.SelectedIndex = 0;
                if (cmbTax.Items.Count > 0) cmbTax.SelectedIndex = 0;
                cmbTaxType.SelectedIndex = 0;
                txtNarration.Text = "";
                txtPurchaseRate.Text = "0.00";
                txtSalesRate.Text = "0.00";
                txtMrp.Text = "0.00";
                txtMinimumStock.Text = "0";
                txtMaximumStock.Text = "0";
                txtReorderLevel.Text = "0";
                txtOpeningStock.Text = "0";
                cbxMultipleUnit.Checked = false;
                dgvUnit.Rows.Clear();
                dgvUnit.Enabled = false;
                cbxAllowBatch.Checked = false;
                cbxActive.Checked = true;
                cbxShowReminder.Checked = false;
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                btnDelete.Enabled = false;
                txtProductCode.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillControlsForEdit(string strProductCode)
        {
            try
            {
                ProductInfo infoProduct = SPProduct.ProductView(strProductCode);
                ProductDetailsInfo infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);
                strProductCodeToEdit = strProductCode;
                strProductDetailsId = infoProductDetails.ProductDetailsId;
                txtProductCode.Text = infoProduct.ProductCode;
                txtProductCode.ReadOnly = true;
                txtProductName.Text = infoProduct.ProductName;
                cmbGroup.SelectedValue = infoProduct.GroupId;
                cmbBrand.SelectedValue = infoProduct.BrandId;
                cmbUnit.SelectedValue = infoProduct.UnitId;
                cmbTax.SelectedValue = infoProductDetails.TaxId;
                cmbTaxType.Text = infoProductDetails.TaxType;
                txtNarration.Text = infoProductDetails.Narration;
                txtPurchaseRate.Text = infoProductDetails.PurchaseRate.ToString();
                txtSalesRate.Text = infoProductDetails.SalesRate.ToString();
                txtMrp.Text = infoProductDetails.Mrp.ToString();
                txtMinimumStock.Text = infoProductDetails.MinimumStock.ToString();
                txtMaximumStock.Text = infoProductDetails.MaximunStock.ToString();
                txtReorderLevel.Text = infoProductDetails.ReorderLevel.ToString();
                txtOpeningStock.Text = infoProductDetails.OpeningStock.ToString();
                cbxMultipleUnit.Checked = infoProduct.MultipleUnit;
                dgvUnit.Rows.Clear();
                foreach (DataRow dr in new UnitConversionSP().UnitViewAllByProductCode(strProductCode).Rows)
                {
                    if (dr["unitId"].ToString() != infoProduct.UnitId)
                    {
                        dgvUnit.Rows.Add(dr["unitId"].ToString(), dr["conversionRate"].ToString());
                    }
                }
                cbxAllowBatch.Checked = infoProduct.AllowBatch;
                cbxActive.Checked = infoProductDetails.Active;
                cbxShowReminder.Checked = infoProductDetails.ShowReminder;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtProductName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private decimal DecimalOf(TextBox txt)
        {
            decimal dcValue = 0;
            decimal.TryParse(txt.Text, out dcValue);
            return dcValue;
        }

        public void SaveOrEdit()
        {
            try
            {
                if (txtProductCode.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter product code", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtProductCode.Focus();
                    return;
                }
                if (txtProductName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter product name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtProductName.Focus();
                    return;
                }
                if (cmbGroup.SelectedValue == null || cmbUnit.SelectedValue == null || cmbTax.SelectedValue == null)
                {
                    DravitroMessage.Show("Select group, unit and tax", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbGroup.Focus();
                    return;
                }
                dgvUnit.EndEdit();
                foreach (DataGridViewRow dgvRow in dgvUnit.Rows)
                {
                    decimal dcRate = 0;
                    if (!dgvRow.IsNewRow && cbxMultipleUnit.Checked &&
                        (dgvRow.Cells["unitColumn"].Value == null || dgvRow.Cells["unitColumn"].Value.ToString() == cmbUnit.SelectedValue.ToString() ||
                         dgvRow.Cells["conversionRate"].Value == null || !decimal.TryParse(dgvRow.Cells["conversionRate"].Value.ToString(), out dcRate) || dcRate <= 0))
                    {
                        DravitroMessage.Show("Enter another unit and its conversion rate", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvUnit.Focus();
                        return;
                    }
                }
                ProductInfo infoProduct = new ProductInfo();
                infoProduct.ProductCode = txtProductCode.Text.Trim();
                infoProduct.ProductName = txtProductName.Text.Trim();
                infoProduct.GroupId = cmbGroup.SelectedValue.ToString();
                infoProduct.BrandId = cmbBrand.SelectedValue == null ? "" : cmbBrand.SelectedValue.ToString();
                infoProduct.UnitId = cmbUnit.SelectedValue.ToString();
                infoProduct.AllowBatch = cbxAllowBatch.Checked;
                infoProduct.MultipleUnit = cbxMultipleUnit.Checked;
                infoProduct.BranchId = PublicVariables._branchId;
                infoProduct.Extra1 = "";
                infoProduct.Extra2 = "";

                ProductDetailsInfo infoProductDetails = new ProductDetailsInfo();
                infoProductDetails.ProductCode = infoProduct.ProductCode;
                infoProductDetails.BranchId = PublicVariables._branchId;
                infoProductDetails.PurchaseRate = DecimalOf(txtPurchaseRate);
                infoProductDetails.SalesRate = DecimalOf(txtSalesRate);
                infoProductDetails.Mrp = DecimalOf(txtMrp);
                infoProductDetails.TaxId = cmbTax.SelectedValue.ToString();
                infoProductDetails.MinimumStock = DecimalOf(txtMinimumStock);
                infoProductDetails.MaximunStock = DecimalOf(txtMaximumStock);
                infoProductDetails.ReorderLevel = DecimalOf(txtReorderLevel);
                infoProductDetails.OpeningStock = DecimalOf(txtOpeningStock);
                infoProductDetails.TaxType = cmbTaxType.Text;
                infoProductDetails.Narration = txtNarration.Text.Trim();
                infoProductDetails.AllowBatch = cbxAllowBatch.Checked;
                infoProductDetails.Bom = false;
                infoProductDetails.AllowComponentSale = false;
                infoProductDetails.Active = cbxActive.Checked;
                infoProductDetails.ShowReminder = cbxShowReminder.Checked;
                infoProductDetails.Extra1 = "";
                infoProductDetails.Extra2 = "";

                if (!isInEditMode)
                {
                    if (SPProduct.ProductView(infoProduct.ProductCode).ProductCode == infoProduct.ProductCode)
                    {
                        DravitroMessage.Show("Product code already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtProductCode.Focus();
                        return;
                    }
                    SPProduct.ProductAdd(infoProduct);
                    SPProductDetails.ProductDetailsAdd(infoProductDetails);
                    SaveUnitsAndOpeningStock(infoProduct, infoProductDetails);
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    SPProduct.ProductEdit(infoProduct);
                    infoProductDetails.ProductDetailsId = strProductDetailsId;
                    SPProductDetails.ProductDetailsEdit(infoProductDetails);
                    SaveUnitsAndOpeningStock(infoProduct, infoProductDetails);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The product's other units are written again from the unit grid, and its opening stock
        /// is posted into the Primary go-down (batch NA) on the first day of the financial year.
        /// </summary>
        private void SaveUnitsAndOpeningStock(ProductInfo infoProduct, ProductDetailsInfo infoProductDetails)
        {
            UnitConversionSP SPUnitConversion = new UnitConversionSP();
            SPUnitConversion.UnitConversionDeleteByProductCode(infoProduct.ProductCode);
            if (infoProduct.MultipleUnit)
            {
                foreach (DataGridViewRow dgvRow in dgvUnit.Rows)
                {
                    if (!dgvRow.IsNewRow)
                    {
                        SPUnitConversion.UnitConversionAdd(infoProduct.ProductCode, dgvRow.Cells["unitColumn"].Value.ToString(), decimal.Parse(dgvRow.Cells["conversionRate"].Value.ToString()));
                    }
                }
            }
            StockPostingSP SPStockPosting = new StockPostingSP();
            SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(infoProduct.ProductCode, "Opening Stock", PublicVariables._branchId);
            if (infoProductDetails.OpeningStock > 0)
            {
                StockPostingInfo infoStockPosting = new StockPostingInfo();
                infoStockPosting.Date = PublicVariables._fromDate;
                infoStockPosting.VoucherType = "Opening Stock";
                infoStockPosting.VoucherNo = infoProduct.ProductCode;
                infoStockPosting.ProductCode = infoProduct.ProductCode;
                infoStockPosting.BatchId = "1";
                infoStockPosting.UnitId = infoProduct.UnitId;
                infoStockPosting.GodownId = "1";
                infoStockPosting.InwardQty = infoProductDetails.OpeningStock;
                infoStockPosting.OutwardQty = 0;
                infoStockPosting.Rate = infoProductDetails.PurchaseRate;
                infoStockPosting.Optional = false;
                infoStockPosting.Extra1 = "";
                infoStockPosting.Extra2 = "";
                SPStockPosting.StockPostingAdd(infoStockPosting);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    if (SPProduct.ProductReferenceInAllBranchCheck(strProductCodeToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPProduct.ProductDelete(strProductCodeToEdit, true);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        private void frmProductCreation_Load(object sender, EventArgs e)
        {
            try
            {
                FillCombos();
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOrEdit();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The price list opens for a saved product only.
        /// </summary>
        private void btnPriceList_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isInEditMode)
                {
                    DravitroMessage.Show("Select a saved product", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                frmPriceList frmPriceListObj = new frmPriceList();
                frmPriceListObj.MdiParent = MdiParent;
                frmPriceListObj.DoWhenComingFromProductCreationForm(this, strProductCodeToEdit);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PC08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cbxMultipleUnit_CheckedChanged(object sender, EventArgs e)
        {
            dgvUnit.Enabled = cbxMultipleUnit.Checked;
        }

        private void dgvUnit_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["productCodeCol"].Value.ToString());
            }
        }

        private void txtDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void frmProductCreation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_frmProductRegister != null)
            {
                _frmProductRegister.DoWhenComingFromProductCreation();
            }
        }

        private void frmProductCreation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveOrEdit();
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                DeleteFunction();
            }
        }
        #endregion
    }
}
