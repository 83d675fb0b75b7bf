using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;
using Microsoft.SqlServer.Management.Common;
using ValtaTra;

namespace ValtaTra
{
    partial class MDIValtaTra : Form
    {
        #region VariableInitialization
        /// <summary>
        /// Designer-owned container for components. It is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Numbers the blank windows from ShowNewForm. The post-increment makes the first one
        /// "Window 0".
        /// </summary>
        int childFormNumber = 0;
        /// <summary>
        /// One quick-launch panel is kept for the life of this window. EnableMenuItems replaces it
        /// only after it has been closed and disposed.
        /// </summary>
        MDIForm frmQuickLaunch = new MDIForm();
        #endregion

        #region FormInitializeComponents
        public MDIValtaTra()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Events 
       
        #region CreateNewForm
        /// <summary>
        /// Opens an empty MDI child that has no data behind it.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }
        #endregion

        #region OpenFile
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }
        #endregion

        #region SaveAs
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }
        #endregion
        #region ExitButton
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
        #region CutButton 
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region CopyButton
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region PasteButton 
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region Toolbar
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region StatusBar
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region Cascade
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }
        #endregion
        #region TileVertical
        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }
        #endregion
        #region TileHorizontal
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }
        #endregion
        #region ArrangeIcons
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }
        #endregion
        #region CloseAll
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array snapshot, so closing children inside the loop does not
            // upset the enumeration.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        #endregion
        #region Form MDI Load
        /// <summary>
        /// Startup sequence. Fix the session ids, reset every menu, then load the financial year
        /// and the working date. Menus must be reset before EnableMenuItems runs, because that
        /// method only switches items on over a disabled baseline.
        /// </summary>
        private void MDIValtaTra_Load(object sender, EventArgs e)
        {
            try
            {
                // Other handlers reach this window through MDIObj, so it has to be set before
                // anything below uses it.
                MDIObj = this;
                PublicVariables._companyId = "1";
                PublicVariables._branchId = "1";  
                PublicVariables._currentUserId = "1";
                PublicVariables._currencyId = "72"; 
                // Starts from a fully disabled menu and closes any quick-launch panel left open.
                DisableMenuItems();
                SettingsInfo psettingsInfo = new SettingsInfo();
                SettingsSP psettingsSp = new SettingsSP();
                psettingsInfo = psettingsSp.SettingsViewByBranchId1("1");

                DataTable dtbl = new DataTable();

                FinancialYearSP pfinancialYearSp1 = new FinancialYearSP();
                dtbl = pfinancialYearSp1.FinancialYearViewAll();
                // With no financial year on record, the year-creation form is opened instead of
                // enabling menus. In that case _yearId, _fromDate and _toDate keep whatever values
                // they already held.
                if (dtbl.Rows.Count == 0)
                {
                    frmSaveFinancialYear pfrmSaveFinancialYear = new frmSaveFinancialYear();
                    pfrmSaveFinancialYear.MdiParent = this;
                    pfrmSaveFinancialYear.ShowInTaskbar = false;
                    pfrmSaveFinancialYear.CallThisFormFromCompanyCreation();
                }
                else
                {
                    EnableMenuItems("1");
                    FinancialYearSP pfinancialYearSp = new FinancialYearSP();
                    dtbl = new DataTable();
                    // Row 0 of the acting-year query is taken as the current year. If no year is
                    // marked acting, the Rows[0] access throws and the M1 message below reports
                    // it.
                    dtbl = pfinancialYearSp.FinancialYearViewallActingYear(true);

                    PublicVariables._yearId = dtbl.Rows[0]["yearId"].ToString();
                    // DateTime.Parse and bool.Parse use the current culture and fixed formats. The
                    // stored values must parse under them, or startup stops at the M1 message.
                    PublicVariables._fromDate = DateTime.Parse(dtbl.Rows[0]["fromDate"].ToString());
                    PublicVariables._toDate = DateTime.Parse(dtbl.Rows[0]["toDate"].ToString());
                    PublicVariables._closed = bool.Parse(dtbl.Rows[0]["closed"].ToString());
                }
                BranchSP branchSp = new BranchSP();
                BranchInfo branchInfo = new BranchInfo();
                branchInfo = branchSp.BranchView(PublicVariables._branchId);
                // The working date is kept in the branch's Extra1 field. When that field is empty,
                // the working date falls back to the first day of the year.
                DateTime date = PublicVariables._fromDate;
                if (branchInfo.Extra1 != null && branchInfo.Extra1 != "")
                {
                    date = DateTime.Parse(branchInfo.Extra1);
                }
                // Clamps the working date into the open year. A stored date past the year end
                // becomes the year's last day, and one before the start becomes its first day. The
                // check against _toDate runs first, so a year whose start is after its end ends up
                // on _fromDate.
                if (date > PublicVariables._toDate) date = PublicVariables._toDate;
                if (date < PublicVariables._fromDate) date = PublicVariables._fromDate;
                PublicVariables._currentDate = date;
                // Writes the clamped date back, so the next start reads a date inside the year. It
                // is written with the current culture's ToString(), which the Parse above reads
                // back under the same culture.
                branchSp.BranchEditCurrentDate(PublicVariables._currentDate.ToString());
            }
            catch (Exception ex)
            {
                // The "M1:" prefix marks failures from startup, as opposed to "M2:" from backup.
                DravitroMessage.Show("M1:" + ex.Message, "Account Suit Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion
        #region ChangeCurrentDate
        /// <summary>
        /// Refreshes the date shown in the menu bar. The branch record is read only while
        /// _currentDate still holds DateTime.MinValue. A date already set in memory is never
        /// overwritten here.
        /// </summary>
        public void ChangeCurrentDate()
        {
            try
            {
                if (PublicVariables._currentDate == DateTime.MinValue)
                {
                    BranchSP branchSp = new BranchSP();
                    BranchInfo branchInfo = new BranchInfo();
                    branchInfo = branchSp.BranchView(PublicVariables._branchId);
                    // A missing or unparsable Extra1 is swallowed by the empty catch. The label is
                    // then still updated, with whatever date is in memory.
                    PublicVariables._currentDate = DateTime.Parse(branchInfo.Extra1);
                }
            }
            catch
            {
            }
            dateToolStripMenuItem.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
        }
        #endregion

        #region EnableMenuItems
        /// <summary>
        /// Rebuilds the whole menu for the given branch. It starts from DisableMenuItems and then
        /// grants items. User "1" gets every item; any other user gets only what the privilege
        /// table lists. Company settings are applied last, so a disabled feature stays off even
        /// when a privilege grants it. Every top-level and drop-down entry must be a
        /// ToolStripMenuItem, because each foreach casts to that type and a separator would throw.
        /// </summary>
        public void EnableMenuItems(string branchId )
        {
            if (PublicVariables._companyId != null && PublicVariables._companyId != "")
            {
                DisableMenuItems();
                if (PublicVariables._currentUserId != "")
                {
                    CompanyPathInfo companyPathInfo = new CompanyPathInfo();
                    PrimaryDBSP primaryDBSP = new PrimaryDBSP();
                    companyPathInfo = primaryDBSP.CompanyPathView(PublicVariables._companyId);
                    // User "1" skips the privilege check entirely and sees every item.
                    if (PublicVariables._currentUserId != "1")
                    {
                        changePasswordToolStripMenuItem.Enabled = true;
                        sendMailToolStripMenuItem.Enabled = true;
                        selectBranchToolStripMenuItem.Enabled = true;
                        reminderToolStripMenuItem1.Enabled = true;

                        PrivilegeSP privilegeSp = new PrivilegeSP();
                        DataTable privilegeDt = new DataTable();
                        privilegeDt = privilegeSp.PrivilegeViewAllByUserID(PublicVariables._currentUserId, branchId);
                        bool allowReport = false;
                        // Report menus are opened wholesale only when branches are enabled and
                        // more than one branch exists. With a single branch they go through the
                        // privilege check like every other menu.
                        if (companyPathInfo.BranchEnabled)
                        {
                            BranchSP pbranchSp = new BranchSP();
                            DataTable branchDt = new DataTable();
                            branchDt = pbranchSp.BranchViewAll("");
                            if (branchDt.Rows.Count > 1) allowReport = true;
                        }
                        foreach (ToolStripMenuItem mainToolStripMenuItem in menuStrip.Items)
                        {
                            foreach (ToolStripMenuItem toolStripMenuItem in mainToolStripMenuItem.DropDownItems)
                            {
                                // True for any menu other than Reports or Financial Statements,
                                // and also for those two when allowReport is false. The else
                                // branch is reached only by the two report menus when allowReport
                                // is true.
                                if ((mainToolStripMenuItem.Text != "Reports" && mainToolStripMenuItem.Text != "Financial Statements") || (mainToolStripMenuItem.Text == "Reports" && !allowReport) || (mainToolStripMenuItem.Text == "Financial Statements" && !allowReport))
                                {
                                    string formName = toolStripMenuItem.Text;
                                        if (mainToolStripMenuItem.Text == "Registers")
                                        {
                                            // Register menu items are matched against privilege
                                            // rows named "<item text>Register", with no space in
                                            // between.
                                            formName = toolStripMenuItem.Text + "Register";
                                        }
                                        if (mainToolStripMenuItem.Text == "Reports")
                                        {
                                            switch (mainToolStripMenuItem.Text)
                                            {
                                                case "Sales": formName = "Sales Reports";
                                                    break;
                                                case "Petty Sale": formName = "Sales Reports";
                                                    break;
                                                case "Product Vs Sales": formName = "Sales Reports";
                                                    break;
                                                case "Market Vs Sales": formName = "Sales Reports";
                                                    break;
                                                case "Stock and Sales": formName = "Sales Reports";
                                                    break;
                                                case "Salesman v/s Sales Order": formName = "Salesman Reports";
                                                    break;
                                                case "Salesman v/s Sales": formName = "Salesman Reports";
                                                    break;
                                                case "Product v/s Salesman": formName = "Salesman Reports";
                                                    break;
                                                case "Advance payment": formName = "Payroll";
                                                    break;
                                                case "Bonus/Deduction": formName = "Payroll";
                                                    break;
                                                case "Attendances": formName = "Payroll";
                                                    break;
                                                case "Monthly Salary": formName = "Payroll";
                                                    break;
                                                default: formName = toolStripMenuItem.Text + "Z";
                                                    break;
                                            }
                                        }
                                        // The Financial Year item is granted through its
                                        // sub-items. Each sub-item is matched by its own text, and
                                        // the parent is enabled as soon as any child matches.
                                        if (toolStripMenuItem.Text != "Financial Year")
                                        {
                                            for (int i = 0; i < privilegeDt.Rows.Count; i++)
                                            {
                                                // Form names are compared as exact, case-sensitive
                                                // strings. A privilege row whose name differs in
                                                // spelling or case enables nothing.
                                                if (privilegeDt.Rows[i]["formName"].ToString() == formName)
                                                {
                                                    toolStripMenuItem.Enabled = true;
                                                    toolStripMenuItem.Visible = true;
                                                    if (mainToolStripMenuItem.Text == "Reports")
                                                    {
                                                        foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                                                        {
                                                            toolStripDropdownItem.Enabled = true;
                                                        }
                                                    }
                                                    // A matched row is removed so it cannot enable a
                                                    // second item. The i-- keeps the loop on the row
                                                    // that moved up into slot i.
                                                    privilegeDt.Rows.RemoveAt(i); i--;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                                            {
                                                formName = toolStripDropdownItem.Text;
                                                for (int i = 0; i < privilegeDt.Rows.Count; i++)
                                                {
                                                    if (privilegeDt.Rows[i]["formName"].ToString() == formName)
                                                    {
                                                        toolStripMenuItem.Enabled = true;
                                                        toolStripMenuItem.Visible = true;
                                                        toolStripDropdownItem.Enabled = true;
                                                        toolStripDropdownItem.Visible = true;
                                                        privilegeDt.Rows.RemoveAt(i); i--;
                                                    }

                                                }
                                            }
                                        }
                                }
                                else
                                {
                                    // Report menus reached here are enabled together with all
                                    // their sub-items, with no privilege lookup.
                                    toolStripMenuItem.Enabled = true;
                                    foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                                    {
                                        toolStripDropdownItem.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (ToolStripMenuItem mainToolStripMenuItem in menuStrip.Items)
                        {
                            foreach (ToolStripMenuItem toolStripMenuItem in mainToolStripMenuItem.DropDownItems)
                            {
                                toolStripMenuItem.Enabled = true;
                                toolStripMenuItem.Visible = true;
                                foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                                {
                                    toolStripDropdownItem.Enabled = true;
                                    toolStripDropdownItem.Visible = true;
                                }
                            }
                        }
                    }

                    // Package Sales follows whatever Sales Invoice ended up as after the privilege
                    // pass.
                    if (salesInvoiceToolStripMenuItem.Enabled) packageSalesToolStripMenuItem.Enabled = true;
                    reminderToolStripMenuItem1.Enabled = true;
                    changeCurrentDateToolStripMenuItem.Enabled = true;

                    // While a company is open, creating or selecting another company is blocked.
                    createToolStripMenuItem.Enabled = false;
                    selectToolStripMenuItem.Enabled = false;
                    SettingsInfo psettingsInfo = new SettingsInfo();
                    SettingsSP psettingsSp = new SettingsSP();
                    psettingsInfo = psettingsSp.SettingsViewByBranchId1(branchId);
                    // Without branch support, every branch-related entry is hidden rather than
                    // just disabled.
                    if (!companyPathInfo.BranchEnabled)
                    {
                        selectBranchToolStripMenuItem.Visible = false;
                        branchToolStripMenuItem.Visible = false;
                        branchToBranchTransferToolStripMenuItem.Visible = false;
                        branchTransferREgister.Visible = false;
                    }
                    else
                    {
                        EnableSelectBranch();
                    }
                    if (!psettingsInfo.Tax)
                    {
                        taxToolStripMenuItem.Enabled = false;
                        vatJounrnalToolStripMenuItem.Enabled = false;
                        vatJounralRegister.Enabled = false;
                    }
                    if (!psettingsInfo.MultiCurrency)
                    {
                        ExchangeRate.Enabled = false;
                    }
                    if (!psettingsInfo.BarcodeGeneration)
                    {
                        barcodeToolStripMenuItem.Enabled = false;
                    }
                    if (!psettingsInfo.InterestCalculation)
                    {
                        interestPayableToolStripMenuItem.Enabled = false;
                        interestReceivableToolStripMenuItem.Enabled = false;
                        intrestpayableRegister.Enabled = false;
                        intrestreceivable.Enabled = false;
                    }
                    if (!psettingsInfo.MaintainGodown)
                    {
                        godownTransfer.Enabled = false;
                        godownTransferRegister.Enabled = false;
                    }
                    if (!psettingsInfo.MaintainBatch)
                    {
                        batchToolStripMenuItem.Enabled = false;
                    }
                    if (!psettingsInfo.SuffixPrefix)
                    {
                        suffixPrefixSettingsToolStripMenuItem.Enabled = false;
                    }
                    // The salesman entry under this menu is shown only when payroll is off. When
                    // payroll is on it is hidden, and the payroll sub-items remain as granted.
                    if (!psettingsInfo.PayRoll)
                    {
                        foreach (ToolStripMenuItem toolStripMenuItem in payRollToolStripMenuItem.DropDownItems)
                        {
                            toolStripMenuItem.Enabled = false;
                        }
                        salesManToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        salesManToolStripMenuItem.Visible = false;
                    }
                    if (!psettingsInfo.Budget)
                    {
                        foreach (ToolStripMenuItem toolStripMenuItem in budgetToolStripMenuItem.DropDownItems)
                        {
                            toolStripMenuItem.Enabled = false;
                        }
                    }
                    // Utilities are enabled for every user, whatever the privileges say.
                    foreach (ToolStripMenuItem toolStripMenuItem in utilitiesToolStripMenuItem.DropDownItems)
                    {
                        toolStripMenuItem.Enabled = true;
                    }
                }
                BranchInfo branchInfo = new BranchInfo();
                BranchSP branchSp = new BranchSP();
                branchInfo = branchSp.BranchView(branchId);

                // Application.OpenForms looks the form up by its Name property, so the
                // quick-launch form must keep the name "MDIForm".
                MDIForm frmMDI1 = (MDIForm)Application.OpenForms["MDIForm"] as MDIForm;
                DataTable dtblQuicklaunch = new DataTable();
                QuickLaunchSP pquickLaunchSp = new QuickLaunchSP();
                dtblQuicklaunch = pquickLaunchSp.QuickLaunchViewAll();
                // The first column of the first quick-launch row is parsed as a bool. An empty
                // table or a non-boolean value throws here, and nothing in this method catches it.
                if (bool.Parse(dtblQuicklaunch.Rows[0].ItemArray[0].ToString()))
                {
                    if (frmMDI1 == null)
                    {
                        // A closed form is disposed and cannot be shown again, so a fresh instance
                        // replaces it.
                        if (frmQuickLaunch.IsDisposed)
                        {
                            frmQuickLaunch = new MDIForm();
                        }
                        frmQuickLaunch.MdiParent = this;
                        frmQuickLaunch.Show();
                       
                    }
                    else
                    {
                        frmMDI1.MdiParent = this;
                        frmMDI1.Activate();
                        // An already open panel is re-parented and has its own menu state
                        // refreshed, instead of being recreated.
                        frmMDI1.AssignAndEnableMenuItems();
                        frmMDI1.BringToFront();
                    }
                }
                else
                {
                    if (frmMDI1 != null)
                        frmMDI1.Close();
                }
                // Title and date are refreshed last, after the menus, for the branch that was
                // passed in.
                ChangeMDIText(branchId);
                ChangeCurrentDate();
                EnableStaticTimer();
                
            }
        }
        #endregion
        #region ChangeMDIText
        /// <summary>
        /// Shows the branch name with the financial year range once a year id is set, and the
        /// branch name alone before that.
        /// </summary>
        public void ChangeMDIText(string branchId)
        {
            BranchInfo branchInfo = new BranchInfo();
            BranchSP branchSp = new BranchSP();
            branchInfo = branchSp.BranchView(branchId);
            if (PublicVariables._yearId!=null  && PublicVariables._yearId!="")
            this.Text = branchInfo.BranchName + " [ " + PublicVariables._fromDate.ToString("dd-MMM-yyyy") + " To " + PublicVariables._toDate.ToString("dd-MMM-yyyy") + " ]";
            else
                MDIObj.Text = branchInfo.BranchName;
        }
        #endregion
        #region EnableOrDisableCompanyMenu
        public void EnableOrDisableCompanyMenu(bool isenable)
        {
            if (isenable)
                this.companyToolStripMenuItem.Enabled = true;
            else
                companyToolStripMenuItem.Enabled = false;
        }
        #endregion
        #region EnableSelectBranch
        public void EnableSelectBranch()
        {
            CompanyPathInfo companyPathInfo = new CompanyPathInfo();
            PrimaryDBSP primaryDBSP = new PrimaryDBSP();
            companyPathInfo = primaryDBSP.CompanyPathView(PublicVariables._companyId);
            if (companyPathInfo.BranchEnabled)
            {
                selectBranchToolStripMenuItem.Enabled = true;
                selectBranchToolStripMenuItem.Visible = true;
            }
        }
        #endregion
        #region DisableMenuItems 
        /// <summary>
        /// Resets the menu to the state shown with no company open. Every sub-item is disabled
        /// except the Utilities entries other than Send Mail. The title and date label are cleared,
        /// and the quick-launch panel is closed.
        /// </summary>
        public void DisableMenuItems()
        {
            dateToolStripMenuItem.Text = "";
            this.Text = "Account Suit-Demo";
            foreach (ToolStripMenuItem mainToolStripMenuItem in menuStrip.Items)
            {
                foreach (ToolStripMenuItem toolStripMenuItem in mainToolStripMenuItem.DropDownItems)
                {
                    toolStripMenuItem.Enabled = false;
                    toolStripMenuItem.Enabled = false;
                    if (mainToolStripMenuItem == utilitiesToolStripMenuItem)
                    {
                        if (toolStripMenuItem.Text != "Send Mail")
                            toolStripMenuItem.Enabled = true;
                    }
                    foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                    {
                        toolStripDropdownItem.Enabled = false;
                    }
                }
            }
            DataTable dtbl = new DataTable();
            PrimaryDBSP primaryDBSP = new PrimaryDBSP();
            dtbl = primaryDBSP.CompanyPathViewAll();
            // Create Company is always available. Select Company is enabled only when at least one
            // company path is on record.
            if (dtbl.Rows.Count > 0)
            {
                createToolStripMenuItem.Enabled = true;
                selectToolStripMenuItem.Enabled = true;
            }
            else
            {
                createToolStripMenuItem.Enabled = true;
                selectToolStripMenuItem.Enabled = false;
            }
            selectBranchToolStripMenuItem.Visible = false;
            branchToolStripMenuItem.Visible = false;
            reminderToolStripMenuItem1.Enabled = false;

            MDIForm frmMDI1 = (MDIForm)Application.OpenForms["MDIForm"] as MDIForm;
            if (frmMDI1 != null)
                frmMDI1.Close();
        }
        #endregion
        #region EnableStaticTimer 
        public void EnableStaticTimer()
        {
        }
        #endregion
        #region DeleteCompany
        /// <summary>
        /// Deletes the current company's path record and then restarts the application. The restart
        /// drops every PublicVariables value tied to the deleted company. The confirmation prompt
        /// appears only while the message-box setting is on; otherwise deletion goes ahead without
        /// asking.
        /// </summary>
        public void DeleteCompany()
        {
            if (PublicVariables._companyId != "" && PublicVariables._companyId != null)
            {
                bool isvalidDelete = true;
                if (SettingsInfo._messageBox == true)
                {
                    if (DravitroMessage.Show("Do you want to delete this company?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                    {
                        isvalidDelete = false;
                    }
                }
                if (isvalidDelete)
                {
                    PrimaryDBSP primaryDBSP = new PrimaryDBSP();
                    primaryDBSP.CompanyPathDelete(PublicVariables._companyId);
                    DravitroMessage.Show("Company deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    Application.Restart();
                }
            }
        }
        #endregion
        #region TakeBackup
        /// <summary>
        /// Backs up the current company's database to a .bak file the user chooses. The database
        /// file sits at &lt;root&gt;\Data\&lt;companyId&gt;\DBValtaTra.mdf.
        /// </summary>
        public void TakeBackup()
        {
            bool isvalidSave = true;
            if (SettingsInfo._messageBox == true)
            {
                if (DravitroMessage.Show("Do you want to take back up?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    isvalidSave = false;
                }
            }
            if (isvalidSave)
            {
                ServerConnection myConn = new ServerConnection();
                string paths = "";
                try
                {
                    // The first line of file.txt beside the executable gives the data root. The
                    // value is upper-cased before use.
                    StreamReader sr = new StreamReader(Application.StartupPath + "\\file.txt");
                    string strrt;
                    strrt = sr.ReadLine();
                    // An empty first line, a missing file or any read error all fall back to the
                    // executable's own Data folder.
                    if ((strrt != null) && (strrt!=""))
                    {
                        paths = strrt.ToUpper()+"\\Data" + "\\" + PublicVariables._companyId + "\\DBValtaTra.mdf";
                    }
                    else
                    {
                        paths = Application.StartupPath + "\\Data";
                        paths = paths + "\\" + PublicVariables._companyId + "\\DBValtaTra.mdf";
                    }
                }
                catch
                {
                    paths = Application.StartupPath + "\\Data";
                    paths = paths + "\\" + PublicVariables._companyId + "\\DBValtaTra.mdf";
                }

                // Attaches the .mdf on the local SQLEXPRESS instance as a user instance, with a
                // two-minute connect timeout.
                myConn.ConnectionString = @"Data Source=.\SQLEXPRESS;AttachDbFilename=" + paths + ";Integrated Security=True;Connect Timeout=120;User Instance=True";
                srvSql = new Server(myConn);
                DateTime dt = DateTime.Now;
                string strDateTime = dt.ToString("ddMMyyyhhmmss");
                string name = "AccountSuite" + strDateTime + ".bak";
                saveBackupDialog.FileName = name;
                if (saveBackupDialog.ShowDialog() == DialogResult.OK)
                {
                    
                    Backup bck = new Backup();
                    bck.Action = BackupActionType.Database;

                    // With AttachDbFilename the attached database takes the file path as its name,
                    // so that path is also what the backup names as the database.
                    bck.Database = paths;
                    BackupDeviceItem bdi = new BackupDeviceItem(saveBackupDialog.FileName, DeviceType.File);
                    bck.Devices.Add(bdi);
                    try
                    {
                        // Any backup failure shows one fixed message. The exception details are
                        // dropped.
                        bck.SqlBackup(new Server(myConn));
                        DravitroMessage.Show("The backup of database completed successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    catch (Exception)
                    {
                        DravitroMessage.Show("Backup failed for Server . (Microsoft.SqlServer.Smo)", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Error);
                    }
                }
            }
        }
        #endregion
        #region Event
        #region Logout
        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isvalidLogout = true;
            if (SettingsInfo._messageBox == true)
            {
                if (DravitroMessage.Show("Do you want to logout?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    isvalidLogout = false;
                }
            }
            if (isvalidLogout)
            {
                // Closes every form except this window and the quick-launch panel. Closing a form
                // removes it from OpenForms, so i-- keeps the index on the next form. The panel is
                // matched here by its Text, while other lookups use its Name.
                if (Application.OpenForms.Count > 0)
                {
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        if (Application.OpenForms[i] != this && Application.OpenForms[i].Text != "MDIForm")
                        {
                            Application.OpenForms[i].Close();
                            i--;
                        }
                    }
                }
                // Menus are reset before the user id is cleared. EnableSelectBranch then re-shows
                // Select Branch when the company has branches enabled, so it is available before
                // login.
                DisableMenuItems();
                PublicVariables._currentUserId = "";
                EnableSelectBranch();
                frmUserLogin frmLogin = new frmUserLogin();
                // An open login form is reused and restored rather than opening a second one.
                frmUserLogin frmMDI = (frmUserLogin)Application.OpenForms["frmUserLogin"] as frmUserLogin;
                if (frmMDI == null)
                {
                    frmLogin.WindowState = FormWindowState.Normal;
                    frmLogin.MdiParent = this;
                    frmLogin.Show();
                    frmLogin.Activate();
                    frmLogin.BringToFront();
                }
                else
                {
                    frmLogin.MdiParent = this;
                    if (frmMDI.WindowState == FormWindowState.Minimized)
                    {
                        frmMDI.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        frmMDI.Activate();
                    }
                    frmMDI.BringToFront();
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Company deletion goes through the login form in its company-delete mode; this handler
        /// does not delete anything itself. Any exception here is swallowed without a message.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmUserLogin frmLogin = new frmUserLogin();
                frmUserLogin frmMDI = (frmUserLogin)Application.OpenForms["frmUserLogin"] as frmUserLogin;
                if (frmMDI == null)
                {
                    frmLogin.WindowState = FormWindowState.Normal;
                    frmLogin.MdiParent = this;
                    // The delete mode is set before Show, so the form opens already in that mode.
                    frmLogin.CallThisFormFromCompanyDelete();
                    frmLogin.Show();
                }
                else
                {
                    frmMDI.MdiParent = this;
                    frmMDI.CallThisFormFromCompanyDelete();
                    if (frmMDI.WindowState == FormWindowState.Minimized)
                    {
                        frmMDI.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        frmMDI.Activate();
                    }
                    frmMDI.BringToFront();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Backup
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions that escape TakeBackup are reported with the "M2:" prefix.
                TakeBackup();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("M2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Product Search
        /// <summary>
        /// Single-instance pattern shared by the data-entry handlers below. An open instance is
        /// restored if it is minimized. It is brought to the front only while it is Enabled, so a
        /// disabled instance is restored but left behind the active form.
        /// </summary>
        private void productSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductSearch frmProductSearch1 = new frmProductSearch();
            frmProductSearch frmMDI = (frmProductSearch)Application.OpenForms["frmProductSearch"] as frmProductSearch;
            if (frmMDI == null)
            {
                frmProductSearch1.WindowState = FormWindowState.Normal;
                frmProductSearch1.MdiParent = this;
                frmProductSearch1.Show();
            }
            else
            {
                frmMDI.MdiParent = this;
                if (frmMDI.WindowState == FormWindowState.Minimized)
                {
                    frmMDI.WindowState = FormWindowState.Normal;
                }
                if (frmMDI.Enabled == true)
                {
                    frmMDI.Activate();
                    frmMDI.BringToFront();
                }
            }
        }
        #endregion
        #region Purchase and CNote
        private void purchazseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseOrder frm = new frmPurchaseOrder();
            frmPurchaseOrder frmMDI = (frmPurchaseOrder)Application.OpenForms["frmPurchaseOrder"] as frmPurchaseOrder;
            if (frmMDI == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmMDI.MdiParent = this;
                if (frmMDI.WindowState == FormWindowState.Minimized)
                {
                    frmMDI.WindowState = FormWindowState.Normal;
                }
                if (frmMDI.Enabled == true)
                {
                    frmMDI.Activate();
                    frmMDI.BringToFront();
                }
            }
        }
        #endregion
        #region SalesMan
        private void salesManToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesMan frm = new frmSalesMan();
            frmSalesMan frmMDI = (frmSalesMan)Application.OpenForms["frmSalesMan"] as frmSalesMan;
            if (frmMDI == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmMDI.MdiParent = this;
                if (frmMDI.WindowState == FormWindowState.Minimized)
                {
                    frmMDI.WindowState = FormWindowState.Normal;
                }
                if (frmMDI.Enabled == true)
                {
                    frmMDI.Activate();
                    frmMDI.BringToFront();
                }
            }
        }
        #endregion
        #region Account Group 
        private void accountGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountGroup frm = new frmAccountGroup();
            frmAccountGroup frmMDI = (frmAccountGroup)Application.OpenForms["frmAccountGroup"] as frmAccountGroup;
            if (frmMDI == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmMDI.MdiParent = this;
                if (frmMDI.WindowState == FormWindowState.Minimized)
                {
                    frmMDI.WindowState = FormWindowState.Normal;
                }
                if (frmMDI.Enabled == true)
                {
                    frmMDI.Activate();
                    frmMDI.BringToFront();
                }
            }
        }
        #endregion
        #region Master Creation 
        private void masterCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            // frmMasterCreation serves several masters, each told apart by its window Text. Only
            // an MDI child whose Text matches reuses an open form. Any other child clears frmMDI,
            // so a new instance opens.
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Master Creation")
                {
                    frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    frmMDI.MdiParent = this;
                    if (frmMDI.WindowState == FormWindowState.Minimized)
                    {
                        frmMDI.WindowState = FormWindowState.Normal;
                    }
                    if (frmMDI.Enabled == true)
                    {
                        frmMDI.Activate();
                        frmMDI.BringToFront();
                    }
                    break;
                }
                else
                {
                    frmMDI = null;
                }
            }
            // A new instance is created here even when one already exists for another master.
            if (frmMDI == null)
            {
                frmMasterCreation frmMasterObj = new frmMasterCreation();
                frmMasterObj.WindowState = FormWindowState.Normal;
                frmMasterObj.MdiParent = this;
                frmMasterObj.Show();
            }
        }
        #endregion
        #region Unit
        /// <summary>
        /// Same lookup as Master Creation, keyed on the "Unit" title.
        /// </summary>
        private void unitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Unit")
                {
                    frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    frmMDI.MdiParent = this;
                    if (frmMDI.WindowState == FormWindowState.Minimized)
                    {
                        frmMDI.WindowState = FormWindowState.Normal;
                    }
                    if (frmMDI.Enabled == true)
                    {
                        frmMDI.Activate();
                        frmMDI.BringToFront();
                    }
                    break;
                }
                else
                {
                    frmMDI = null;
                }
            }
            if (frmMDI == null)
            {
                frmMasterCreation frmMasterObj = new frmMasterCreation();
                frmMasterObj.WindowState = FormWindowState.Normal;
                frmMasterObj.MdiParent = this;
                // Opens the form through CallFromMDI with the master name "Unit" instead of a
                // plain Show.
                frmMasterObj.CallFromMDI(this, "Unit");
            }
        }
        #endregion
        #region Brand Group
        /// <summary>
        /// Same lookup as Master Creation, keyed on the "Brand" title.
        /// </summary>
        private void brandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Brand")
                {
                    frmMDI = (frmMasterCreation)Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    frmMDI.MdiParent = this;
                    if (frmMDI.WindowState == FormWindowState.Minimized)
                    {
                        frmMDI.WindowState = FormWindowState.Normal;
                    }
                    if (frmMDI.Enabled == true)
                    {
                        frmMDI.Activate();
                        frmMDI.BringToFront();
                    }
                    break;
                }
                else
                {
                    frmMDI = null;
                }
            }
            if (frmMDI == null)
            {
                frmMasterCreation frmMasterObj = new frmMasterCreation();
                frmMasterObj.WindowState = FormWindowState.Normal;
                frmMasterObj.MdiParent = this;
                // Opens the form through CallFromMDI with the master name "Brand" instead of a
                // plain Show.
                frmMasterObj.CallFromMDI(this, "Brand");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
