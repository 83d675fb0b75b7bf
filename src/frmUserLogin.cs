/*
 * Checks the entered name and password with UserCheckLogin, then takes one of two paths chosen by
 * isFromCompanyDelete. On the delete path, only user id "1" gets through: the form closes and the
 * main window deletes the company. On the normal path, the user id is stored, the form closes and
 * LoadFinancialYear fills the shared PublicVariables fields (year, dates, closed flag, currency,
 * working date) before menus are enabled. CallThisFormFromCompanyDelete must be called before the
 * user presses Login for the delete path to apply.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Logs a user into the selected company: checks the name and password, loads the company's
    /// financial year and working date and enables the menus the user is allowed. Opened with
    /// CallThisFormFromCompanyDelete it instead asks for the administrator's login and then
    /// deletes the company.
    /// </summary>
    internal partial class frmUserLogin : Form
    {
        /// <summary>
        /// Nothing in this form sets it back to false, so once set, every later valid login on the
        /// same instance takes the delete path.
        /// </summary>
        private bool isFromCompanyDelete = false;

        public frmUserLogin()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// The next valid administrator login deletes the current company.
        /// </summary>
        public void CallThisFormFromCompanyDelete()
        {
            isFromCompanyDelete = true;
            this.Text = "Login - Delete Company";
        }
        #endregion

        #region Private methods
        private void LoadFinancialYear()
        {
            FinancialYearSP financialYearSp = new FinancialYearSP();
            DataTable dtbl = financialYearSp.FinancialYearViewAll();
            // With no financial year at all, the year-creation form is prepared and the method
            // returns before any PublicVariables field is set or any menu is enabled.
            if (dtbl.Rows.Count == 0)
            {
                frmSaveFinancialYear pfrmSaveFinancialYear = new frmSaveFinancialYear();
                pfrmSaveFinancialYear.MdiParent = MDIValtaTra.MDIObj;
                pfrmSaveFinancialYear.CallThisFormFromCompanyCreation();
                return;
            }
            // Only the first row of the acting-year result is read; an empty result throws here,
            // and btnLogin_Click catches it.
            dtbl = financialYearSp.FinancialYearViewallActingYear(true);
            PublicVariables._yearId = dtbl.Rows[0]["yearId"].ToString();
            PublicVariables._fromDate = DateTime.Parse(dtbl.Rows[0]["fromDate"].ToString());
            PublicVariables._toDate = DateTime.Parse(dtbl.Rows[0]["toDate"].ToString());
            PublicVariables._closed = bool.Parse(dtbl.Rows[0]["closed"].ToString());
            BranchSP branchSp = new BranchSP();
            BranchInfo branchInfo = branchSp.BranchView(PublicVariables._branchId);
            PublicVariables._currencyId = branchInfo.CurrencyId;
            DateTime date = PublicVariables._fromDate;
            // A non-empty Extra1 on the branch is parsed as the working date; otherwise the year's
            // start date is used.
            if (branchInfo.Extra1 != null && branchInfo.Extra1 != "")
            {
                date = DateTime.Parse(branchInfo.Extra1);
            }
            // Keeps the working date inside the year: a date after the end becomes the end date,
            // and one before the start becomes the start date.
            if (date > PublicVariables._toDate) date = PublicVariables._toDate;
            if (date < PublicVariables._fromDate) date = PublicVariables._fromDate;
            PublicVariables._currentDate = date;
            // Saves the kept date as text in the current culture's DateTime.ToString format.
            branchSp.BranchEditCurrentDate(PublicVariables._currentDate.ToString());
            MDIValtaTra.MDIObj.EnableMenuItems(PublicVariables._branchId);
        }

        private void Login()
        {
            if (txtUserName.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter user name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtUserName.Focus();
                return;
            }
            UserSP userSp = new UserSP();
            // An empty string means the login failed; the name is trimmed but the password is
            // passed exactly as typed.
            string userId = userSp.UserCheckLogin(txtUserName.Text.Trim(), txtPassword.Text);
            if (userId == "")
            {
                DravitroMessage.Show("Invalid user name or password", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtPassword.Clear();
                txtUserName.Focus();
                return;
            }
            if (isFromCompanyDelete)
            {
                // Any other valid user is refused here and PublicVariables._currentUserId is left
                // unchanged.
                if (userId != "1")
                {
                    DravitroMessage.Show("Only the administrator can delete the company", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                PublicVariables._currentUserId = userId;
                // The work after Close still runs in this call, so an exception from DeleteCompany
                // or LoadFinancialYear reaches btnLogin_Click's handler after the form has closed.
                this.Close();
                MDIValtaTra.MDIObj.DeleteCompany();
                return;
            }
            PublicVariables._currentUserId = userId;
            this.Close();
            LoadFinancialYear();
        }
        #endregion

        #region Events
        private void frmUserLogin_Load(object sender, EventArgs e)
        {
            txtUserName.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                Login();
            }
            catch (Exception ex)
            {
                // Every exception from Login lands here, including parse failures in
                // LoadFinancialYear, and its message is shown with the UL1 prefix.
                DravitroMessage.Show("UL1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmUserLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter moves from the name box to the password box, and from the password box
                // runs the same path as clicking Login.
                if (txtUserName.Focused) txtPassword.Focus();
                else if (txtPassword.Focused) btnLogin_Click(sender, e);
            }
        }
        #endregion
    }
}
