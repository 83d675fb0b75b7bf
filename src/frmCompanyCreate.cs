using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Creates a company, or edits the open one (CallThisFormFromMDIForEdit). A company is a
    /// company-path record in the primary database plus its own company database, whose main
    /// branch (branch 1) carries the company's name, address and currency. After creating, the
    /// new company is opened with user 1 and its first financial year is asked for.
    /// </summary>
    internal partial class frmCompanyCreate : Form
    {
        #region Variables
        private bool isEditMode = false;
        private readonly PrimaryDBSP primaryDBSP = new PrimaryDBSP();
        #endregion

        public frmCompanyCreate()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Opens the form on the current company for editing.
        /// </summary>
        public void CallThisFormFromMDIForEdit()
        {
            isEditMode = true;
            this.Text = "Company - Edit";
            btnSave.Text = "Update";
            if (this.IsHandleCreated)
            {
                ClearFunction();
            }
        }
        #endregion

        #region Private methods
        private void ClearFunction()
        {
            try
            {
                new TransactionsGeneralFill().FillCurrencyCombo(cmbCurrency);
                foreach (Control control in panel2.Controls)
                {
                    if (control is TextBox) control.Text = "";
                }
                cbxBranchEnabled.Checked = false;
                dtpStartDate.Value = DateTime.Today;
                cmbCurrency.SelectedValue = PublicVariables._currencyId == null || PublicVariables._currencyId == "" ? "72" : PublicVariables._currencyId;
                cmbCurrency.Enabled = true;
                if (isEditMode)
                {
                    CompanyPathInfo companyPathInfo = primaryDBSP.CompanyPathView(PublicVariables._companyId);
                    cbxBranchEnabled.Checked = companyPathInfo.BranchEnabled;
                    BranchInfo branchInfo = new BranchSP().BranchView("1");
                    txtName.Text = branchInfo.BranchName;
                    txtAddress.Text = branchInfo.Address;
                    txtPhoneNo.Text = branchInfo.PhoneNo;
                    txtFax.Text = branchInfo.Fax;
                    txtMobile.Text = branchInfo.Mobile;
                    txtEmail.Text = branchInfo.Email;
                    txtWeb.Text = branchInfo.Web;
                    txtTinNo.Text = branchInfo.TinNo;
                    txtCstNo.Text = branchInfo.CstNo;
                    txtPanNo.Text = branchInfo.PanNo;
                    dtpStartDate.Value = branchInfo.StartDate;
                    cmbCurrency.SelectedValue = branchInfo.CurrencyId;
                    // The currency stays as it is once vouchers use it.
                    cmbCurrency.Enabled = !new BranchSP().CurrencyCheckRefernceForDefaultCurrency("1");
                }
                txtName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CC1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private BranchInfo FillBranchInfo(BranchInfo branchInfo)
        {
            branchInfo.BranchId = "1";
            branchInfo.CurrencyId = cmbCurrency.SelectedValue == null ? "72" : cmbCurrency.SelectedValue.ToString();
            branchInfo.BranchName = txtName.Text.Trim();
            branchInfo.Address = txtAddress.Text.Trim();
            branchInfo.PhoneNo = txtPhoneNo.Text.Trim();
            branchInfo.Fax = txtFax.Text.Trim();
            branchInfo.Mobile = txtMobile.Text.Trim();
            branchInfo.Email = txtEmail.Text.Trim();
            branchInfo.Web = txtWeb.Text.Trim();
            branchInfo.TinNo = txtTinNo.Text.Trim();
            branchInfo.CstNo = txtCstNo.Text.Trim();
            branchInfo.PanNo = txtPanNo.Text.Trim();
            branchInfo.StartDate = dtpStartDate.Value.Date;
            if (branchInfo.Extra2 == null) branchInfo.Extra2 = "";
            return branchInfo;
        }

        private void SaveOrEdit()
        {
            if (txtName.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter company name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtName.Focus();
                return;
            }
            CompanyPathInfo companyPathInfo = new CompanyPathInfo();
            companyPathInfo.CompanyName = txtName.Text.Trim();
            companyPathInfo.BranchEnabled = cbxBranchEnabled.Checked;
            BranchSP branchSp;
            if (isEditMode)
            {
                companyPathInfo.CompanyId = PublicVariables._companyId;
                primaryDBSP.CompanyPathEdit(companyPathInfo);
                branchSp = new BranchSP();
                branchSp.BranchEdit(FillBranchInfo(branchSp.BranchView("1")));
                DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                MDIValtaTra.MDIObj.EnableMenuItems(PublicVariables._branchId);
                this.Close();
                return;
            }
            string companyId = primaryDBSP.CompanyPathAdd(companyPathInfo);
            if (companyId == "")
            {
                return;
            }
            // From here on every data class works on the new company's database.
            PublicVariables._companyId = companyId;
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._yearId = "";
            branchSp = new BranchSP();
            BranchInfo branchInfo = FillBranchInfo(branchSp.BranchView("1"));
            branchSp.BranchEdit(branchInfo);
            PublicVariables._currencyId = branchInfo.CurrencyId;
            PublicVariables._currentDate = branchInfo.StartDate;
            DravitroMessage.Show("Company created successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            MDIValtaTra.MDIObj.ChangeMDIText("1");
            frmSaveFinancialYear pfrmSaveFinancialYear = new frmSaveFinancialYear();
            pfrmSaveFinancialYear.MdiParent = MDIValtaTra.MDIObj;
            pfrmSaveFinancialYear.CallThisFormFromCompanyCreation();
            this.Close();
        }
        #endregion

        #region Events
        private void frmCompanyCreate_Load(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOrEdit();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CC2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCompanyCreate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && !txtAddress.Focused)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave_Click(sender, e);
            }
        }
        #endregion
    }
}
