/*
 * Checks the typed password against the account stored under user id "1". On success it opens
 * frmStoredProcedureInserter in this form's MDI parent and closes itself. A wrong password clears
 * the box and leaves the form open. KeyPreview routes keys to the form's KeyDown first, where
 * Enter in the password box reuses the login handler.
 */
using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Hidden login (Alt+Shift+Q in the main window) that opens the stored procedure screen once
    /// the administrator's password is given. F10 puts the cursor in the password box.
    /// </summary>
    internal partial class frmQueryLogin : Form
    {
        public frmQueryLogin()
        {
            InitializeComponent();
        }

        #region Events
        private void frmQueryLogin_Load(object sender, EventArgs e)
        {
            txtPassword.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                UserSP userSp = new UserSP();
                // The user name always comes from the record with id "1", so no other account's
                // password is accepted here.
                UserInfo userInfo = userSp.UserView("1");
                // Any result other than the string "1" counts as a failed login.
                if (userSp.UserCheckLogin(userInfo.UserName, txtPassword.Text) != "1")
                {
                    DravitroMessage.Show("Invalid password", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtPassword.Clear();
                    txtPassword.Focus();
                    return;
                }
                frmStoredProcedureInserter frm = new frmStoredProcedureInserter();
                // The parent is set before Show so the new screen opens inside the same MDI
                // container.
                frm.MdiParent = this.MdiParent;
                frm.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                // Lookup or opening errors show with the "QL1:" prefix, and the form stays open.
                DravitroMessage.Show("QL1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmQueryLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F10)
            {
                // Marking the key handled keeps F10 from being processed any further.
                e.Handled = true;
                txtPassword.Focus();
            }
            else if (e.KeyCode == Keys.Enter && txtPassword.Focused)
            {
                // Enter logs in only while the password box has focus; elsewhere it does nothing
                // here.
                btnLogin_Click(sender, e);
            }
        }
        #endregion
    }
}
