using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// One screen for the simple masters: Product Group, Unit, Brand, Go-down, Pricing Level and
    /// Area, each a name with a narration. The main window opens it through CallFromMDI with the
    /// master's name, which also becomes the window's Text (the main window finds an open copy
    /// by that Text). Opened from the Master Creation menu it keeps the Text "Master Creation"
    /// and the master is chosen in the combo.
    /// </summary>
    partial class frmMasterCreation : Form
    {
        string strMaster = "";
        string strIdToEdit = "";
        bool isInEditMode = false;
        bool isCalledFromMDIWithMaster = false;

        public frmMasterCreation()
        {
            InitializeComponent();
        }

        public void CallFromMDI(Form frm, string strMasterName)
        {
            try
            {
                isCalledFromMDIWithMaster = true;
                strMaster = strMasterName;
                Text = strMasterName;
                Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region Functions
        /// <summary>
        /// The register's columns follow the chosen master's id and name columns.
        /// </summary>
        public void SetMaster()
        {
            string strColumn = "";
            switch (strMaster)
            {
                case "Product Group": strColumn = "group"; break;
                case "Unit": strColumn = "unit"; break;
                case "Brand": strColumn = "brand"; break;
                case "Go-down": strColumn = "godown"; break;
                case "Pricing Level": strColumn = "pricingLevel"; break;
                case "Area": strColumn = "area"; break;
            }
            dgvRegister.Columns["id"].DataPropertyName = strColumn + "Id";
            dgvRegister.Columns["name"].DataPropertyName = strColumn + "Name";
            if (strMaster == "Pricing Level")
            {
                // PricingLevelViewAll names its columns for frmPriceList.
                dgvRegister.Columns["id"].DataPropertyName = "Pricing Level Id";
                dgvRegister.Columns["name"].DataPropertyName = "Pricing Level Name";
                dgvRegister.Columns["narration"].DataPropertyName = "Narration";
            }
            else
            {
                dgvRegister.Columns["narration"].DataPropertyName = "narration";
            }
            lblName.Text = strMaster + " :";
            ClearFunction();
            FillRegister();
        }

        public void FillRegister()
        {
            try
            {
                DataTable dtbl = new DataTable();
                switch (strMaster)
                {
                    case "Product Group": dtbl = new ProductGroupSP().ProductGroupViewAll(); break;
                    case "Unit": dtbl = new UnitSP().UnitViewAll(); break;
                    case "Brand": dtbl = new BrandSP().BrandViewAll(); break;
                    case "Go-down": dtbl = new GodownSP().GodownViewAll(); break;
                    case "Pricing Level": dtbl = new PricingLevelSP().PricingLevelViewAll(); break;
                    case "Area": dtbl = new AreaSP().AreaViewAll(); break;
                }
                if (txtSearch.Text.Trim() != "" && dtbl.Columns.Contains(dgvRegister.Columns["name"].DataPropertyName))
                {
                    dtbl.DefaultView.RowFilter = "[" + dgvRegister.Columns["name"].DataPropertyName + "] LIKE '" + txtSearch.Text.Trim().Replace("'", "''") + "%'";
                }
                dgvRegister.DataSource = dtbl.DefaultView;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            isInEditMode = false;
            strIdToEdit = "";
            txtName.Text = "";
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            txtName.Focus();
        }

        public void FillControlsForEdit(string strId)
        {
            try
            {
                string strName = "";
                string strNarration = "";
                switch (strMaster)
                {
                    case "Product Group":
                        ProductGroupInfo infoGroup = new ProductGroupSP().ProductGroupView(strId);
                        strName = infoGroup.GroupName; strNarration = infoGroup.Narration; break;
                    case "Unit":
                        UnitInfo infoUnit = new UnitSP().UnitView(strId);
                        strName = infoUnit.UnitName; strNarration = infoUnit.Narration; break;
                    case "Brand":
                        BrandInfo infoBrand = new BrandSP().BrandView(strId);
                        strName = infoBrand.BrandName; strNarration = infoBrand.Narration; break;
                    case "Go-down":
                        GodownInfo infoGodown = new GodownSP().GodownView(strId);
                        strName = infoGodown.GodownName; strNarration = infoGodown.Narration; break;
                    case "Pricing Level":
                        PricingLevelInfo infoPricingLevel = new PricingLevelSP().PricingLevelView(strId);
                        strName = infoPricingLevel.PricingLevelName; strNarration = infoPricingLevel.Narration; break;
                    case "Area":
                        AreaInfo infoArea = new AreaSP().AreaView(strId);
                        strName = infoArea.AreaName; strNarration = infoArea.Narration; break;
                }
                strIdToEdit = strId;
                txtName.Text = strName;
                txtNarration.Text = strNarration;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private bool NameExists(string strName)
        {
            switch (strMaster)
            {
                case "Product Group": return new ProductGroupSP().ProductGroupExistance(strName, strIdToEdit);
                case "Unit": return new UnitSP().UnitExistance(strName, strIdToEdit);
                case "Brand": return new BrandSP().BrandExistance(strName, strIdToEdit);
                case "Go-down": return new GodownSP().GodownExistance(strName, strIdToEdit);
                case "Pricing Level":
                    PricingLevelSP SPPricingLevel = new PricingLevelSP();
                    if (isInEditMode && SPPricingLevel.PricingLevelView(strIdToEdit).PricingLevelName.ToLower() == strName.ToLower())
                    {
                        return false;
                    }
                    return SPPricingLevel.PricingLevelExistance(strName);
                case "Area": return new AreaSP().AreaExistance(strName, strIdToEdit);
            }
            return false;
        }

        public void SaveOrEdit()
        {
            try
            {
                if (strMaster == "")
                {
                    DravitroMessage.Show("Select master", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbMaster.Focus();
                    return;
                }
                string strName = txtName.Text.Trim();
                if (strName == "")
                {
                    DravitroMessage.Show("Enter name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtName.Focus();
                    return;
                }
                if (NameExists(strName))
                {
                    DravitroMessage.Show("Name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtName.Focus();
                    return;
                }
                string strNarration = txtNarration.Text.Trim();
                switch (strMaster)
                {
                    case "Product Group":
                        ProductGroupSP SPGroup = new ProductGroupSP();
                        ProductGroupInfo infoGroup = new ProductGroupInfo();
                        infoGroup.GroupId = strIdToEdit; infoGroup.GroupName = strName; infoGroup.Narration = strNarration;
                        infoGroup.BranchId = PublicVariables._branchId; infoGroup.Extra1 = ""; infoGroup.Extra2 = "";
                        if (isInEditMode) SPGroup.ProductGroupEdit(infoGroup); else SPGroup.ProductGroupAdd(infoGroup);
                        break;
                    case "Unit":
                        UnitSP SPUnit = new UnitSP();
                        UnitInfo infoUnit = new UnitInfo();
                        infoUnit.UnitId = strIdToEdit; infoUnit.UnitName = strName; infoUnit.Narration = strNarration;
                        infoUnit.BranchId = PublicVariables._branchId; infoUnit.Extra1 = ""; infoUnit.Extra2 = "";
                        if (isInEditMode) SPUnit.UnitEdit(infoUnit); else SPUnit.UnitAdd(infoUnit);
                        break;
                    case "Brand":
                        BrandSP SPBrand = new BrandSP();
                        BrandInfo infoBrand = new BrandInfo();
                        infoBrand.BrandId = strIdToEdit; infoBrand.BrandName = strName; infoBrand.Narration = strNarration;
                        infoBrand.BranchId = PublicVariables._branchId; infoBrand.Extra1 = ""; infoBrand.Extra2 = "";
                        if (isInEditMode) SPBrand.BrandEdit(infoBrand); else SPBrand.BrandAdd(infoBrand);
                        break;
                    case "Go-down":
                        GodownSP SPGodown = new GodownSP();
                        GodownInfo infoGodown = new GodownInfo();
                        infoGodown.GodownId = strIdToEdit; infoGodown.GodownName = strName; infoGodown.Narration = strNarration;
                        infoGodown.BranchId = PublicVariables._branchId; infoGodown.Extra1 = ""; infoGodown.Extra2 = "";
                        if (isInEditMode) SPGodown.GodownEdit(infoGodown); else SPGodown.GodownAdd(infoGodown);
                        break;
                    case "Pricing Level":
                        PricingLevelSP SPPricingLevel = new PricingLevelSP();
                        PricingLevelInfo infoPricingLevel = new PricingLevelInfo();
                        infoPricingLevel.PricingLevelId = strIdToEdit; infoPricingLevel.PricingLevelName = strName; infoPricingLevel.Narration = strNarration;
                        infoPricingLevel.BranchId = PublicVariables._branchId; infoPricingLevel.Extra1 = ""; infoPricingLevel.Extra2 = "";
                        if (isInEditMode) SPPricingLevel.PricingLevelEdit(infoPricingLevel); else SPPricingLevel.PricingLevelAdd(infoPricingLevel);
                        break;
                    case "Area":
                        AreaSP SPArea = new AreaSP();
                        AreaInfo infoArea = new AreaInfo();
                        infoArea.AreaId = strIdToEdit; infoArea.AreaName = strName; infoArea.Narration = strNarration;
                        infoArea.BranchId = PublicVariables._branchId; infoArea.Extra1 = ""; infoArea.Extra2 = "";
                        if (isInEditMode) SPArea.AreaEdit(infoArea); else SPArea.AreaAdd(infoArea);
                        break;
                }
                if (isInEditMode)
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    bool isReference = false;
                    switch (strMaster)
                    {
                        case "Product Group": isReference = new ProductGroupSP().ProductGroupReferenceCheck(strIdToEdit); break;
                        case "Unit": isReference = new UnitSP().UnitReferenceCheck(strIdToEdit); break;
                        case "Brand": isReference = new BrandSP().BrandReferenceCheck(strIdToEdit); break;
                        case "Go-down": isReference = new GodownSP().GodownReferenceCheck(strIdToEdit); break;
                        case "Pricing Level": isReference = new PricingLevelSP().PricingLevelReferenceCheck(strIdToEdit); break;
                        case "Area": isReference = new AreaSP().AreaReferenceCheck(strIdToEdit); break;
                    }
                    if (isReference)
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    switch (strMaster)
                    {
                        case "Product Group": new ProductGroupSP().ProductGroupDelete(strIdToEdit); break;
                        case "Unit": new UnitSP().UnitDelete(strIdToEdit); break;
                        case "Brand": new BrandSP().BrandDelete(strIdToEdit); break;
                        case "Go-down": new GodownSP().GodownDelete(strIdToEdit); break;
                        case "Pricing Level": new PricingLevelSP().PricingLevelDelete(strIdToEdit); break;
                        case "Area": new AreaSP().AreaDelete(strIdToEdit); break;
                    }
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        private void frmMasterCreation_Load(object sender, EventArgs e)
        {
            try
            {
                cmbMaster.Items.AddRange(new object[] { "Product Group", "Unit", "Brand", "Go-down", "Pricing Level", "Area" });
                if (isCalledFromMDIWithMaster)
                {
                    lblMaster.Visible = false;
                    cmbMaster.Visible = false;
                    SetMaster();
                }
                else
                {
                    cmbMaster.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MC06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isCalledFromMDIWithMaster && cmbMaster.SelectedItem != null)
            {
                strMaster = cmbMaster.SelectedItem.ToString();
                SetMaster();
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

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["id"].Value.ToString());
            }
        }

        private void frmMasterCreation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveOrEdit();
            }
        }
        #endregion
    }
}
