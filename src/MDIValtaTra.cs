/*
 * Acts as the application's main MDI window. On load it seeds the shared session fields in
 * PublicVariables, resets the menus and loads the active financial year. It then clamps the
 * branch's working date into that year. EnableMenuItems turns menu items on from the user's
 * privilege rows and the company's feature switches, then settles the quick-launch panel, caption
 * and date label. Logout, company delete, backup and year closing also run from here. Nearly every
 * other handler opens one child screen, reusing an open instance found in Application.OpenForms by
 * form Name, or by window Text where one form class serves several menus.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;
using Microsoft.SqlServer.Management.Common;
using System.Diagnostics;
using System.Net.Mail;
using System.Drawing;

namespace ValtaTra
{
    /// <summary>
    /// Mdi container form.
    /// </summary>
    internal partial class MDIValtaTra : Form
    {
        #region VariableInitialization
        /// <summary>
        /// Counts the plain windows made by ShowNewForm. The value before incrementing goes into
        /// the title, so the first window is Window 0 and the next is Window 1. Nothing else in
        /// this class reads it.
        /// </summary>
        int childFormNumber = 0;
        /// <summary>
        /// The quick-launch panel instance, built once together with this form. EnableMenuItems and
        /// the Show Quick Launch handler reuse it. They build a fresh one only after it has been
        /// closed, because closing a modeless form disposes it and a disposed form cannot be shown
        /// again.
        /// </summary>
        MDIForm frmQuickLaunch = new MDIForm();
        #endregion

        #region FormInitializeComponents
        /// <summary>
        /// Builds the designer controls. menuStrip and every menu item that the methods below
        /// enable, hide or relabel exist only after InitializeComponent has run, so it must come
        /// first.
        /// </summary>
        public MDIValtaTra()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Events 
       
        #region CreateNewForm
        /// <summary>
        /// Opens an empty child window each time it runs. The postfix increment reads the counter
        /// before raising it: with the counter at 2 the title becomes Window 2 and the counter
        /// moves to 3.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            // Setting MdiParent before Show makes the window open inside this container's client
            // area rather than as a separate top-level window.
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }
        #endregion

        #region OpenFile
        /// <summary>
        /// Shows a file picker that starts in the user's Documents folder. It passes this window as
        /// owner, so the dialog stays modal to it.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Filter strings alternate description and pattern, separated by bars. There are two
            // entries here, with text files first, so .txt files are listed by default.
            openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            // ShowDialog returns OK only when the user confirms a file; Cancel or closing the
            // dialog skips the block.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }
        #endregion

        #region SaveAs
        /// <summary>
        /// The same dialog setup as OpenFile, used for saving: it starts in Documents, offers the
        /// text and all-files filter, and is owned by this window.
        /// </summary>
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
        /// <summary>
        /// Ends the whole application at once without asking. The File Exit handler further down
        /// asks for confirmation first.
        /// </summary>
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
        /// <summary>
        /// LayoutMdi rearranges every MDI child of this window; Cascade stacks them with offset
        /// title bars.
        /// </summary>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }
        #endregion
        #region TileVertical
        /// <summary>
        /// Tiles all MDI children side by side from left to right across the client area.
        /// </summary>
        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }
        #endregion
        #region TileHorizontal
        /// <summary>
        /// Tiles all MDI children one above another across the client area.
        /// </summary>
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }
        #endregion
        #region ArrangeIcons
        /// <summary>
        /// ArrangeIcons lines up the icons of minimized children inside the client area. Children
        /// that are open keep their size and place.
        /// </summary>
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }
        #endregion
        #region CloseAll
        /// <summary>
        /// Closes every MDI child, including the quick-launch panel when it is a child. MdiChildren
        /// returns a fresh array, so closing forms during the loop does not disturb the
        /// enumeration. A child that cancels its own closing stays open.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        #endregion
        #region Form MDI Load
        /// <summary>
        /// Startup sequence for the session, and its order matters. Globals are seeded before
        /// DisableMenuItems and the data classes read them, and the financial year decides whether
        /// menus open up. The working date is computed last from the year range. Any exception in
        /// the block lands in the catch and is shown with an M1 prefix, which sets it apart from
        /// the backup handler's M2.
        /// </summary>
        private void MDIValtaTra_Load(object sender, EventArgs e)
        {
            try
            {
                // MDIObj is pointed at this window first. Code that reaches the main window
                // through it, such as ChangeMDIText and the master-screen handlers, therefore
                // works during the rest of startup.
                MDIObj = this;
                // The session opens as company, branch and user "1" with currency "72". These
                // strings sit in PublicVariables, where the data classes and other forms read
                // them. EnableMenuItems treats user "1" as the user who gets every menu item.
                PublicVariables._companyId = "1";
                PublicVariables._branchId = "1";  
                PublicVariables._currentUserId = "1";
                PublicVariables._currencyId = "72"; 
                // Starts from a disabled menu, so nothing left on by designer defaults stays
                // clickable before privileges are applied.
                DisableMenuItems();
                SettingsInfo psettingsInfo = new SettingsInfo();
                SettingsSP psettingsSp = new SettingsSP();
                psettingsInfo = psettingsSp.SettingsViewByBranchId1("1");

                DataTable dtbl = new DataTable();

                FinancialYearSP pfinancialYearSp1 = new FinancialYearSP();
                // All financial years are read here only to learn whether any exists at all.
                dtbl = pfinancialYearSp1.FinancialYearViewAll();
                // A company with no financial year gets the year form in its company-creation
                // mode. The menus stay disabled from the reset above, because EnableMenuItems is
                // not called on this path.
                if (dtbl.Rows.Count == 0)
                {
                    frmSaveFinancialYear pfrmSaveFinancialYear = new frmSaveFinancialYear();
                    pfrmSaveFinancialYear.MdiParent = this;
                    pfrmSaveFinancialYear.ShowInTaskbar = false;
                    // The year form gets this window as parent and is driven through
                    // CallThisFormFromCompanyCreation rather than shown here; it is kept off the
                    // taskbar.
                    pfrmSaveFinancialYear.CallThisFormFromCompanyCreation();
                }
                else
                {
                    // Menus are enabled for branch "1" before the active year's id and dates are
                    // copied into PublicVariables below. The title and date label that
                    // EnableMenuItems sets are therefore built from the values held before this
                    // point.
                    EnableMenuItems("1");
                    FinancialYearSP pfinancialYearSp = new FinancialYearSP();
                    dtbl = new DataTable();
                    // Reads the years flagged as acting, and the first row supplies the session
                    // year. Columns are read by name, and the dates and closed flag are parsed
                    // from their string form. An empty result or a badly formatted cell throws
                    // into the catch below.
                    dtbl = pfinancialYearSp.FinancialYearViewallActingYear(true);

                    PublicVariables._yearId = dtbl.Rows[0]["yearId"].ToString();
                    PublicVariables._fromDate = DateTime.Parse(dtbl.Rows[0]["fromDate"].ToString());
                    PublicVariables._toDate = DateTime.Parse(dtbl.Rows[0]["toDate"].ToString());
                    // _closed is the same shared flag that the close-year handler sets to true
                    // when it closes this year.
                    PublicVariables._closed = bool.Parse(dtbl.Rows[0]["closed"].ToString());
                }
                BranchSP branchSp = new BranchSP();
                BranchInfo branchInfo = new BranchInfo();
                // The branch record's Extra1 field holds the working date saved by an earlier run
                // of this method.
                branchInfo = branchSp.BranchView(PublicVariables._branchId);
                // The working date defaults to the year's first day when the branch has no stored
                // date.
                DateTime date = PublicVariables._fromDate;
                if (branchInfo.Extra1 != null && branchInfo.Extra1 != "")
                {
                    date = DateTime.Parse(branchInfo.Extra1);
                }
                // Clamps the date into the active year. A stored date two months past the year end
                // becomes the year's last day, and one before the start becomes the first day. A
                // date inside the range is kept unchanged.
                if (date > PublicVariables._toDate) date = PublicVariables._toDate;
                if (date < PublicVariables._fromDate) date = PublicVariables._fromDate;
                PublicVariables._currentDate = date;
                // Writes the clamped date back to the branch as a string, so the next startup
                // reads the corrected value from Extra1. ToString and DateTime.Parse both use the
                // current culture's format, so the round trip holds while the culture is
                // unchanged.
                branchSp.BranchEditCurrentDate(PublicVariables._currentDate.ToString());
            }
            catch (Exception ex)
            {
                // Startup errors are shown rather than rethrown, so the main window still opens,
                // possibly with its menus disabled.
                DravitroMessage.Show("M1:" + ex.Message, "Account Suit Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion
        #region ChangeCurrentDate
        /// <summary>
        /// Refreshes the date shown in the menu strip. The branch record is read only while the
        /// session date is still unset, meaning DateTime.MinValue. Once load or another screen has
        /// set the date, the stored value is used as is.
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
                    // Parses the branch's Extra1 directly, without the year clamp that load
                    // applies. An empty or unparsable value throws, and the empty catch swallows
                    // it, leaving the session date as it was.
                    PublicVariables._currentDate = DateTime.Parse(branchInfo.Extra1);
                }
            }
            catch
            {
            }
            // Runs even when the read above failed, so the label is always repainted. It shows a
            // two-digit day, the current culture's short month name and a four-digit year, joined
            // by dashes.
            dateToolStripMenuItem.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
        }
        #endregion

        #region EnableMenuItems
        /// <summary>
        /// Rebuilds the menu for the current company and user and the given branch. It resets
        /// everything, opens the items the user's privileges or role allow, applies the company's
        /// feature switches, then shows or closes the quick-launch panel and refreshes the title
        /// and date. Nothing at all runs when no company id is set.
        /// </summary>
        public void EnableMenuItems(string branchId )
        {
            if (PublicVariables._companyId != null && PublicVariables._companyId != "")
            {
                // Resetting first clears anything a previous user or branch had opened, so the
                // privilege pass below only ever turns items on. DisableMenuItems also closes the
                // quick-launch panel, which this method may reopen at the end.
                DisableMenuItems();
                // An empty user id, as logout leaves it, skips all the menu work. It still reaches
                // the quick-launch, title and date steps that follow this block.
                if (PublicVariables._currentUserId != "")
                {
                    CompanyPathInfo companyPathInfo = new CompanyPathInfo();
                    PrimaryDBSP primaryDBSP = new PrimaryDBSP();
                    // The company path record is read once here. Its BranchEnabled flag drives
                    // both the report rule and the branch menu items further down.
                    companyPathInfo = primaryDBSP.CompanyPathView(PublicVariables._companyId);
                    // Any user other than "1" is filtered through privilege rows. User "1" takes
                    // the else branch and gets every second- and third-level item enabled and
                    // shown.
                    if (PublicVariables._currentUserId != "1")
                    {
                        // These account items open for every signed-in user who is not user "1",
                        // before and regardless of privilege rows.
                        changePasswordToolStripMenuItem.Enabled = true;
                        logoutToolStripMenuItem.Enabled = true;
                        sendMailToolStripMenuItem.Enabled = true;
                        selectBranchToolStripMenuItem.Enabled = true;
                        reminderToolStripMenuItem1.Enabled = true;

                        PrivilegeSP privilegeSp = new PrivilegeSP();
                        DataTable privilegeDt = new DataTable();
                        // One row per granted screen for this user and branch. Each row is matched
                        // by its formName column against a name derived from a menu item's text.
                        privilegeDt = privilegeSp.PrivilegeViewAllByUserID(PublicVariables._currentUserId, branchId);
                        // allowReport becomes true only when the company has branching on and more
                        // than one branch row exists. With exactly one branch, or with branching
                        // off, it stays false.
                        bool allowReport = false;
                        if (companyPathInfo.BranchEnabled)
                        {
                            BranchSP pbranchSp = new BranchSP();
                            DataTable branchDt = new DataTable();
                            branchDt = pbranchSp.BranchViewAll("");
                            if (branchDt.Rows.Count > 1) allowReport = true;
                        }
                        // Walks two menu levels. The loop variables are typed as
                        // ToolStripMenuItem, so foreach casts every item, and a separator or any
                        // other ToolStripItem kind at either level throws InvalidCastException
                        // here.
                        foreach (ToolStripMenuItem mainToolStripMenuItem in menuStrip.Items)
                        {
                            foreach (ToolStripMenuItem toolStripMenuItem in mainToolStripMenuItem.DropDownItems)
                            {
                                // Items under Reports and Financial Statements go through
                                // privilege matching only while allowReport is false. When it is
                                // true, the else branch below enables them and their sub-items
                                // outright. Every other top menu is always privilege-matched.
                                if ((mainToolStripMenuItem.Text != "Reports" && mainToolStripMenuItem.Text != "Financial Statements") || (mainToolStripMenuItem.Text == "Reports" && !allowReport) || (mainToolStripMenuItem.Text == "Financial Statements" && !allowReport))
                                {
                                    // The privilege name defaults to the item's text. Under
                                    // Registers the word Register is appended with no space, so an
                                    // item named Sales Invoice is looked up as Sales
                                    // InvoiceRegister.
                                    string formName = toolStripMenuItem.Text;
                                        if (mainToolStripMenuItem.Text == "Registers")
                                        {
                                            formName = toolStripMenuItem.Text + "Register";
                                        }
                                        // Report items get their privilege name from the switch
                                        // below. Its default case appends Z to the item's text, so
                                        // an item named Day Book would be matched against Day
                                        // BookZ.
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
                                        // Financial Year is the one item whose own sub-entries are
                                        // matched one by one. Each sub-entry's text is its
                                        // privilege name, and a match opens both the sub-entry and
                                        // its parent. Every other item is matched as a whole.
                                        if (toolStripMenuItem.Text != "Financial Year")
                                        {
                                            // Scans the remaining privilege rows for the derived
                                            // name. A match enables and shows the item; under
                                            // Reports it also enables the item's own sub-entries,
                                            // whose visibility is left as it was.
                                            for (int i = 0; i < privilegeDt.Rows.Count; i++)
                                            {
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
                                                    // Removing a matched row consumes it, and i-- steps
                                                    // back so the row that slides into slot i is still
                                                    // checked. Each privilege row can therefore open
                                                    // only the first menu item whose derived name
                                                    // matches. Rows A, B, A checked for A leave just B.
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
                                                    // The same consume-and-step-back rule as above,
                                                    // applied to each sub-entry of Financial Year in
                                                    // menu order.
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
                                    // This branch handles Reports and Financial Statements when
                                    // allowReport is true. The item and all its sub-entries are
                                    // enabled without checking privileges, and Visible is left
                                    // untouched here.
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
                        // User "1": every second- and third-level item is enabled and made
                        // visible, with no privilege lookup. The same casting rule as the walk
                        // above applies here.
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

                    // Package sales follows sales invoice: it opens only when the privilege or
                    // role pass above opened the invoice item.
                    if (salesInvoiceToolStripMenuItem.Enabled) packageSalesToolStripMenuItem.Enabled = true;
                    // Reminders and the change-date item are opened for every signed-in user,
                    // whatever the privilege rows said.
                    reminderToolStripMenuItem1.Enabled = true;
                    changeCurrentDateToolStripMenuItem.Enabled = true;

                    // Creating or selecting a company is closed off while a company is open;
                    // DisableMenuItems is what turns these back on.
                    createToolStripMenuItem.Enabled = false;
                    selectToolStripMenuItem.Enabled = false;
                    SettingsInfo psettingsInfo = new SettingsInfo();
                    SettingsSP psettingsSp = new SettingsSP();
                    // Settings are read for the branch passed in, so switching branches can change
                    // which features show.
                    psettingsInfo = psettingsSp.SettingsViewByBranchId1(branchId);
                    // Without branch support the branch items are hidden, not just disabled. With
                    // it, EnableSelectBranch reads the company path again and shows the branch
                    // selector.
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
                    // Each switched-off feature disables its items after the privilege pass, so a
                    // setting that is off wins over any privilege granted for those screens.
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
                    // PayRoll decides two things. Off disables every payroll entry and shows the
                    // salesman item. On leaves payroll as the privilege pass set it and hides the
                    // salesman item.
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
                    // Budget off disables every budget entry; on leaves those entries as the
                    // privilege pass set them.
                    if (!psettingsInfo.Budget)
                    {
                        foreach (ToolStripMenuItem toolStripMenuItem in budgetToolStripMenuItem.DropDownItems)
                        {
                            toolStripMenuItem.Enabled = false;
                        }
                    }
                    // Every Utilities entry ends enabled for any signed-in user, overriding both
                    // the reset and the privilege pass.
                    foreach (ToolStripMenuItem toolStripMenuItem in utilitiesToolStripMenuItem.DropDownItems)
                    {
                        toolStripMenuItem.Enabled = true;
                    }
                }
                BranchInfo branchInfo = new BranchInfo();
                BranchSP branchSp = new BranchSP();
                branchInfo = branchSp.BranchView(branchId);

                // The quick-launch panel is found by its form Name, MDIForm. Application.OpenForms
                // lists every open form, so a panel opened by another handler is found and reused
                // as well as the one held in the field.
                MDIForm OpenedForm = Application.OpenForms["MDIForm"] as MDIForm;
                DataTable dtblQuicklaunch = new DataTable();
                QuickLaunchSP pquickLaunchSp = new QuickLaunchSP();
                // The first column of the first row holds the stored show-quick-launch flag.
                // bool.Parse accepts True or False in any letter case. An empty table makes
                // Rows[0] throw, and nothing in this method catches it.
                dtblQuicklaunch = pquickLaunchSp.QuickLaunchViewAll();
                if (bool.Parse(dtblQuicklaunch.Rows[0].ItemArray[0].ToString()))
                {
                    if (OpenedForm == null)
                    {
                        if (frmQuickLaunch.IsDisposed)
                        {
                            frmQuickLaunch = new MDIForm();
                        }
                        frmQuickLaunch.MdiParent = this;
                        frmQuickLaunch.Show();
                       
                    }
                    else
                    {
                        // An open panel is kept. It is pulled into this window, activated, asked
                        // to run its AssignAndEnableMenuItems after this window's menus were
                        // rebuilt above, and raised.
                        OpenedForm.MdiParent = this;
                        OpenedForm.Activate();
                        OpenedForm.AssignAndEnableMenuItems();
                        OpenedForm.BringToFront();
                    }
                }
                else
                {
                    // With the stored flag off, any open panel is closed.
                    if (OpenedForm != null)
                        OpenedForm.Close();
                }
                // The title and date label are refreshed last, once the menus and panel are
                // settled.
                ChangeMDIText(branchId);
                ChangeCurrentDate();
                EnableStaticTimer();
                
            }
        }
        #endregion
        #region ChangeMDIText
        /// <summary>
        /// Builds the caption from the branch name and the session year. When a year id is set, the
        /// caption is the branch name followed by the from and to dates in brackets, joined by To,
        /// each in the day, short month name and four-digit year pattern. Without a year only the
        /// branch name is shown.
        /// </summary>
        public void ChangeMDIText(string branchId)
        {
            BranchInfo branchInfo = new BranchInfo();
            BranchSP branchSp = new BranchSP();
            branchInfo = branchSp.BranchView(branchId);
            // The caption with the year is set on this instance, and the name-only caption on
            // MDIObj; both are this window once load has set MDIObj.
            if (PublicVariables._yearId!=null  && PublicVariables._yearId!="")
            this.Text = branchInfo.BranchName + " [ " + PublicVariables._fromDate.ToString("dd-MMM-yyyy") + " To " + PublicVariables._toDate.ToString("dd-MMM-yyyy") + " ]";
            else
                MDIObj.Text = branchInfo.BranchName;
        }
        #endregion
        #region EnableOrDisableCompanyMenu
        /// <summary>
        /// Turns the Company menu on or off as a whole; the two branches differ only in the value
        /// assigned.
        /// </summary>
        public void EnableOrDisableCompanyMenu(bool isenable)
        {
            if (isenable)
                this.companyToolStripMenuItem.Enabled = true;
            else
                companyToolStripMenuItem.Enabled = false;
        }
        #endregion
        #region EnableSelectBranch
        /// <summary>
        /// Shows and enables the branch selector only when the company record has branching on.
        /// Otherwise it leaves the selector as it is, which after DisableMenuItems means hidden. It
        /// reads the company path afresh on every call.
        /// </summary>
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
        /// Puts the window into its no-session state. The date label is blanked, the caption reset,
        /// every entry below the top level disabled, company create and select set by whether any
        /// company exists, branch items hidden and the quick-launch panel closed. Top-level menus
        /// themselves stay enabled.
        /// </summary>
        public void DisableMenuItems()
        {
            dateToolStripMenuItem.Text = "";
            this.Text = "Account Suit-Demo";
            // The same two-level walk as EnableMenuItems, with the same cast, so only
            // ToolStripMenuItem entries may sit at these levels.
            foreach (ToolStripMenuItem mainToolStripMenuItem in menuStrip.Items)
            {
                foreach (ToolStripMenuItem toolStripMenuItem in mainToolStripMenuItem.DropDownItems)
                {
                    toolStripMenuItem.Enabled = false;
                    toolStripMenuItem.Enabled = false;
                    // Utilities entries stay usable without a session, except Send Mail, which
                    // only EnableMenuItems re-enables.
                    if (mainToolStripMenuItem == utilitiesToolStripMenuItem)
                    {
                        if (toolStripMenuItem.Text != "Send Mail")
                            toolStripMenuItem.Enabled = true;
                    }
                    // Third-level entries are disabled as well, so the privilege pass in
                    // EnableMenuItems starts from nothing at every depth.
                    foreach (ToolStripMenuItem toolStripDropdownItem in toolStripMenuItem.DropDownItems)
                    {
                        toolStripDropdownItem.Enabled = false;
                    }
                }
            }
            DataTable dtbl = new DataTable();
            PrimaryDBSP primaryDBSP = new PrimaryDBSP();
            dtbl = primaryDBSP.CompanyPathViewAll();
            // Create stays available in both cases. Select opens only when at least one company
            // record exists, so on a first run the user can only create.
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
            // Branch items are hidden, not just disabled; EnableSelectBranch or EnableMenuItems
            // brings the selector back when branching is on.
            selectBranchToolStripMenuItem.Visible = false;
            branchToolStripMenuItem.Visible = false;
            reminderToolStripMenuItem1.Enabled = false;

            // Closes the quick-launch panel by its form Name; EnableMenuItems reopens it when the
            // stored flag says so.
            MDIForm OpenedForm = Application.OpenForms["MDIForm"] as MDIForm;
            if (OpenedForm != null)
                OpenedForm.Close();
        }
        #endregion
        #region EnableStaticTimer 
        public void EnableStaticTimer()
        {
        }
        #endregion
        #region DeleteCompany
        /// <summary>
        /// Deletes the session company's record and restarts the application. Nothing happens when
        /// no company id is set. The confirmation is asked only when SettingsInfo._messageBox is
        /// true; when it is false, deletion runs straight away.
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
                    // Restart ends this process and starts a new one, so every static session
                    // field returns to its startup value instead of pointing at the deleted
                    // company.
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
            // As with delete, the prompt appears only when message boxes are switched on;
            // otherwise the backup proceeds straight to the save dialog.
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
                    // When file.txt beside the executable exists and its first line is not empty,
                    // that line names the root folder. A missing file makes the reader's
                    // constructor throw, and the catch builds the same startup-folder path as the
                    // empty-line case.
                    StreamReader sr = new StreamReader(Application.StartupPath + "\\file.txt");
                    string strrt;
                    strrt = sr.ReadLine();
                    if ((strrt != null) && (strrt!=""))
                    {
                        // The root is upper-cased but the appended part is not. For a root D:\Acc
                        // and company 1 the path becomes D:\ACC\Data\1\DBValtaTra.mdf.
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

                // The connection attaches the .mdf file to the local SQLEXPRESS instance as a user
                // instance, with Windows authentication and a 120-second connect timeout.
                myConn.ConnectionString = @"Data Source=.\SQLEXPRESS;AttachDbFilename=" + paths + ";Integrated Security=True;Connect Timeout=120;User Instance=True";
                srvSql = new Server(myConn);
                DateTime dt = DateTime.Now;
                // The default backup name is AccountSuite plus a timestamp and .bak. The timestamp
                // is two-digit day and month, the year through yyy, which prints a four-digit year
                // in full, then 12-hour hour, minutes and seconds.
                string strDateTime = dt.ToString("ddMMyyyhhmmss");
                string name = "AccountSuite" + strDateTime + ".bak";
                saveBackupDialog.FileName = name;
                // Nothing is written unless the user confirms a target in the save dialog, which
                // offers the generated name as its default.
                if (saveBackupDialog.ShowDialog() == DialogResult.OK)
                {
                    
                    Backup bck = new Backup();
                    bck.Action = BackupActionType.Database;

                    // Backup.Database takes the same path string that the connection string used
                    // to attach the file.
                    bck.Database = paths;
                    // The backup goes to the single file device the user chose.
                    BackupDeviceItem bdi = new BackupDeviceItem(saveBackupDialog.FileName, DeviceType.File);
                    bck.Devices.Add(bdi);
                    try
                    {
                        // SqlBackup runs against a new Server built on the same connection. Any
                        // failure shows a fixed error message in place of the exception's text.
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
        /// <summary>
        /// Signs the current user out while keeping the company open. It closes the other forms,
        /// resets the menu, clears the user id and shows the login form as a child.
        /// </summary>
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
                // removes it from OpenForms, so i-- keeps the index on the next form; a form that
                // stays open, e.g. one that cancels its closing, is stepped past. The panel is
                // matched here by its Text, while other lookups use its Name.
                if (Application.OpenForms.Count > 0)
                {
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        if (Application.OpenForms[i] != this && Application.OpenForms[i].Text != "MDIForm")
                        {
                            int inOpenForms = Application.OpenForms.Count;
                            Application.OpenForms[i].Close();
                            if (Application.OpenForms.Count < inOpenForms)
                                i--;
                        }
                    }
                }
                // The reset runs after the forms are closed. It also closes the quick-launch panel
                // that the loop left open and restores the default caption.
                DisableMenuItems();
                // With the user id cleared, any later EnableMenuItems call skips the privilege
                // work until someone signs in.
                PublicVariables._currentUserId = "";
                // Brings back the branch selector that the reset just hid, when the company has
                // branching on.
                EnableSelectBranch();
                frmUserLogin frmLogin = new frmUserLogin();
                // An open login form is found by Name and raised instead of opening a second one.
                // A minimized one is restored, any other is activated, and both are brought to the
                // front.
                frmUserLogin OpenedForm = Application.OpenForms["frmUserLogin"] as frmUserLogin;
                if (OpenedForm == null)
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
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        OpenedForm.Activate();
                    }
                    OpenedForm.BringToFront();
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Opens the login form switched into company-delete mode through
        /// CallThisFormFromCompanyDelete, reusing an open login form if there is one. On the
        /// new-form path the mode is set before Show. Any exception is swallowed without a message.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmUserLogin frmLogin = new frmUserLogin();
                frmUserLogin OpenedForm = Application.OpenForms["frmUserLogin"] as frmUserLogin;
                if (OpenedForm == null)
                {
                    frmLogin.WindowState = FormWindowState.Normal;
                    frmLogin.MdiParent = this;
                    frmLogin.CallThisFormFromCompanyDelete();
                    frmLogin.Show();
                }
                else
                {
                    OpenedForm.MdiParent = this;
                    OpenedForm.CallThisFormFromCompanyDelete();
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        OpenedForm.Activate();
                    }
                    OpenedForm.BringToFront();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Backup
        /// <summary>
        /// Backup entry from the menu. Exceptions that escape TakeBackup are shown with the M2
        /// prefix; SqlBackup's own failures are already reported inside it.
        /// </summary>
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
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
        /// Opens the product search window only once. Application.OpenForms finds it by form Name.
        /// When none is open, a new child is shown; otherwise the open one is re-parented here and
        /// restored from minimized. It is activated and raised only when it is enabled, so a
        /// disabled window is restored but not focused.
        /// </summary>
        private void productSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductSearch frmProductSearch1 = new frmProductSearch();
            frmProductSearch OpenedForm = Application.OpenForms["frmProductSearch"] as frmProductSearch;
            if (OpenedForm == null)
            {
                frmProductSearch1.WindowState = FormWindowState.Normal;
                frmProductSearch1.MdiParent = this;
                frmProductSearch1.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }
        #endregion
        #region Purchase and CNote
        /// <summary>
        /// Purchase order entry screen, kept single by the form Name frmPurchaseOrder. It follows
        /// the same reuse steps as product search.
        /// </summary>
        private void purchazseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseOrder frm = new frmPurchaseOrder();
            frmPurchaseOrder OpenedForm = Application.OpenForms["frmPurchaseOrder"] as frmPurchaseOrder;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }
        #endregion
        #region SalesMan
        /// <summary>
        /// Salesman screen, looked up by the Name frmSalesMan. EnableMenuItems shows this menu item
        /// only when the PayRoll setting is off.
        /// </summary>
        private void salesManToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesMan frm = new frmSalesMan();
            frmSalesMan OpenedForm = Application.OpenForms["frmSalesMan"] as frmSalesMan;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }
        #endregion
        #region Account Group 
        /// <summary>
        /// Account group screen; one instance, found by Name and raised only when enabled.
        /// </summary>
        private void accountGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountGroup frm = new frmAccountGroup();
            frmAccountGroup OpenedForm = Application.OpenForms["frmAccountGroup"] as frmAccountGroup;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }
        #endregion
        #region Master Creation 
        /// <summary>
        /// Opens the general master screen, matched by the window Text Master Creation. Unlike the
        /// other master entries, a new instance here is shown directly, without a CallFromMDI call.
        /// </summary>
        private void masterCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation OpenedForm = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            // frmMasterCreation serves several masters, each told apart by its window Text. Only
            // an MDI child whose Text matches reuses an open form. Any other child clears OpenedForm,
            // so a new instance opens.
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Master Creation")
                {
                    OpenedForm = childform as frmMasterCreation;
                    OpenedForm.MdiParent = this;
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    if (OpenedForm.Enabled == true)
                    {
                        OpenedForm.Activate();
                        OpenedForm.BringToFront();
                    }
                    break;
                }
                else
                {
                    OpenedForm = null;
                }
            }
            // OpenedForm is null here when a child was checked and none matched, or when no
            // frmMasterCreation is open at all. With no MDI children the loop never runs, and the
            // Name lookup above decides on its own.
            if (OpenedForm == null)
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
        /// Unit master, through the shared master screen matched by the window Text Unit. A new
        /// instance is not shown here; it is handed this window and the title Unit through
        /// CallFromMDI. Reuse on the next click depends on that form taking Unit as its Text.
        /// </summary>
        private void unitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation OpenedForm = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Unit")
                {
                    OpenedForm = childform as frmMasterCreation;
                    OpenedForm.MdiParent = this;
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    if (OpenedForm.Enabled == true)
                    {
                        OpenedForm.Activate();
                        OpenedForm.BringToFront();
                    }
                    break;
                }
                else
                {
                    OpenedForm = null;
                }
            }
            if (OpenedForm == null)
            {
                frmMasterCreation frmMasterObj = new frmMasterCreation();
                frmMasterObj.WindowState = FormWindowState.Normal;
                frmMasterObj.MdiParent = this;
                // The title string passed here must equal the Text compared in the loop above, or
                // each click opens another Unit window.
                frmMasterObj.CallFromMDI(this, "Unit");
            }
        }
        #endregion
        #region Brand Group
        /// <summary>
        /// Brand master: the same shared-screen rule, matched by the window Text Brand and
        /// configured through CallFromMDI with that title.
        /// </summary>
        private void brandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frm = new frmMasterCreation();
            frmMasterCreation OpenedForm = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form childform in MDIObj.MdiChildren)
            {
                if (childform.Text == "Brand")
                {
                    OpenedForm = childform as frmMasterCreation;
                    OpenedForm.MdiParent = this;
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    if (OpenedForm.Enabled == true)
                    {
                        OpenedForm.Activate();
                        OpenedForm.BringToFront();
                    }
                    break;
                }
                else
                {
                    OpenedForm = null;
                }
            }
            if (OpenedForm == null)
            {
                frmMasterCreation frmMasterObj = new frmMasterCreation();
                frmMasterObj.WindowState = FormWindowState.Normal;
                frmMasterObj.MdiParent = this;
                frmMasterObj.CallFromMDI(this, "Brand");
            }
        }
        #endregion
        #endregion
        #endregion

        #region Master Menu--------------------------

        /// <summary>
        /// Go-down master through the shared master screen, matched by the Text Go-down and
        /// configured by CallFromMDI with the same title. The loop walks MDIObj's children, which
        /// is this window once load has run.
        /// </summary>
        private void goDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
        foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Go-down")
	            {
                    // The matching child itself is raised, not the first open master screen.
                    chartOfAcc = frm as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                    break;
                }
                else
                {
                    chartOfAcc = null;
                }                    
            }

            // A null here means no Go-down child was found, so a fresh shared master screen is
            // created for it.
            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.CallFromMDI(this, "Go-down");
            }
        }

        /// <summary>
        /// Pricing level master, kept single by the window Text Pricing Level and passed that title
        /// through CallFromMDI.
        /// </summary>
        private void pricingLeveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Pricing Level")
                {
                    chartOfAcc = frm as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                    break;
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
             frmMasterCreation   frm = new frmMasterCreation();
               frm.WindowState = FormWindowState.Normal;
               frm.MdiParent = this;
              frm.CallFromMDI(this,"Pricing Level");
            }
        }

        /// <summary>
        /// Area master, matched on the Text Area among MDIObj's children. A new instance goes
        /// through CallFromMDI with the same title.
        /// </summary>
        private void areaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Area")
                {
                    chartOfAcc = frm as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                    break;
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.CallFromMDI(this, "Area");
            }
        }

        /// <summary>
        /// Product group master; the shared master screen titled Product Group, found among the MDI
        /// children by its Text.
        /// </summary>
        private void productGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Product Group")
                {
                    chartOfAcc = frm as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                    break;
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.CallFromMDI(this, "Product Group");
            }
        }

        #endregion Master Menu---------------------    

        #region Transaction Register------------------->

        /// <summary>
        /// Opens frmAccountLedger. The accountLedgerToolStripMenuItem handler opens the same form
        /// by the same Name, so both menu entries share one window.
        /// </summary>
        private void singleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountLedger frm = new frmAccountLedger();
            frmAccountLedger OpenedForm = Application.OpenForms["frmAccountLedger"] as frmAccountLedger;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }

            }
        }

        /// <summary>
        /// Purchase order register, one instance found by the Name frmPurchaseOrderRegister. A
        /// minimized copy is restored and, if enabled, focused.
        /// </summary>
        private void purchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseOrderRegister frm = new frmPurchaseOrderRegister();
            frmPurchaseOrderRegister OpenedForm = Application.OpenForms["frmPurchaseOrderRegister"] as frmPurchaseOrderRegister;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }

            }

        }

        /// <summary>
        /// Sales order register; one instance, reused through its form Name.
        /// </summary>
        private void salesOrderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmSalesOrderRegister frm = new frmSalesOrderRegister();
            frmSalesOrderRegister OpenedForm = Application.OpenForms["frmSalesOrderRegister"] as frmSalesOrderRegister;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Material receipt register. The local mtReceipt holds the open instance, if there is one,
        /// and follows the usual restore-then-raise-if-enabled steps.
        /// </summary>
        private void materialReceiptToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmMaterialReceiptRegister frm = new frmMaterialReceiptRegister();
            frmMaterialReceiptRegister mtReceipt = Application.OpenForms["frmMaterialReceiptRegister"] as frmMaterialReceiptRegister;
            if (mtReceipt == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                mtReceipt.MdiParent = this;
                if (mtReceipt.WindowState == FormWindowState.Minimized)
                {
                    mtReceipt.WindowState = FormWindowState.Normal;
                }
                if (mtReceipt.Enabled == true)
                {
                    mtReceipt.Activate();
                    mtReceipt.BringToFront();
                }

            }
        }
        #endregion Transaction Register---------------


        #region Trade Setting---------------------->

        /// <summary>
        /// Tax screen. EnableMenuItems disables its menu item when the Tax setting is off, but this
        /// handler does not check the setting itself.
        /// </summary>
        private void taxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTax frm = new frmTax();
            frmTax OpenedForm = Application.OpenForms["frmTax"] as frmTax;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Market screen, kept to a single instance by the Name frmMarket.
        /// </summary>
        private void marketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMarket frm = new frmMarket();
            frmMarket OpenedForm = Application.OpenForms["frmMarket"] as frmMarket;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Price list entry screen. The price list report opens from a different handler as
        /// rptPriceList.
        /// </summary>
        private void priceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPriceList frm = new frmPriceList();
            frmPriceList OpenedForm = Application.OpenForms["frmPriceList"] as frmPriceList;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void multiToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Standard rate screen, looked up by its form Name, frmStandaredRate, spelled as the class
        /// is.
        /// </summary>
        private void standardRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStandaredRate frm = new frmStandaredRate();
            frmStandaredRate OpenedForm = Application.OpenForms["frmStandaredRate"] as frmStandaredRate;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens frmProductBatch, the same form the batch handler opens, so both handlers share one
        /// window found by that Name.
        /// </summary>
        private void barcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductBatch frm = new frmProductBatch();
            frmProductBatch OpenedForm = Application.OpenForms["frmProductBatch"] as frmProductBatch;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }

        }

        #endregion Trade Setting------------------

        #region Utilities---------------------------
        /// <summary>
        /// Change current date screen. The date label in the menu strip and lblCurrentDate route
        /// here as well.
        /// </summary>
        private void changeCurrentDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeCurrentDate frm = new frmChangeCurrentDate();
            frmChangeCurrentDate OpenedForm = Application.OpenForms["frmChangeCurrentDate"] as frmChangeCurrentDate;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Change financial year screen, one instance at a time.
        /// </summary>
        private void changeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeFinancialYear frm = new frmChangeFinancialYear();
            frmChangeFinancialYear OpenedForm = Application.OpenForms["frmChangeFinancialYear"] as frmChangeFinancialYear;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Financial year form opened for a new year with CallThisFormFromMDI(false). An open
        /// instance receives the same call before it is raised, so New and Edit share one window
        /// and the latest click sets the argument it last received.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaveFinancialYear frm = new frmSaveFinancialYear();
            frmSaveFinancialYear OpenedForm = Application.OpenForms["frmSaveFinancialYear"] as frmSaveFinancialYear;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.CallThisFormFromMDI(false);
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                OpenedForm.CallThisFormFromMDI(false);
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Financial year form for editing: the same window as New, passed true through
        /// CallThisFormFromMDI on both the new and the reuse path.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaveFinancialYear frm = new frmSaveFinancialYear();
            frmSaveFinancialYear OpenedForm = Application.OpenForms["frmSaveFinancialYear"] as frmSaveFinancialYear;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.CallThisFormFromMDI(true);
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                OpenedForm.CallThisFormFromMDI(true);
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Closes every financial year returned as acting, after two Yes answers. When no such row
        /// exists, only an information message is shown.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FinancialYearSP objFinancialYearSP = new FinancialYearSP();
            FinancialYearInfo objFinancialYear = new FinancialYearInfo();
            // The argument here is false, while load passes true; the rows' columns are read by
            // position as id, from date and to date.
            DataTable dtbl = objFinancialYearSP.FinancialYearViewallActingYear(false);
            if (dtbl.Rows.Count > 0)
            {
                if (DravitroMessage.Show("Do you want to close active financial year ?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    if (DravitroMessage.Show("You wont able to do any changes in this year if you close this year, Continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Warning, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // Each row is written back with Closed set to true and both Extra fields
                        // emptied, reusing one info object. A success message is shown per row, so
                        // two rows give two messages.
                        foreach (DataRow row in dtbl.Rows)
                        {
                            objFinancialYear.YearId = row.ItemArray[0].ToString();
                            objFinancialYear.FromDate = DateTime.Parse(row.ItemArray[1].ToString());
                            objFinancialYear.ToDate = DateTime.Parse(row.ItemArray[2].ToString());
                            objFinancialYear.Closed = true;
                            objFinancialYear.Extra1 = "";
                            objFinancialYear.Extra2 = "";
                            objFinancialYearSP.FinancialYearEdit(objFinancialYear);
                            // When the closed year is the session's year, the shared _closed flag
                            // follows, so the in-memory value matches the database without
                            // reloading.
                            if (objFinancialYear.YearId == PublicVariables._yearId)
                                PublicVariables._closed = true;
                            DravitroMessage.Show("Active finacial year closed", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                          DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            else
            {
                DravitroMessage.Show("No financial active  year to close ", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #endregion Utilities--------------------

        /// <summary>
        /// Material receipt entry screen; its register opens from a separate handler.
        /// </summary>
        private void materialReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMaterialReceipt frm = new frmMaterialReceipt();
            frmMaterialReceipt OpenedForm = Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        #region Settings---------------------->

        /// <summary>
        /// Reminder entry screen frmReminder. The reminders list opens from
        /// reminderToolStripMenuItem1 as frmRemindersView.
        /// </summary>
        private void reminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReminder frm = new frmReminder();
            frmReminder OpenedForm = Application.OpenForms["frmReminder"] as frmReminder;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Change password screen. Its menu item opens through EnableMenuItems only for users other
        /// than "1", or through the full enable given to user "1".
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangePassword frm = new frmChangePassword();
            frmChangePassword OpenedForm = Application.OpenForms["frmChangePassword"] as frmChangePassword;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Company settings screen, one instance. The feature switches it holds are read by
        /// EnableMenuItems when it next runs.
        /// </summary>
        private void companySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCompanySettings frm = new frmCompanySettings();
            frmCompanySettings OpenedForm = Application.OpenForms["frmCompanySettings"] as frmCompanySettings;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Users and privileges screen; the privilege rows EnableMenuItems matches against come
        /// from the same data this screen edits.
        /// </summary>
        private void userSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserAndPrivileges frm = new frmUserAndPrivileges();
            frmUserAndPrivileges OpenedForm = Application.OpenForms["frmUserAndPrivileges"] as frmUserAndPrivileges;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Suffix and prefix settings, reachable only while the SuffixPrefix setting is on, since
        /// EnableMenuItems disables the item otherwise.
        /// </summary>
        private void suffixPrefixSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSuffixPreffix frm = new frmSuffixPreffix();
            frmSuffixPreffix OpenedForm = Application.OpenForms["frmSuffixPreffix"] as frmSuffixPreffix;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        #endregion Settings------------------>

          


        /// <summary>
        /// Batch screen frmProductBatch; its menu item is disabled when MaintainBatch is off.
        /// </summary>
        private void batchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductBatch frm = new frmProductBatch();
            frmProductBatch OpenedForm = Application.OpenForms["frmProductBatch"] as frmProductBatch;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Contra voucher entry, one instance found by the form Name frmContraVoucher.
        /// </summary>
        private void contraVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmContraVoucher frm = new frmContraVoucher();
            frmContraVoucher OpenedForm = Application.OpenForms["frmContraVoucher"] as frmContraVoucher;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales order entry screen; the register and the report open from other handlers.
        /// </summary>
        private void salesOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesOrder frm = new frmSalesOrder();
            frmSalesOrder OpenedForm = Application.OpenForms["frmSalesOrder"] as frmSalesOrder;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }

            }
        }



        /// <summary>
        /// Product creation, shared by Name with productToolStripMenuItem_Click, so either entry
        /// raises the same window.
        /// </summary>
        private void singleToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            frmProductCreation frm = new frmProductCreation();
            frmProductCreation OpenedForm = Application.OpenForms["frmProductCreation"] as frmProductCreation;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Payment voucher entry screen, reused through its form Name when already open.
        /// </summary>
        private void paymentVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPayment frm = new frmPayment();
            frmPayment OpenedForm = Application.OpenForms["frmPayment"] as frmPayment;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Receipt voucher entry screen; a minimized copy is restored before it is raised.
        /// </summary>
        private void receiptVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReceipt frm = new frmReceipt();
            frmReceipt OpenedForm = Application.OpenForms["frmReceipt"] as frmReceipt;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Journal voucher entry, one instance.
        /// </summary>
        private void jounrnalVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmJournalVoucher frm = new frmJournalVoucher();
            frmJournalVoucher OpenedForm = Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest payable screen; its menu item is disabled when InterestCalculation is off.
        /// </summary>
        private void interestPayableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmIntrestPayable frm = new frmIntrestPayable();
            frmIntrestPayable OpenedForm = Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest receivable screen, governed by the same InterestCalculation switch as interest
        /// payable.
        /// </summary>
        private void interestReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInterestReceivable frm = new frmInterestReceivable();
            frmInterestReceivable OpenedForm = Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Post-dated payable entry screen; one instance, found by its form Name.
        /// </summary>
        private void pDCPayableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCPayable frm = new frmPDCPayable();
            frmPDCPayable OpenedForm = Application.OpenForms["frmPDCPayable"] as frmPDCPayable;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Post-dated receivable entry screen, reused when open.
        /// </summary>
        private void pDCReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCReceivable frm = new frmPDCReceivable();
            frmPDCReceivable OpenedForm = Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// PDC clearance screen, kept single by the Name frmPDCClearance.
        /// </summary>
        private void pDCCleareanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCClearance frm = new frmPDCClearance();
            frmPDCClearance OpenedForm = Application.OpenForms["frmPDCClearance"] as frmPDCClearance;
            if (OpenedForm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }


        /// <summary>
        /// Bank reconciliation screen. The local named Form hides the Form type name inside this
        /// method, as in the handlers below that use the same local name.
        /// </summary>
        private void bankReconciliationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBankReconciliation Form = new frmBankReconciliation();
            frmBankReconciliation OpenedForm = Application.OpenForms["frmBankReconciliation"] as frmBankReconciliation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// VAT journal entry; its menu item is disabled when the Tax setting is off.
        /// </summary>
        private void vatJounrnalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVatJournal Form = new frmVatJournal();
            frmVatJournal OpenedForm = Application.OpenForms["frmVatJournal"] as frmVatJournal;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Contra register, looked up by the Name frmcontraRegister in lower-camel spelling,
        /// matching its class.
        /// </summary>
        private void contravocuherReister_Click(object sender, EventArgs e)
        {
            frmcontraRegister Form = new frmcontraRegister();
            frmcontraRegister OpenedForm = Application.OpenForms["frmcontraRegister"] as frmcontraRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }


        /// <summary>
        /// Reminders list view. Its menu item is enabled for every signed-in user and disabled
        /// again by DisableMenuItems.
        /// </summary>
        private void reminderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmRemindersView Form = new frmRemindersView();
            frmRemindersView OpenedForm = Application.OpenForms["frmRemindersView"] as frmRemindersView;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Pay head screen, one instance at a time.
        /// </summary>
        private void payHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPayHead Form = new frmPayHead();
            frmPayHead OpenedForm = Application.OpenForms["frmPayHead"] as frmPayHead;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Designation screen; a disabled open copy is restored but not activated.
        /// </summary>
        private void designationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDesignation Form = new frmDesignation();
            frmDesignation OpenedForm = Application.OpenForms["frmDesignation"] as frmDesignation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Holiday settings screen, reused by form Name.
        /// </summary>
        private void holidaySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHoliday Form = new frmHoliday();
            frmHoliday OpenedForm = Application.OpenForms["frmHoliday"] as frmHoliday;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Branch picker. DisableMenuItems hides its menu item, and EnableSelectBranch shows it
        /// only when the company has branching on.
        /// </summary>
        private void selectBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectBranch Form = new frmSelectBranch();
            frmSelectBranch OpenedForm = Application.OpenForms["frmSelectBranch"] as frmSelectBranch;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Company picker. DisableMenuItems enables its item only when at least one company exists,
        /// and EnableMenuItems disables it while a company is open.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectCompany Form = new frmSelectCompany();
            frmSelectCompany OpenedForm = Application.OpenForms["frmSelectCompany"] as frmSelectCompany;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest payable register; disabled with the other interest items when
        /// InterestCalculation is off.
        /// </summary>
        private void intrestpayableRegister_Click(object sender, EventArgs e)
        {
            frmInterestPayableRegister Form = new frmInterestPayableRegister();
            frmInterestPayableRegister OpenedForm = Application.OpenForms["frmInterestPayableRegister"] as frmInterestPayableRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest receivable register, looked up by the Name frmInteresReceivableRegister,
        /// spelled as the class is.
        /// </summary>
        private void intrestreceivable_Click(object sender, EventArgs e)
        {
            frmInteresReceivableRegister Form = new frmInteresReceivableRegister();
            frmInteresReceivableRegister OpenedForm = Application.OpenForms["frmInteresReceivableRegister"] as frmInteresReceivableRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Branch creation screen; its menu item is hidden when the company has branching off.
        /// </summary>
        private void branchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBranchCreation Form = new frmBranchCreation();
            frmBranchCreation OpenedForm = Application.OpenForms["frmBranchCreation"] as frmBranchCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Closes any open login form first, then opens or raises the company creation screen. The
        /// reuse path has no Enabled check: a minimized screen is restored, any other is activated,
        /// and it is raised either way.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserLogin frmUserLogin = Application.OpenForms["frmUserLogin"] as  frmUserLogin;
            if (frmUserLogin != null)
            {
                frmUserLogin.Close();

            }
            frmCompanyCreate Form = new frmCompanyCreate();            
            frmCompanyCreate OpenedForm = Application.OpenForms["frmCompanyCreate"] as frmCompanyCreate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    OpenedForm.Activate();
                }
                OpenedForm.BringToFront();
            }
        }

        /// <summary>
        /// Opens the same window as company creation. CallThisFormFromMDIForEdit runs only on the
        /// new-instance path, so an already open instance is raised in whatever mode it already
        /// had.
        /// </summary>
        private void editToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmCompanyCreate Form = new frmCompanyCreate();
            frmCompanyCreate OpenedForm = Application.OpenForms["frmCompanyCreate"] as frmCompanyCreate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.CallThisFormFromMDIForEdit();
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    OpenedForm.Activate();
                }
                OpenedForm.BringToFront();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Account ledger screen, the same frmAccountLedger window that the handler for
        /// singleToolStripMenuItem opens.
        /// </summary>
        private void accountLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountLedger Form = new frmAccountLedger();
            frmAccountLedger OpenedForm = Application.OpenForms["frmAccountLedger"] as frmAccountLedger;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Product register; one instance, restored and raised if enabled.
        /// </summary>
        private void ProductRegister_Click(object sender, EventArgs e)
        {
            frmProductRegister Form = new frmProductRegister();
            frmProductRegister OpenedForm = Application.OpenForms["frmProductRegister"] as frmProductRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Product creation, shared with singleToolStripMenuItem1_Click through the Name
        /// frmProductCreation.
        /// </summary>
        private void productToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductCreation Form = new frmProductCreation();
            frmProductCreation OpenedForm = Application.OpenForms["frmProductCreation"] as frmProductCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Currency screen, kept to a single instance.
        /// </summary>
        private void currencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCurrency Form = new frmCurrency();
            frmCurrency OpenedForm = Application.OpenForms["frmCurrency"] as frmCurrency;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Exchange rate screen; its menu item is disabled when MultiCurrency is off.
        /// </summary>
        private void ExchangeRate_Click(object sender, EventArgs e)
        {
            frmExchangeRate Form = new frmExchangeRate();
            frmExchangeRate OpenedForm = Application.OpenForms["frmExchangeRate"] as frmExchangeRate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Asks before exiting; only a Yes answer ends the application.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DialogResult = DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                DravitroMessage.Icons.Question);
            if (DialogResult == DravitroMessage.Result.Yes)
            {
                Application.Exit();
            }

        }

        /// <summary>
        /// After a Yes, closing the company restarts the application. That drops every session
        /// value held in static fields and runs the startup sequence again.
        /// </summary>
        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult DialogResult = DravitroMessage.Show("Do you want to close company?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                DravitroMessage.Icons.Question);
            if (DialogResult == DravitroMessage.Result.Yes)
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// Payment register; one instance, reused through its form Name.
        /// </summary>
        private void paymentVoucherToolStripMenuItem1_Click(object sender, EventArgs e)
                {
                    frmPaymentRegister Form = new frmPaymentRegister();
                    frmPaymentRegister OpenedForm = Application.OpenForms["frmPaymentRegister"] as frmPaymentRegister;
                    if (OpenedForm == null)
                    {
                        Form.WindowState = FormWindowState.Normal;
                        Form.MdiParent = this;
                        Form.Show();
                    }
                    else
                    {
                        OpenedForm.MdiParent = this;
                        if (OpenedForm.WindowState == FormWindowState.Minimized)
                        {
                            OpenedForm.WindowState = FormWindowState.Normal;
                        }
                        if (OpenedForm.Enabled)
                        {
                            OpenedForm.Activate();
                            OpenedForm.BringToFront();
                        }
                    }
                }

        /// <summary>
        /// Stored procedure inserter screen, reused when already open.
        /// </summary>
        private void storedprocedureGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStoredProcedureInserter Form = new frmStoredProcedureInserter();
            frmStoredProcedureInserter OpenedForm = Application.OpenForms["frmStoredProcedureInserter"] as frmStoredProcedureInserter;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void registersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void budgetingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBudget Form = new frmBudget();
            frmBudget OpenedForm = Application.OpenForms["frmBudjet"] as frmBudget;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Advance payment entry screen. The advance payment report opens from
        /// advancePaymentToolStripMenuItem1 as rptAdvancePayment.
        /// </summary>
        private void advancePaymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAdvancePayment Form = new frmAdvancePayment();
            frmAdvancePayment OpenedForm = Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens the quick-launch panel from the menu, whatever the stored show flag says. It
        /// builds its own MDIForm instance when none is open, separate from the frmQuickLaunch
        /// field.
        /// </summary>
        private void mDIToolStripMenuItem_Click(object sender, EventArgs e)
        {        
            MDIForm Form = new MDIForm();
            MDIForm OpenedForm = Application.OpenForms["MDIForm"] as MDIForm;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void budgetAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBudgetAnalysis Form = new frmBudgetAnalysis();
            frmBudgetAnalysis OpenedForm = Application.OpenForms["frmBudjetAnalysis"] as frmBudgetAnalysis;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Bonus and deduction entry screen, one instance at a time.
        /// </summary>
        private void bonusDeductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
                frmBonus Form = new frmBonus();
                frmBonus OpenedForm = Application.OpenForms["frmBonus"] as frmBonus;
                if (OpenedForm == null)
                {
                    Form.WindowState = FormWindowState.Normal;
                    Form.MdiParent = this;
                    Form.Show();
                }
                else
                {
                    OpenedForm.MdiParent = this;
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    if (OpenedForm.Enabled)
                    {
                        OpenedForm.Activate();
                        OpenedForm.BringToFront();
                    }
                }
        }

        /// <summary>
        /// Send mail screen. Its menu item stays disabled without a session, because
        /// DisableMenuItems skips it when re-enabling Utilities.
        /// </summary>
        private void sendMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSendMail Form = new frmSendMail();
            frmSendMail OpenedForm = Application.OpenForms["frmSendMail"] as frmSendMail;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Starts the Windows Add Printer wizard by running rundll32 on a shell32 entry point.
        /// Errors starting the process, such as a missing executable, are shown with their own
        /// message.
        /// </summary>
        private void addPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = "rundll32.exe";
                processStartInfo.CreateNoWindow = true;
                processStartInfo.Arguments = "shell32.dll,SHHelpShortcuts_RunDLL AddPrinter";
                processStartInfo.UseShellExecute = true;
                Process.Start(processStartInfo);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Launches Word by its executable name only, so it starts only where the shell can resolve
        /// WINWORD.EXE. Any failure shows a fixed message rather than the exception text.
        /// </summary>
        private void wordToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = "WINWORD.EXE";
                    p.Start();
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run word", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// Launches Excel the same way, by the name EXCEL.EXE alone, with a fixed message on
        /// failure.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = "EXCEL.EXE";
                    p.Start();
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run excel", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// Starts the calculator through Process.Start with the bare name calc; a failure shows a
        /// fixed message.
        /// </summary>
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process.Start("calc");
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run calculator", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// Daily attendance screen, looked up by the Name frmDailyAttedance.
        /// </summary>
        private void attendancesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDailyAttedance Form = new frmDailyAttedance();
            frmDailyAttedance OpenedForm = Application.OpenForms["frmDailyAttedance"] as frmDailyAttedance;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Profit and loss report, one instance.
        /// </summary>
        private void profitAndLossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptProfitAndLoss Form = new rptProfitAndLoss();
            rptProfitAndLoss OpenedForm = Application.OpenForms["rptProfitAndLoss"] as rptProfitAndLoss;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
            {
              
            }

        /// <summary>
        /// Employee creation screen, reused by form Name.
        /// </summary>
        private void employeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmployeeCreation Form = new frmEmployeeCreation();
            frmEmployeeCreation OpenedForm = Application.OpenForms["frmEmployeeCreation"] as frmEmployeeCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void pryRollToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Purchase order report, distinct from the purchase order entry form and its register.
        /// </summary>
        private void purchaseOrderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPurchaseOrder Form = new rptPurchaseOrder();
            rptPurchaseOrder OpenedForm = Application.OpenForms["rptPurchaseOrder"] as rptPurchaseOrder;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales order report, one instance.
        /// </summary>
        private void salesOrderToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptSalesOrder Form = new rptSalesOrder();
            rptSalesOrder OpenedForm = Application.OpenForms["rptSalesOrder"] as rptSalesOrder;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Material receipt report; a minimized copy is restored before it is raised.
        /// </summary>
        private void materialReceiptToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptMaterialReceipt Form = new rptMaterialReceipt();
            rptMaterialReceipt OpenedForm = Application.OpenForms["rptMaterialReceipt"] as rptMaterialReceipt;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }

        }

        private void financialStatementsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Balance sheet report, found by the Name rptBalanceSheet.
        /// </summary>
        private void balanceSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBalanceSheet Form = new rptBalanceSheet();
            rptBalanceSheet OpenedForm = Application.OpenForms["rptBalanceSheet"] as rptBalanceSheet;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Salary voucher entry screen, kept to a single instance.
        /// </summary>
        private void salaryVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalaryVoucher Form = new frmSalaryVoucher();
            frmSalaryVoucher OpenedForm = Application.OpenForms["frmSalaryVoucher"] as frmSalaryVoucher;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Damage stock entry screen; its register opens from the next handler.
        /// </summary>
        private void damageStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDamageStock Form = new frmDamageStock();
            frmDamageStock OpenedForm = Application.OpenForms["frmDamageStock"] as frmDamageStock;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

		/// <summary>
		/// Damage stock register, using the same single-instance rule written with an early return:
		/// the new-window path exits before the reuse steps run.
		/// </summary>
		private void damageStockToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			frmDamageStockRegister frmDamageStockRegister = new frmDamageStockRegister();
			frmDamageStockRegister OpenedForm = (Application.OpenForms["frmDamageStockRegister"] as frmDamageStockRegister);
			if (OpenedForm == null)
			{
				frmDamageStockRegister.WindowState = FormWindowState.Normal;
				frmDamageStockRegister.MdiParent = this;
				frmDamageStockRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Voucher search screen; a new child is shown and the method returns, otherwise the open
		/// one is restored and raised if enabled.
		/// </summary>
		private void voucherSearchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmVoucherSearch frmVoucherSearch = new frmVoucherSearch();
			frmVoucherSearch OpenedForm = (Application.OpenForms["frmVoucherSearch"] as frmVoucherSearch);
			if (OpenedForm == null)
			{
				frmVoucherSearch.WindowState = FormWindowState.Normal;
				frmVoucherSearch.MdiParent = this;
				frmVoucherSearch.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Physical stock entry, one instance, using the early-return form of the pattern.
		/// </summary>
		private void physicalStockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmPhysicalStock frmPhysicalStock = new frmPhysicalStock();
			frmPhysicalStock OpenedForm = (Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock);
			if (OpenedForm == null)
			{
				frmPhysicalStock.WindowState = FormWindowState.Normal;
				frmPhysicalStock.MdiParent = this;
				frmPhysicalStock.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Physical stock register; the report version opens from physicalStockToolStripMenuItem1.
		/// </summary>
		private void physicalStockToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			frmPhysicalStockRegister frmPhysicalStockRegister = new frmPhysicalStockRegister();
			frmPhysicalStockRegister OpenedForm = (Application.OpenForms["frmPhysicalStockRegister"] as frmPhysicalStockRegister);
			if (OpenedForm == null)
			{
				frmPhysicalStockRegister.WindowState = FormWindowState.Normal;
				frmPhysicalStockRegister.MdiParent = this;
				frmPhysicalStockRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		private void contravocuherReister_Click_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// frmTransfer serves both branch-to-branch and go-down transfers, so an open one is found
		/// by its window Text, Branch To Branch Transfer, across every open form. A match is
		/// re-parented, restored, activated and raised even when disabled, and the method returns.
		/// Otherwise a new instance gets callfromMDI(true) before Show.
		/// </summary>
		private void branchToBranchTransferToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmTransfer frmTransfer = new frmTransfer();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Branch To Branch Transfer")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				frmTransfer.WindowState = FormWindowState.Normal;
				frmTransfer.MdiParent = this;
				frmTransfer.callfromMDI(true);
				frmTransfer.Show();
			}
		}

		/// <summary>
		/// Receipt register, found by the Name frmReceiptRegister.
		/// </summary>
		private void receiptRegister_Click(object sender, EventArgs e)
		{
			frmReceiptRegister frmReceiptRegister = new frmReceiptRegister();
			frmReceiptRegister OpenedForm = (Application.OpenForms["frmReceiptRegister"] as frmReceiptRegister);
			if (OpenedForm == null)
			{
				frmReceiptRegister.WindowState = FormWindowState.Normal;
				frmReceiptRegister.MdiParent = this;
				frmReceiptRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Go-down transfer through the shared frmTransfer, matched by the Text Go-down To Go-down
		/// Transfer. A new instance is configured with callfromMDI(false) before Show.
		/// </summary>
		private void godownTransfer_Click(object sender, EventArgs e)
		{
			frmTransfer frmTransfer = new frmTransfer();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				frmTransfer.WindowState = FormWindowState.Normal;
				frmTransfer.MdiParent = this;
				frmTransfer.callfromMDI(false);
				frmTransfer.Show();
			}
		}

		/// <summary>
		/// Branch transfer register through the shared frmTransferRegister. It is matched by the
		/// Text Branch To Branch Transfer Register and configured with CallFromMDI(true).
		/// </summary>
		private void branchTransferREgister_Click(object sender, EventArgs e)
		{
			frmTransferRegister frmTransferRegister = new frmTransferRegister();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Branch To Branch Transfer Register")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				frmTransferRegister.WindowState = FormWindowState.Normal;
				frmTransferRegister.MdiParent = this;
				frmTransferRegister.CallFromMDI(true);
				frmTransferRegister.Show();
			}
		}

		/// <summary>
		/// Go-down transfer register, the same shared form matched by its go-down title and
		/// configured with CallFromMDI(false).
		/// </summary>
		private void godownTransferRegister_Click(object sender, EventArgs e)
		{
			frmTransferRegister frmTransferRegister = new frmTransferRegister();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer Register")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				frmTransferRegister.WindowState = FormWindowState.Normal;
				frmTransferRegister.MdiParent = this;
				frmTransferRegister.CallFromMDI(false);
				frmTransferRegister.Show();
			}
		}

		/// <summary>
		/// Clicking lblCurrentDate reuses the change-date menu handler, passing along its own
		/// sender and event arguments, which that handler does not read.
		/// </summary>
		private void lblCurrentDate_Click(object sender, EventArgs e)
		{
			changeCurrentDateToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Delivery note entry screen, one instance.
		/// </summary>
		private void deliveryNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmDeliveryNote frmDeliveryNote = new frmDeliveryNote();
			frmDeliveryNote OpenedForm = (Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote);
			if (OpenedForm == null)
			{
				frmDeliveryNote.WindowState = FormWindowState.Normal;
				frmDeliveryNote.MdiParent = this;
				frmDeliveryNote.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Delivery note register, reused through its form Name.
		/// </summary>
		private void deliveryNoteRegister_Click(object sender, EventArgs e)
		{
			frmDeliveryNoteRegister frmDeliveryNoteRegister = new frmDeliveryNoteRegister();
			frmDeliveryNoteRegister OpenedForm = (Application.OpenForms["frmDeliveryNoteRegister"] as frmDeliveryNoteRegister);
			if (OpenedForm == null)
			{
				frmDeliveryNoteRegister.WindowState = FormWindowState.Normal;
				frmDeliveryNoteRegister.MdiParent = this;
				frmDeliveryNoteRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Delivery note report, one instance.
		/// </summary>
		private void deliveryNoteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			rptDeliveryNote rptDeliveryNote = new rptDeliveryNote();
			rptDeliveryNote OpenedForm = (Application.OpenForms["rptDeliveryNote"] as rptDeliveryNote);
			if (OpenedForm == null)
			{
				rptDeliveryNote.WindowState = FormWindowState.Normal;
				rptDeliveryNote.MdiParent = this;
				rptDeliveryNote.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// PDC payable register; the entry screen and the report each open from their own handlers.
		/// </summary>
		private void PDCpayableRegister_Click(object sender, EventArgs e)
		{
			frmPDCPayableRegister frmPDCPayableRegister = new frmPDCPayableRegister();
			frmPDCPayableRegister OpenedForm = (Application.OpenForms["frmPDCPayableRegister"] as frmPDCPayableRegister);
			if (OpenedForm == null)
			{
				frmPDCPayableRegister.WindowState = FormWindowState.Normal;
				frmPDCPayableRegister.MdiParent = this;
				frmPDCPayableRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Rejection-in entry screen, kept to a single instance.
		/// </summary>
		private void rejectionInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmRejectionIn frmRejectionIn = new frmRejectionIn();
			frmRejectionIn OpenedForm = (Application.OpenForms["frmRejectionIn"] as frmRejectionIn);
			if (OpenedForm == null)
			{
				frmRejectionIn.WindowState = FormWindowState.Normal;
				frmRejectionIn.MdiParent = this;
				frmRejectionIn.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Opens frmBarCode, while the other barcode handler opens frmProductBatch; each keeps its
		/// own single window.
		/// </summary>
		private void barcodeToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			frmBarCode frmBarCode = new frmBarCode();
			frmBarCode OpenedForm = (Application.OpenForms["frmBarCode"] as frmBarCode);
			if (OpenedForm == null)
			{
				frmBarCode.WindowState = FormWindowState.Normal;
				frmBarCode.MdiParent = this;
				frmBarCode.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// rptCashbook serves both the cash book and the bank book, so an open one is found by its
		/// window Text, Cash Book. A new instance is set up with CallFromMDI(true) before Show; the
		/// bank book handler passes false.
		/// </summary>
		private void cashBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptCashbook rptCashbook = new rptCashbook();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Cash Book")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				rptCashbook.WindowState = FormWindowState.Normal;
				rptCashbook.MdiParent = this;
				rptCashbook.CallFromMDI(true);
				rptCashbook.Show();
			}
		}

		/// <summary>
		/// Bank book view of rptCashbook, matched by the Text Bank Book and configured with
		/// CallFromMDI(false).
		/// </summary>
		private void bankBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptCashbook rptCashbook = new rptCashbook();
			bool isNotOpen = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Bank Book")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					isNotOpen = false;
					return;
				}
			}
			if (isNotOpen)
			{
				rptCashbook.WindowState = FormWindowState.Normal;
				rptCashbook.MdiParent = this;
				rptCashbook.CallFromMDI(false);
				rptCashbook.Show();
			}
		}

		/// <summary>
		/// Rejection-in register, one instance.
		/// </summary>
		private void rejectionInRegister_Click(object sender, EventArgs e)
		{
			frmRejectionInRegister frmRejectionInRegister = new frmRejectionInRegister();
			frmRejectionInRegister OpenedForm = (Application.OpenForms["frmRejectionInRegister"] as frmRejectionInRegister);
			if (OpenedForm == null)
			{
				frmRejectionInRegister.WindowState = FormWindowState.Normal;
				frmRejectionInRegister.MdiParent = this;
				frmRejectionInRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Rejection-in report, found by the Name rptRejectionIn.
		/// </summary>
		private void rejectionInToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			rptRejectionIn rptRejectionIn = new rptRejectionIn();
			rptRejectionIn OpenedForm = (Application.OpenForms["rptRejectionIn"] as rptRejectionIn);
			if (OpenedForm == null)
			{
				rptRejectionIn.WindowState = FormWindowState.Normal;
				rptRejectionIn.MdiParent = this;
				rptRejectionIn.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Trial balance report, one instance.
		/// </summary>
		private void trialBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptTrialBalance rptTrialBalance = new rptTrialBalance();
			rptTrialBalance OpenedForm = (Application.OpenForms["rptTrialBalance"] as rptTrialBalance);
			if (OpenedForm == null)
			{
				rptTrialBalance.WindowState = FormWindowState.Normal;
				rptTrialBalance.MdiParent = this;
				rptTrialBalance.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Rejection-out entry screen, reused when already open.
		/// </summary>
		private void rejectionOut_Click(object sender, EventArgs e)
		{
			frmRejectionOut frmRejectionOut = new frmRejectionOut();
			frmRejectionOut OpenedForm = (Application.OpenForms["frmRejectionOut"] as frmRejectionOut);
			if (OpenedForm == null)
			{
				frmRejectionOut.WindowState = FormWindowState.Normal;
				frmRejectionOut.MdiParent = this;
				frmRejectionOut.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Rejection-out report.
		/// </summary>
		private void rejectionOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptRejectionOut rptRejectionOut = new rptRejectionOut();
			rptRejectionOut OpenedForm = (Application.OpenForms["rptRejectionOut"] as rptRejectionOut);
			if (OpenedForm == null)
			{
				rptRejectionOut.WindowState = FormWindowState.Normal;
				rptRejectionOut.MdiParent = this;
				rptRejectionOut.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Rejection-out register, one instance.
		/// </summary>
		private void rejectionOutRegister_Click(object sender, EventArgs e)
		{
			frmRejectionOutRegister frmRejectionOutRegister = new frmRejectionOutRegister();
			frmRejectionOutRegister OpenedForm = (Application.OpenForms["frmRejectionOutRegister"] as frmRejectionOutRegister);
			if (OpenedForm == null)
			{
				frmRejectionOutRegister.WindowState = FormWindowState.Normal;
				frmRejectionOutRegister.MdiParent = this;
				frmRejectionOutRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Purchase invoice entry screen, found by the Name frmPurchaseInvoice.
		/// </summary>
		private void purchase_Click(object sender, EventArgs e)
		{
			frmPurchaseInvoice frmPurchaseInvoice = new frmPurchaseInvoice();
			frmPurchaseInvoice OpenedForm = (Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice);
			if (OpenedForm == null)
			{
				frmPurchaseInvoice.WindowState = FormWindowState.Normal;
				frmPurchaseInvoice.MdiParent = this;
				frmPurchaseInvoice.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// PDC receivable register, one instance.
		/// </summary>
		private void PDCReceivableRegister_Click(object sender, EventArgs e)
		{
			frmPDCReceivableRegister frmPDCReceivableRegister = new frmPDCReceivableRegister();
			frmPDCReceivableRegister OpenedForm = (Application.OpenForms["frmPDCReceivableRegister"] as frmPDCReceivableRegister);
			if (OpenedForm == null)
			{
				frmPDCReceivableRegister.WindowState = FormWindowState.Normal;
				frmPDCReceivableRegister.MdiParent = this;
				frmPDCReceivableRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Day book report, reused through its form Name.
		/// </summary>
		private void dayBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptDayBook rptDayBook = new rptDayBook();
			rptDayBook OpenedForm = (Application.OpenForms["rptDayBook"] as rptDayBook);
			if (OpenedForm == null)
			{
				rptDayBook.WindowState = FormWindowState.Normal;
				rptDayBook.MdiParent = this;
				rptDayBook.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Purchase invoice register.
		/// </summary>
		private void purchaseInvocieRegister_Click(object sender, EventArgs e)
		{
			frmPurchaseInvoiceRegister frmPurchaseInvoiceRegister = new frmPurchaseInvoiceRegister();
			frmPurchaseInvoiceRegister OpenedForm = (Application.OpenForms["frmPurchaseInvoiceRegister"] as frmPurchaseInvoiceRegister);
			if (OpenedForm == null)
			{
				frmPurchaseInvoiceRegister.WindowState = FormWindowState.Normal;
				frmPurchaseInvoiceRegister.MdiParent = this;
				frmPurchaseInvoiceRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Manufacturing journal entry screen, one instance.
		/// </summary>
		private void manufacturignJouiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmManufacturingJournal frmManufacturingJournal = new frmManufacturingJournal();
			frmManufacturingJournal OpenedForm = (Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal);
			if (OpenedForm == null)
			{
				frmManufacturingJournal.WindowState = FormWindowState.Normal;
				frmManufacturingJournal.MdiParent = this;
				frmManufacturingJournal.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Manufacturing journal register, looked up by its form Name spelled exactly as the class
		/// is.
		/// </summary>
		private void manufacturingJournalRegister_Click(object sender, EventArgs e)
		{
			frmManufacturingJounralRegsiter frmManufacturingJounralRegsiter = new frmManufacturingJounralRegsiter();
			frmManufacturingJounralRegsiter OpenedForm = (Application.OpenForms["frmManufacturingJounralRegsiter"] as frmManufacturingJounralRegsiter);
			if (OpenedForm == null)
			{
				frmManufacturingJounralRegsiter.WindowState = FormWindowState.Normal;
				frmManufacturingJounralRegsiter.MdiParent = this;
				frmManufacturingJounralRegsiter.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Journal register, one instance.
		/// </summary>
		private void jounralRegister_Click(object sender, EventArgs e)
		{
			frmJournalRegister frmJournalRegister = new frmJournalRegister();
			frmJournalRegister OpenedForm = (Application.OpenForms["frmJournalRegister"] as frmJournalRegister);
			if (OpenedForm == null)
			{
				frmJournalRegister.WindowState = FormWindowState.Normal;
				frmJournalRegister.MdiParent = this;
				frmJournalRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// VAT journal register; disabled with the VAT journal when the Tax setting is off.
		/// </summary>
		private void vatJounralRegister_Click(object sender, EventArgs e)
		{
			frmVatJournalRegister frmVatJournalRegister = new frmVatJournalRegister();
			frmVatJournalRegister OpenedForm = (Application.OpenForms["frmVatJournalRegister"] as frmVatJournalRegister);
			if (OpenedForm == null)
			{
				frmVatJournalRegister.WindowState = FormWindowState.Normal;
				frmVatJournalRegister.MdiParent = this;
				frmVatJournalRegister.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Additional cost report, one instance.
		/// </summary>
		private void additionalCostToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptAdditionalCost rptAdditionalCost = new rptAdditionalCost();
			rptAdditionalCost OpenedForm = (Application.OpenForms["rptAdditionalCost"] as rptAdditionalCost);
			if (OpenedForm == null)
			{
				rptAdditionalCost.WindowState = FormWindowState.Normal;
				rptAdditionalCost.MdiParent = this;
				rptAdditionalCost.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Payment report, separate from the payment entry form and its register.
		/// </summary>
		private void paymentToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			rptPayment rptPayment = new rptPayment();
			rptPayment OpenedForm = (Application.OpenForms["rptPayment"] as rptPayment);
			if (OpenedForm == null)
			{
				rptPayment.WindowState = FormWindowState.Normal;
				rptPayment.MdiParent = this;
				rptPayment.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Budget variance report, reused through its form Name.
		/// </summary>
		private void budgetVarianceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptBudgetVariance rptBudgetVariance = new rptBudgetVariance();
			rptBudgetVariance OpenedForm = (Application.OpenForms["rptBudgetVariance"] as rptBudgetVariance);
			if (OpenedForm == null)
			{
				rptBudgetVariance.WindowState = FormWindowState.Normal;
				rptBudgetVariance.MdiParent = this;
				rptBudgetVariance.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Receipt report, one instance.
		/// </summary>
		private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptReceipt rptReceipt = new rptReceipt();
			rptReceipt OpenedForm = (Application.OpenForms["rptReceipt"] as rptReceipt);
			if (OpenedForm == null)
			{
				rptReceipt.WindowState = FormWindowState.Normal;
				rptReceipt.MdiParent = this;
				rptReceipt.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// Journal report, found by the Name rptJournal.
		/// </summary>
		private void journalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptJournal rptJournal = new rptJournal();
			rptJournal OpenedForm = (Application.OpenForms["rptJournal"] as rptJournal);
			if (OpenedForm == null)
			{
				rptJournal.WindowState = FormWindowState.Normal;
				rptJournal.MdiParent = this;
				rptJournal.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

		/// <summary>
		/// PDC payable report.
		/// </summary>
		private void pDCPayableRptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptPdcPayable rptPdcPayable = new rptPdcPayable();
			rptPdcPayable OpenedForm = (Application.OpenForms["rptPdcPayable"] as rptPdcPayable);
			if (OpenedForm == null)
			{
				rptPdcPayable.WindowState = FormWindowState.Normal;
				rptPdcPayable.MdiParent = this;
				rptPdcPayable.Show();
				return;
			}
			OpenedForm.MdiParent = this;
			if (OpenedForm.WindowState == FormWindowState.Minimized)
			{
				OpenedForm.WindowState = FormWindowState.Normal;
			}
			if (OpenedForm.Enabled)
			{
				OpenedForm.Activate();
				OpenedForm.BringToFront();
			}
		}

        /// <summary>
        /// PDC receivable report. The open instance is held in tempfrm and reused with the usual
        /// steps.
        /// </summary>
        private void pDCReceivableToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            rptPdcReceivable rptPdcReceivableobj = new rptPdcReceivable();
            rptPdcReceivable tempfrm = Application.OpenForms["rptPdcReceivable"] as rptPdcReceivable;
            if (tempfrm == null)
            {
                rptPdcReceivableobj.WindowState = FormWindowState.Normal;
                rptPdcReceivableobj.MdiParent = this;
                rptPdcReceivableobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Advance payment report, one instance.
        /// </summary>
        private void advancePaymentToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            rptAdvancePayment rptAdvancePaymentobj = new rptAdvancePayment();
            rptAdvancePayment tempfrm = Application.OpenForms["rptAdvancePayment"] as rptAdvancePayment;
            if (tempfrm == null)
            {
                rptAdvancePaymentobj.WindowState = FormWindowState.Normal;
                rptAdvancePaymentobj.MdiParent = this;
                rptAdvancePaymentobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Contra voucher report, reused when already open.
        /// </summary>
        private void contraVoucherToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            rptContraVoucher rptContraVoucherobj = new rptContraVoucher();
            rptContraVoucher tempfrm = Application.OpenForms["rptContraVoucher"] as rptContraVoucher;
            if (tempfrm == null)
            {
                rptContraVoucherobj.WindowState = FormWindowState.Normal;
                rptContraVoucherobj.MdiParent = this;
                rptContraVoucherobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// rptStockReport is shared by every menu item wired to this handler. The clicked item's
        /// text goes to CallFromMDI, so one window switches to whichever entry was clicked last. A
        /// new window gets the call after Show, an open one before it is activated. sender must be
        /// a ToolStripMenuItem, or the cast throws InvalidCastException.
        /// </summary>
        private void negativeStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the clicked menu item
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            rptStockReport rptStockReportobj = new rptStockReport();
            rptStockReport tempfrm = Application.OpenForms["rptStockReport"] as rptStockReport;
            if (tempfrm == null)
            {
                rptStockReportobj.WindowState = FormWindowState.Normal;
                rptStockReportobj.MdiParent = this;
                rptStockReportobj.Show();
                rptStockReportobj.CallFromMDI(menuItem.Text);
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                tempfrm.CallFromMDI(menuItem.Text);
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        private void negativeStockToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Short expiry report, one instance.
        /// </summary>
        private void shortExpiryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptShortExpiry rptShortExpiryobj = new rptShortExpiry();
            rptShortExpiry tempfrm = Application.OpenForms["rptShortExpiry"] as rptShortExpiry;
            if (tempfrm == null)
            {
                rptShortExpiryobj.WindowState = FormWindowState.Normal;
                rptShortExpiryobj.MdiParent = this;
                rptShortExpiryobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Go-down transfer report, separate from the transfer entry and register windows.
        /// </summary>
        private void goDownTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptGodownTransfer rptGodownTransferobj = new rptGodownTransfer();
            rptGodownTransfer tempfrm = Application.OpenForms["rptGodownTransfer"] as rptGodownTransfer;
            if (tempfrm == null)
            {
                rptGodownTransferobj.WindowState = FormWindowState.Normal;
                rptGodownTransferobj.MdiParent = this;
                rptGodownTransferobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Monthly attendance screen, looked up by the Name frmMonthlyAttedance.
        /// </summary>
        private void monthlyAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMonthlyAttedance objMonthlyAttendence = new frmMonthlyAttedance();
            frmMonthlyAttedance tempfrm = Application.OpenForms["frmMonthlyAttedance"] as frmMonthlyAttedance;
            if (tempfrm == null)
            {
                objMonthlyAttendence.WindowState = FormWindowState.Normal;
                objMonthlyAttendence.MdiParent = this;
                objMonthlyAttendence.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Branch transfer report, reused through its form Name.
        /// </summary>
        private void branchTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBranchTransfer rptBranchTransferobj = new rptBranchTransfer();
            rptBranchTransfer tempfrm = Application.OpenForms["rptBranchTransfer"] as rptBranchTransfer;
            if (tempfrm == null)
            {

                rptBranchTransferobj.WindowState = FormWindowState.Normal;
                rptBranchTransferobj.MdiParent = this;
                rptBranchTransferobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Physical stock report, one instance.
        /// </summary>
        private void physicalStockToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPhysicalStock rptPhysicalStockobj = new rptPhysicalStock();
            rptPhysicalStock tempfrm = Application.OpenForms["rptPhysicalStock"] as rptPhysicalStock;
            if (tempfrm == null)
            {
                rptPhysicalStockobj.WindowState = FormWindowState.Normal;
                rptPhysicalStockobj.MdiParent = this;
                rptPhysicalStockobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Purchase report, one instance, found by the Name rptPurchase.
        /// </summary>
        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptPurchase rptPurchaseobj = new rptPurchase();
            rptPurchase tempfrm = Application.OpenForms["rptPurchase"] as rptPurchase;
            if (tempfrm == null)
            {
                rptPurchaseobj.WindowState = FormWindowState.Normal;
                rptPurchaseobj.MdiParent = this;
                rptPurchaseobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }


        /// <summary>
        /// Bonus and deduction report.
        /// </summary>
        private void bonusDeductionReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBonusDeduction rptBonusDeductionobj = new rptBonusDeduction();
            rptBonusDeduction tempfrm = Application.OpenForms["rptBonusDeduction"] as rptBonusDeduction;
            if (tempfrm == null)
            {
                rptBonusDeductionobj.WindowState = FormWindowState.Normal;
                rptBonusDeductionobj.MdiParent = this;
                rptBonusDeductionobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Attendance report, reused when open.
        /// </summary>
        private void attendanceReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAttendance rptAttendanceobj = new rptAttendance();
            rptAttendance tempfrm = Application.OpenForms["rptAttendance"] as rptAttendance;
            if (tempfrm == null)
            {
                rptAttendanceobj.WindowState = FormWindowState.Normal;
                rptAttendanceobj.MdiParent = this;
                rptAttendanceobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest payable report, found by the Name rptInterestPayble, spelled as the class is.
        /// </summary>
        private void interestPayablePaidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptInterestPayble rptInterestPaybleobj = new rptInterestPayble();
            rptInterestPayble tempfrm = Application.OpenForms["rptInterestPayble"] as rptInterestPayble;
            if (tempfrm == null)
            {
                rptInterestPaybleobj.WindowState = FormWindowState.Normal;
                rptInterestPaybleobj.MdiParent = this;
                rptInterestPaybleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Interest receivable report, one instance.
        /// </summary>
        private void interestReceivableReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptInterestReceivable rptInterestReceivableobj = new rptInterestReceivable();
            rptInterestReceivable tempfrm = Application.OpenForms["rptInterestReceivable"] as rptInterestReceivable;
            if (tempfrm == null)
            {
                rptInterestReceivableobj.WindowState = FormWindowState.Normal;
                rptInterestReceivableobj.MdiParent = this;
                rptInterestReceivableobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Purchase return entry screen.
        /// </summary>
        private void purchaeReturn_Click(object sender, EventArgs e)
        {
            frmPurchaseReturn frmPurchaseReturnobj = new frmPurchaseReturn();
            frmPurchaseReturn tempfrm = Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
            if (tempfrm == null)
            {
                frmPurchaseReturnobj.WindowState = FormWindowState.Normal;
                frmPurchaseReturnobj.MdiParent = this;
                frmPurchaseReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Monthly salary report, one instance.
        /// </summary>
        private void monthlysalaryReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSalary rptSalaryobj = new rptSalary();
            rptSalary tempfrm = Application.OpenForms["rptSalary"] as rptSalary;
            if (tempfrm == null)
            {
                rptSalaryobj.WindowState = FormWindowState.Normal;
                rptSalaryobj.MdiParent = this;
                rptSalaryobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Tax report, reused through its form Name.
        /// </summary>
        private void taxReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptTaxReport rptTaxReportobj = new rptTaxReport();
            rptTaxReport tempfrm = Application.OpenForms["rptTaxReport"] as rptTaxReport;
            if (tempfrm == null)
            {
                rptTaxReportobj.WindowState = FormWindowState.Normal;
                rptTaxReportobj.MdiParent = this;
                rptTaxReportobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Purchase return register, one instance.
        /// </summary>
        private void purchaseReturnRegister_Click(object sender, EventArgs e)
        {
            frmPurchaseReturnRegister frm = new frmPurchaseReturnRegister();
            frmPurchaseReturnRegister tempfrm = Application.OpenForms["frmPurchaseReturnRegister"] as frmPurchaseReturnRegister;
            if (tempfrm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Address book report.
        /// </summary>
        private void addressBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptAddressBook rptAddressBookobj = new rptAddressBook();
            rptAddressBook tempfrm = Application.OpenForms["rptAddressBook"] as rptAddressBook;
            if (tempfrm == null)
            {
                rptAddressBookobj.WindowState = FormWindowState.Normal;
                rptAddressBookobj.MdiParent = this;
                rptAddressBookobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Purchase return report.
        /// </summary>
        private void purchaseReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptPurchaseReturn rptPurchaseReturnobj = new rptPurchaseReturn();
            rptPurchaseReturn tempfrm = Application.OpenForms["rptPurchaseReturn"] as rptPurchaseReturn;
            if (tempfrm == null)
            {
                rptPurchaseReturnobj.WindowState = FormWindowState.Normal;
                rptPurchaseReturnobj.MdiParent = this;
                rptPurchaseReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        private void partyBillsPayableToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Party Balance view of the shared rptBillPayable, found by window Text among all open
        /// forms. partyBalanceToolStripMenuItem_Click handles the same title in the same way.
        /// </summary>
        private void partybalance_Click(object sender, EventArgs e)
        {
            rptBillPayable objBalancePayable = new rptBillPayable();
            bool blnVal = true;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Party Balance")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    // The match is cast to rptBillPayable, so a form of another type titled Party
                    // Balance would give null and the next call would throw.
                    objBalancePayable = Application.OpenForms[i] as rptBillPayable;
                    // An open report is re-pointed with CallFromMDI and refilled with FillGrid, so
                    // it shows current data on each click. A new report only gets CallFromMDI
                    // before Show.
                    objBalancePayable.CallFromMDI("Party Balance");
                    objBalancePayable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    blnVal = false;
                    break;
                }
            }
            if (blnVal == true)
            {
                objBalancePayable.WindowState = FormWindowState.Normal;
                objBalancePayable.MdiParent = this;
                objBalancePayable.CallFromMDI("Party Balance");
                objBalancePayable.Show();
            }
        }
        /// <summary>
        /// Bills Receivable view of the same shared report, with the same refresh-on-reuse steps;
        /// partyBillsReceivableToolStripMenuItem1_Click handles this title too.
        /// </summary>
        private void partyBillsReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBillPayable objBalancePayable = new rptBillPayable();
            bool blnVal = true;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Bills Receivable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    objBalancePayable = Application.OpenForms[i] as rptBillPayable;
                    objBalancePayable.CallFromMDI("Bills Receivable");
                    objBalancePayable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    blnVal = false;
                    break;
                }
            }
            if (blnVal == true)
            {
                objBalancePayable.WindowState = FormWindowState.Normal;
                objBalancePayable.MdiParent = this;
                objBalancePayable.CallFromMDI("Bills Receivable");
                objBalancePayable.Show();
            }
        }

        /// <summary>
        /// Account ledger report, separate from the frmAccountLedger entry screen.
        /// </summary>
        private void accountLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAccountLedger rptAccountLedgerobj = new rptAccountLedger();
            rptAccountLedger tempfrm = Application.OpenForms["rptAccountLedger"] as rptAccountLedger;
            if (tempfrm == null)
            {
                rptAccountLedgerobj.WindowState = FormWindowState.Normal;
                rptAccountLedgerobj.MdiParent = this;
                rptAccountLedgerobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Account group report, one instance.
        /// </summary>
        private void accountGroupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAccountGroup rptAccountGroupobj = new rptAccountGroup();
            rptAccountGroup tempfrm = Application.OpenForms["rptAccountGroup"] as rptAccountGroup;
            if (tempfrm == null)
            {
                rptAccountGroupobj.WindowState = FormWindowState.Normal;
                rptAccountGroupobj.MdiParent = this;
                rptAccountGroupobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales invoice entry screen. When its menu item is enabled, EnableMenuItems also enables
        /// package sales.
        /// </summary>
        private void salesInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesInvoice frmSalesInvoiceobj = new frmSalesInvoice();
            frmSalesInvoice tempfrm = Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
            if (tempfrm == null)
            {
                frmSalesInvoiceobj.WindowState = FormWindowState.Normal;
                frmSalesInvoiceobj.MdiParent = this;
                frmSalesInvoiceobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales invoice register, reused when open.
        /// </summary>
        private void salesInvoiceRegister_Click(object sender, EventArgs e)
        {
            frmSalesInvoiceRegister frmSalesInvoiceRegisterobj = new frmSalesInvoiceRegister();
            frmSalesInvoiceRegister tempfrm = Application.OpenForms["frmSalesInvoiceRegister"] as frmSalesInvoiceRegister;
            if (tempfrm == null)
            {
                frmSalesInvoiceRegisterobj.WindowState = FormWindowState.Normal;
                frmSalesInvoiceRegisterobj.MdiParent = this;
                frmSalesInvoiceRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Outstanding report, found by the Name rptOutSatanding.
        /// </summary>
        private void outstandingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptOutSatanding rptOutSatandingobj = new rptOutSatanding();
            rptOutSatanding tempfrm = Application.OpenForms["rptOutSatanding"] as rptOutSatanding;
            if (tempfrm == null)
            {
                rptOutSatandingobj.WindowState = FormWindowState.Normal;
                rptOutSatandingobj.MdiParent = this;
                rptOutSatandingobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales return entry screen, one instance.
        /// </summary>
        private void salesReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesReturn frmSalesReturnobj = new frmSalesReturn();
            frmSalesReturn tempfrm = Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
            if (tempfrm == null)
            {
                frmSalesReturnobj.WindowState = FormWindowState.Normal;
                frmSalesReturnobj.MdiParent = this;
                frmSalesReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales return register.
        /// </summary>
        private void salesReturnRegister_Click(object sender, EventArgs e)
        {
            frmSalesReturnRegister frmSalesReturnRegisterobj = new frmSalesReturnRegister();
            frmSalesReturnRegister tempfrm = Application.OpenForms["frmSalesReturnRegister"] as frmSalesReturnRegister;
            if (tempfrm == null)
            {
                frmSalesReturnRegisterobj.WindowState = FormWindowState.Normal;
                frmSalesReturnRegisterobj.MdiParent = this;
                frmSalesReturnRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales return report.
        /// </summary>
        private void salesReturnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSalesReturn rptSalesReturnobj = new rptSalesReturn();
            rptSalesReturn tempfrm = Application.OpenForms["rptSalesReturn"] as rptSalesReturn;
            if (tempfrm == null)
            {
                rptSalesReturnobj.WindowState = FormWindowState.Normal;
                rptSalesReturnobj.MdiParent = this;
                rptSalesReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Price list report, separate from the frmPriceList entry screen.
        /// </summary>
        private void priceListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPriceList rptPriceListobj = new rptPriceList();
            rptPriceList tempfrm = Application.OpenForms["rptPriceList"] as rptPriceList;
            if (tempfrm == null)
            {
                rptPriceListobj.WindowState = FormWindowState.Normal;
                rptPriceListobj.MdiParent = this;
                rptPriceListobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Petty sales entry screen, one instance.
        /// </summary>
        private void pettySalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPettySales frmPettySalesobj = new frmPettySales();
            frmPettySales tempfrm = Application.OpenForms["frmPettySales"] as frmPettySales;
            if (tempfrm == null)
            {
                frmPettySalesobj.WindowState = FormWindowState.Normal;
                frmPettySalesobj.MdiParent = this;
                frmPettySalesobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Cash flow report, reused through its form Name.
        /// </summary>
        private void cashFlowToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            rptCashFlow rptCashFlowobj = new rptCashFlow();
            rptCashFlow tempfrm = Application.OpenForms["rptCashFlow"] as rptCashFlow;
            if (tempfrm == null)
            {
                rptCashFlowobj.WindowState = FormWindowState.Normal;
                rptCashFlowobj.MdiParent = this;
                rptCashFlowobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Petty sale register.
        /// </summary>
        private void pettySalesRegister_Click(object sender, EventArgs e)
        {
            frmPettySaleRegister frmPettySaleRegisterobj = new frmPettySaleRegister();
            frmPettySaleRegister tempfrm = Application.OpenForms["frmPettySaleRegister"] as frmPettySaleRegister;
            if (tempfrm == null)
            {
                frmPettySaleRegisterobj.WindowState = FormWindowState.Normal;
                frmPettySaleRegisterobj.MdiParent = this;
                frmPettySaleRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Package sale screen; its menu item follows the sales invoice item's enabled state.
        /// </summary>
        private void packageSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPackageSale frmPackageSaleobj = new frmPackageSale();
            frmPackageSale tempfrm = Application.OpenForms["frmPackageSale"] as frmPackageSale;
            if (tempfrm == null)
            {
                frmPackageSaleobj.WindowState = FormWindowState.Normal;
                frmPackageSaleobj.MdiParent = this;
                frmPackageSaleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Fund flow report, one instance.
        /// </summary>
        private void fundFlowToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            rptFundFlow rptFundFlowobj = new rptFundFlow();
            rptFundFlow tempfrm = Application.OpenForms["rptFundFlow"] as rptFundFlow;
            if (tempfrm == null)
            {
                rptFundFlowobj.WindowState = FormWindowState.Normal;
                rptFundFlowobj.MdiParent = this;
                rptFundFlowobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales report.
        /// </summary>
        private void salesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSales rptSalesobj = new rptSales();
            rptSales tempfrm = Application.OpenForms["rptSales"] as rptSales;
            if (tempfrm == null)
            {
                rptSalesobj.WindowState = FormWindowState.Normal;
                rptSalesobj.MdiParent = this;
                rptSalesobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Petty sale report, one instance.
        /// </summary>
        private void pettySalesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptPettySale rptPettySaleobj = new rptPettySale();
            rptPettySale tempfrm = Application.OpenForms["rptPettySale"] as rptPettySale;
            if (tempfrm == null)
            {
                rptPettySaleobj.WindowState = FormWindowState.Normal;
                rptPettySaleobj.MdiParent = this;
                rptPettySaleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        private void productVsSalesToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
        }


        public static bool FormClose = false;
        /// <summary>
        /// Market-wise sales report, found by the Name rptMarketwiseSales.
        /// </summary>
        private void marketVsSalesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptMarketwiseSales MarketwiseSales = new rptMarketwiseSales();
            rptMarketwiseSales OpenedForm = Application.OpenForms["rptMarketwiseSales"] as rptMarketwiseSales;
            if (OpenedForm == null)
            {
                MarketwiseSales.WindowState = FormWindowState.Normal;
                MarketwiseSales.MdiParent = this;
                MarketwiseSales.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Stock and sale report, reused when open.
        /// </summary>
        private void stockAndSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptStockAndSale StockAndSales = new rptStockAndSale();
            rptStockAndSale OpenedForm = Application.OpenForms["rptStockAndSale"] as rptStockAndSale;
            if (OpenedForm == null)
            {
                StockAndSales.WindowState = FormWindowState.Normal;
                StockAndSales.MdiParent = this;
                StockAndSales.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Salesman-wise sales order report, one instance.
        /// </summary>
        private void salesmanVsSalesOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSalesManwiseSalesOrder SalesManVsSalesOrder = new rptSalesManwiseSalesOrder();
            rptSalesManwiseSalesOrder OpenedForm = Application.OpenForms["rptSalesManwiseSalesOrder"] as rptSalesManwiseSalesOrder;
            if (OpenedForm == null)
            {
                SalesManVsSalesOrder.WindowState = FormWindowState.Normal;
                SalesManVsSalesOrder.MdiParent = this;
                SalesManVsSalesOrder.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Bills Payable view of the shared rptBillPayable, matched by window Text. An open one is
        /// re-pointed and refilled; a new one gets its mode before Show.
        /// </summary>
        private void partyBillsPayableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBillPayable billsPayable = new rptBillPayable();
            bool isNotOpen = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Bills Payable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    // As in the other title-matched handlers, the matched form must be an
                    // rptBillPayable for the calls below to work.
                    billsPayable = Application.OpenForms[i] as rptBillPayable;
                    billsPayable.CallFromMDI("Bills Payable");
                    billsPayable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    isNotOpen = false;
                    break;
                }
            }
            if (isNotOpen)
            {
                billsPayable.WindowState = FormWindowState.Normal;
                billsPayable.MdiParent = this;
                billsPayable.CallFromMDI("Bills Payable");
                billsPayable.Show();
            }
        }

        /// <summary>
        /// A second handler for the Bills Receivable title, with the same behavior as
        /// partyBillsReceivableToolStripMenuItem_Click.
        /// </summary>
        private void partyBillsReceivableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBillPayable billsReceiveable = new rptBillPayable();
            bool isNotOpen = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Bills Receivable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    billsReceiveable = Application.OpenForms[i] as rptBillPayable;
                    billsReceiveable.CallFromMDI("Bills Receivable");
                    billsReceiveable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    isNotOpen = false;
                    break;
                }
            }
            if (isNotOpen)
            {
                billsReceiveable.WindowState = FormWindowState.Normal;
                billsReceiveable.MdiParent = this;
                billsReceiveable.CallFromMDI("Bills Receivable");
                billsReceiveable.Show();
            }
        }

        /// <summary>
        /// A second handler for the Party Balance title, with the same matching and refill steps as
        /// partybalance_Click.
        /// </summary>
        private void partyBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBillPayable PartyBalance = new rptBillPayable();
            bool isNotOpen = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Party Balance")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    PartyBalance = Application.OpenForms[i] as rptBillPayable;
                    PartyBalance.CallFromMDI("Party Balance");
                    PartyBalance.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    isNotOpen = false;
                    break;
                }
            }
            if (isNotOpen)
            {
                PartyBalance.WindowState = FormWindowState.Normal;
                PartyBalance.MdiParent = this;
                PartyBalance.CallFromMDI("Party Balance");
                PartyBalance.Show();
            }
        }

        /// <summary>
        /// Salesman-wise sales report, one instance.
        /// </summary>
        private void salesmanVsSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSalesManwiseSales SalesManVsSales = new rptSalesManwiseSales();
            rptSalesManwiseSales OpenedForm = Application.OpenForms["rptSalesManwiseSales"] as rptSalesManwiseSales;
            if (OpenedForm == null)
            {
                SalesManVsSales.WindowState = FormWindowState.Normal;
                SalesManVsSales.MdiParent = this;
                SalesManVsSales.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Product versus salesman report, reused by form Name.
        /// </summary>
        private void productVsSalesmanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptProductVsSalesMan ProductVsSalesMan = new rptProductVsSalesMan();
            rptProductVsSalesMan OpenedForm = Application.OpenForms["rptProductVsSalesMan"] as rptProductVsSalesMan;
            if (OpenedForm == null)
            {
                ProductVsSalesMan.WindowState = FormWindowState.Normal;
                ProductVsSalesMan.MdiParent = this;
                ProductVsSalesMan.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Salary slip screen, found by the Name frmSalarySlip.
        /// </summary>
        private void paySlipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalarySlip frmSalaray = new frmSalarySlip();
            frmSalarySlip OpenedForm = Application.OpenForms["frmSalarySlip"] as frmSalarySlip;
            if (OpenedForm == null)
            {
                frmSalaray.WindowState = FormWindowState.Normal;
                frmSalaray.MdiParent = this;
                frmSalaray.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Invoice declaration screen, one instance.
        /// </summary>
        private void invoiceDeclarationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInvoiceDeclaration frminvoicedeclaration = new frmInvoiceDeclaration();
            frmInvoiceDeclaration OpenedForm = Application.OpenForms["frmInvoiceDeclaration"] as frmInvoiceDeclaration;
            if (OpenedForm == null)
            {
                frminvoicedeclaration.WindowState = FormWindowState.Normal;
                frminvoicedeclaration.MdiParent = this;
                frminvoicedeclaration.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// The date label forwards to the change-date screen only while it shows a date.
        /// DisableMenuItems blanks it, so clicks do nothing when no company session is loaded.
        /// </summary>
        private void dateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dateToolStripMenuItem.Text != "")
            {
                changeCurrentDateToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Alt+Shift+Q opens or raises the query login screen, but only while a company id is set;
        /// other keys are ignored. After the screen is handled, SendKeys queues an F10 keystroke to
        /// the focused window.
        /// </summary>
        private void MDIValtaTra_KeyDown(object sender, KeyEventArgs e)
        {
            if (PublicVariables._companyId != null && PublicVariables._companyId != "")
            {
                if ((e.Alt) && (e.Shift) && (e.KeyCode == Keys.Q))
                {
                    frmQueryLogin loginQuery = new frmQueryLogin();
                    frmQueryLogin OpenedForm = Application.OpenForms["frmQueryLogin"] as frmQueryLogin;
                    if (OpenedForm == null)
                    {
                        loginQuery.WindowState = FormWindowState.Normal;
                        loginQuery.MdiParent = this;
                        loginQuery.Show();
                    }
                    else
                    {
                        OpenedForm.MdiParent = this;
                        if (OpenedForm.WindowState == FormWindowState.Minimized)
                        {
                            OpenedForm.WindowState = FormWindowState.Normal;
                        }
                        if (OpenedForm.Enabled == true)
                        {
                            OpenedForm.Activate();
                            OpenedForm.BringToFront();
                        }
                    }
                    SendKeys.Send("{F10}");
                }
            }
        }

        /// <summary>
        /// Hover and mouse-enter turn the date label's text black, and leaving turns it white
        /// again, so the label is highlighted only while the pointer is over it.
        /// </summary>
        private void dateToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.Black;
        }

        /// <summary>
        /// Restores the label's white text when the pointer leaves.
        /// </summary>
        private void dateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.White;
        }

        private void dateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.Black;
        }

        /// <summary>
        /// Saves the quick-launch setting as on and shows the panel, but only when this window is
        /// the sole open form. With any other form open, Count exceeds 1 and nothing happens, not
        /// even the save.
        /// </summary>
        private void showQuickLaunchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            if (fc.Count == 1)
            {
                QuickLaunchSP quick = new QuickLaunchSP();
                // The flag is saved as true and then read back, so the show branch below depends
                // on the stored value coming back as the text True.
                quick.QuickLaunchEdit(true);
                DataTable dt1 = new DataTable();
                dt1 = quick.QuickLaunchViewAll();
                // Compared as text against True, whereas EnableMenuItems parses the same cell with
                // bool.Parse.
                if (dt1.Rows[0].ItemArray[0].ToString() == "True")
                {
                    MDIForm quickLaunch = Application.OpenForms["MDIForm"] as MDIForm;
                    if (quickLaunch == null)
                    {
                        if (frmQuickLaunch.IsDisposed)
                        {
                            frmQuickLaunch = new MDIForm();
                        }
                        frmQuickLaunch.MdiParent = this;
                        frmQuickLaunch.Show();
                    }
                    else
                    {
                        frmQuickLaunch.MdiParent = this;
                        quickLaunch.Activate();
                    }
                }
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// About screen, one instance, restored and raised when already open.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutUs frmAboutUs = new frmAboutUs();
            frmAboutUs OpenedForm = Application.OpenForms["frmAboutUs"] as frmAboutUs;
            if (OpenedForm == null)
            {
                frmAboutUs.WindowState = FormWindowState.Normal;
                frmAboutUs.MdiParent = this;
                frmAboutUs.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled == true)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }

            }
        }

        private void contentsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The help file is opened with hh.exe and must sit beside the executable under this
            // exact name. Without hh.exe the error is shown, as Add Printer does.
            try
            {
                System.Diagnostics.Process.Start("hh.exe", Application.StartupPath + "\\AccountSuit-HTML Help.chm");
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
