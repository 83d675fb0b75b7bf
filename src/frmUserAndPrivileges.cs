/*
 * Manages login users and their menu privileges for the session branch. ClearFunction runs on load
 * and after every save or delete: it reloads the user grid and rebuilds the privilege grid from
 * the main window's menu. Clicking a user calls FillControlsForEdit, which ticks that user's rows.
 * strUserIdForEdit is the state these steps share; it picks between add and edit, the Save or
 * Update caption, and whether deletion is allowed. SaveOrEdit writes the user, calls
 * PrivilegeDelete for the user and branch, then adds a privilege row and a details row for each
 * ticked grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Creates login users and grants them menu items of the main window for the session
    /// branch. A granted item is a privilege row named as EnableMenuItems matches it (the item's
    /// text, "Register" added under Registers, "Z" added under Reports, the sub-items of Financial
    /// Year by their own text), with its add, edit and delete rights in the privilege details; a
    /// Reports or Financial Statements item also gets the rows its report forms list their branches
    /// by. User 1 is the administrator, who sees every menu and cannot be deleted.
    /// </summary>
    internal partial class frmUserAndPrivileges : Form
    {
        #region Variables
        /// <summary>
        /// Empty while a new user is being entered. FillControlsForEdit sets it to the clicked
        /// user's id and ClearFunction resets it; SaveOrEdit and DeleteUser read it to choose
        /// between add and edit, or to refuse deletion.
        /// </summary>
        private string strUserIdForEdit = "";
        private readonly UserSP userSp = new UserSP();
        private readonly PrivilegeSP privilegeSp = new PrivilegeSP();
        /// <summary>
        /// The further rows saved with a Reports or Financial Statements item: a report form lists the
        /// branches where the user holds "<its title>Z", a name these items are not saved by.
        /// </summary>
        private static readonly Dictionary<string, string[]> reportFormNames = new Dictionary<string, string[]>
        {
            { "Account SummeryZ", new string[] { "Account GroupZ", "Account LedgerZ", "Budget VarianceZ", "Bills PayableZ", "Bills ReceivableZ", "Party BalanceZ", "PDC PayableZ", "PDC ReceivableZ", "Interest Payable/PaidZ", "Interest Receivable/ReceivedZ", "Contra VoucherZ", "ReceiptZ", "JournalZ", "Additional CostZ" } },
            { "Stock ReportsZ", new string[] { "Stock ReportZ", "Short ExpiryZ" } },
            { "PurchaseZ", new string[] { "Purchase InvoiceZ" } },
            { "Sales ReportsZ", new string[] { "Sales InvoiceZ", "Petty SaleZ", "Market Vs SalesZ", "Stock and SalesZ" } },
            { "Salesman ReportsZ", new string[] { "Salesman Vs Sales OrderZ", "Salesman Vs SalesZ", "Product Vs SalesmanZ" } },
            { "Tax ReportsZ", new string[] { "Tax ReportZ" } },
            { "PayrollZ", new string[] { "Advance PaymentZ", "Bonus/DeductionZ", "AttendanceZ", "Monthly SalaryZ" } },
            { "Profit and Loss", new string[] { "Profit and Loss AnalysisZ" } },
            { "Balance Sheet", new string[] { "Balance SheetZ" } },
            { "Trial Balance", new string[] { "Trial BalanceZ" } },
            { "Fund Flow", new string[] { "Fund FlowZ" } }
        };
        #endregion

        public frmUserAndPrivileges()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Opens the form from the company settings screen.
        /// </summary>
        public void CallFromSettings()
        {
            this.Show();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Adds one unticked row per menu item of the main window's menu strip. Cells are passed in
        /// column order: select, formName, addBit, editBit, deleteBit. For example, an item "Stock
        /// Reports" under Reports becomes "Stock ReportsZ", which is a key of reportFormNames.
        /// </summary>
        private void FillMenuGrid()
        {
            // Both ClearFunction and FillControlsForEdit call this, so without the clear each call
            // would append a second copy of every row.
            dgvPrivilege.Rows.Clear();
            foreach (ToolStripItem mainItem in MDIValtaTra.MDIObj.MainMenuStrip.Items)
            {
                ToolStripMenuItem mainToolStripMenuItem = mainItem as ToolStripMenuItem;
                // The cast yields null for separators and other non-menu items, which are skipped
                // along with the whole Utilities and Company menus.
                if (mainToolStripMenuItem == null || mainToolStripMenuItem.Text == "Utilities" || mainToolStripMenuItem.Text == "Company")
                {
                    continue;
                }
                foreach (ToolStripItem item in mainToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem toolStripMenuItem = item as ToolStripMenuItem;
                    if (toolStripMenuItem == null || toolStripMenuItem.Text == "")
                    {
                        continue;
                    }
                    // Financial Year itself gets no row; each of its sub-items gets one under its
                    // own text, with no suffix, whatever top menu it sits in.
                    if (toolStripMenuItem.Text == "Financial Year")
                    {
                        foreach (ToolStripItem subItem in toolStripMenuItem.DropDownItems)
                        {
                            dgvPrivilege.Rows.Add(false, subItem.Text, false, false, false);
                        }
                    }
                    else if (mainToolStripMenuItem.Text == "Registers")
                    {
                        dgvPrivilege.Rows.Add(false, toolStripMenuItem.Text + "Register", false, false, false);
                    }
                    else if (mainToolStripMenuItem.Text == "Reports")
                    {
                        dgvPrivilege.Rows.Add(false, toolStripMenuItem.Text + "Z", false, false, false);
                    }
                    else
                    {
                        dgvPrivilege.Rows.Add(false, toolStripMenuItem.Text, false, false, false);
                    }
                }
            }
        }

        private void ClearFunction()
        {
            try
            {
                strUserIdForEdit = "";
                txtUserName.Clear();
                txtPassword.Clear();
                dgvUser.AutoGenerateColumns = false;
                // Column generation is turned off before binding, so only the designer's userId
                // and userName columns show, matched by DataPropertyName.
                dgvUser.DataSource = userSp.UserViewAll();
                FillMenuGrid();
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                txtUserName.Focus();
            }
            catch (Exception ex)
            {
                // Any failure while resetting is reported in a message prefixed UP1 instead of
                // being thrown to the caller.
                DravitroMessage.Show("UP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The grid is rebuilt unticked first, so ticks from a previously clicked user do not carry
        /// over. Each stored privilege of the session branch is matched to grid rows by form name.
        /// Stored rows without a grid row, such as the extra report names like "Account GroupZ",
        /// change nothing on screen.
        /// </summary>
        private void FillControlsForEdit(string userId)
        {
            UserInfo userInfo = userSp.UserView(userId);
            strUserIdForEdit = userInfo.UserId;
            txtUserName.Text = userInfo.UserName;
            txtPassword.Text = userInfo.Password;
            FillMenuGrid();
            DataTable dtbl = privilegeSp.PrivilegeViewAllByUserID(userId, PublicVariables._branchId);
            PrivilegeDetailsSP privilegeDetailsSp = new PrivilegeDetailsSP();
            foreach (DataRow dr in dtbl.Rows)
            {
                foreach (DataGridViewRow row in dgvPrivilege.Rows)
                {
                    // The comparison is exact text equality, so a stored name differing in case or
                    // spacing from the menu text leaves the row unticked.
                    if (row.Cells["formName"].Value.ToString() == dr["formName"].ToString())
                    {
                        PrivilegeDetailsInfo privilegeDetailsInfo = privilegeDetailsSp.PrivilegeDetailsViewByprivilegeId(dr["privilegeId"].ToString());
                        row.Cells["select"].Value = true;
                        row.Cells["addBit"].Value = privilegeDetailsInfo.AddBit;
                        row.Cells["editBit"].Value = privilegeDetailsInfo.EditBit;
                        row.Cells["deleteBit"].Value = privilegeDetailsInfo.DeleteBit;
                    }
                }
            }
            btnSave.Text = "Update";
            // User 1 stays editable but not deletable; DeleteUser repeats this check for the
            // Ctrl+D path.
            btnDelete.Enabled = userId != "1";
            txtUserName.Focus();
        }

        private void SaveOrEdit()
        {
            // Commits a checkbox cell still in edit mode, so a tick the user just clicked is
            // counted in the loop below.
            dgvPrivilege.EndEdit();
            // The name is checked and stored trimmed, while the password is taken as typed,
            // including spaces.
            if (txtUserName.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter user name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtUserName.Focus();
                return;
            }
            if (txtPassword.Text == "")
            {
                DravitroMessage.Show("Enter password", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtPassword.Focus();
                return;
            }
            if (userSp.UserCheckExistanceOfName(txtUserName.Text.Trim(), strUserIdForEdit))
            {
                DravitroMessage.Show("User name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtUserName.Focus();
                return;
            }
            UserInfo userInfo = new UserInfo();
            userInfo.UserName = txtUserName.Text.Trim();
            userInfo.Password = txtPassword.Text;
            userInfo.Extra1 = "";
            userInfo.Extra2 = "";
            string userId = strUserIdForEdit;
            if (userId == "")
            {
                // An empty id from UserAdd ends the save before any privilege is written, and the
                // form keeps its entries.
                userId = userSp.UserAdd(userInfo);
                if (userId == "")
                {
                    return;
                }
            }
            else
            {
                userInfo.UserId = userId;
                userSp.UserEdit(userInfo);
            }
            // The privileges of the branch are written afresh.
            privilegeSp.PrivilegeDelete(userId, PublicVariables._branchId);
            PrivilegeDetailsSP privilegeDetailsSp = new PrivilegeDetailsSP();
            foreach (DataGridViewRow row in dgvPrivilege.Rows)
            {
                if (Convert.ToBoolean(row.Cells["select"].Value))
                {
                    // Example: a ticked "PayrollZ" row writes five privilege rows, PayrollZ plus
                    // its four report names, each with that row's add, edit and delete bits. A
                    // name that is not a key writes just one row.
                    List<string> formNames = new List<string> { row.Cells["formName"].Value.ToString() };
                    if (reportFormNames.ContainsKey(formNames[0])) formNames.AddRange(reportFormNames[formNames[0]]);
                    foreach (string strFormName in formNames)
                    {
                        PrivilegeInfo privilegeInfo = new PrivilegeInfo();
                        privilegeInfo.BranchId = PublicVariables._branchId;
                        privilegeInfo.UserId = userId;
                        privilegeInfo.FormName = strFormName;
                        privilegeInfo.Extra1 = "";
                        privilegeInfo.Extra2 = "";
                        PrivilegeDetailsInfo privilegeDetailsInfo = new PrivilegeDetailsInfo();
                        // The id returned by PrivilegeAdd links the details row, so each privilege
                        // must be added before its details.
                        privilegeDetailsInfo.PrivilegeId = privilegeSp.PrivilegeAdd(privilegeInfo);
                        // A cell that was never ticked holds null, and Convert.ToBoolean turns
                        // null into false.
                        privilegeDetailsInfo.AddBit = Convert.ToBoolean(row.Cells["addBit"].Value);
                        privilegeDetailsInfo.EditBit = Convert.ToBoolean(row.Cells["editBit"].Value);
                        privilegeDetailsInfo.DeleteBit = Convert.ToBoolean(row.Cells["deleteBit"].Value);
                        privilegeDetailsInfo.Extra1 = "";
                        privilegeDetailsInfo.Extra2 = "";
                        privilegeDetailsSp.PrivilegeDetailsAdd(privilegeDetailsInfo);
                    }
                }
            }
            // The message is chosen here because ClearFunction, run next, empties
            // strUserIdForEdit.
            DravitroMessage.Show(strUserIdForEdit == "" ? "Saved successfully" : "Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            ClearFunction();
        }

        private void DeleteUser()
        {
            // Returns with no message when no user has been picked or when the picked user is user
            // 1.
            if (strUserIdForEdit == "" || strUserIdForEdit == "1")
            {
                return;
            }
            // Confirmation is asked only when this setting is on; otherwise the user is deleted at
            // once.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    return;
                }
            }
            // The user's privileges for the session branch are removed before the user row itself.
            privilegeSp.PrivilegeDelete(strUserIdForEdit, PublicVariables._branchId);
            userSp.UserDelete(strUserIdForEdit);
            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            ClearFunction();
        }
        #endregion

        #region Events
        private void frmUserAndPrivileges_Load(object sender, EventArgs e)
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
                DravitroMessage.Show("UP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteUser();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("UP3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void dgvUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header gives row index -1 and is ignored.
                if (e.RowIndex >= 0)
                {
                    FillControlsForEdit(dgvUser.Rows[e.RowIndex].Cells["userId"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("UP4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a grid or text box
        /// has focus.
        /// </summary>
        private void frmUserAndPrivileges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Going through the click handler means errors show with the UP2 prefix, as they
                // do for a button click.
                btnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
        }
        #endregion
    }
}
