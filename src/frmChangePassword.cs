/*
 * Load clears the three boxes. Save, or Enter in the confirm box, runs ChangePassword, which
 * fetches the current user's record and checks the typed old password against it. It then requires
 * a non-empty new password that matches the confirmation before writing the record back through
 * UserEdit and closing. Each failed check shows a message and returns without saving, and any
 * exception is shown with a CP1 code.
 */
using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Changes the password of the logged-in user after checking the old one.
    /// </summary>
    internal partial class frmChangePassword : Form
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        #region Private methods
        /// <summary>
        /// Used on load and after a wrong old password, so the user retypes all three entries
        /// starting from the first box.
        /// </summary>
        private void ClearFunction()
        {
            txtOldPassword.Clear();
            txtNewPassword.Clear();
            txtConfirmPassword.Clear();
            txtOldPassword.Focus();
        }

        private void ChangePassword()
        {
            UserSP userSp = new UserSP();
            // The same record object is changed and passed to UserEdit, so its other fields go
            // back exactly as read.
            UserInfo userInfo = userSp.UserView(PublicVariables._currentUserId);
            // This is an exact, case-sensitive string comparison.
            if (userInfo.Password != txtOldPassword.Text)
            {
                DravitroMessage.Show("Old password is incorrect", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                ClearFunction();
                return;
            }
            // Only an empty entry is refused; a password made of spaces passes.
            if (txtNewPassword.Text == "")
            {
                DravitroMessage.Show("Enter new password", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                DravitroMessage.Show("Passwords do not match", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Only the confirmation is cleared; the new password is kept for a second try.
                txtConfirmPassword.Clear();
                txtConfirmPassword.Focus();
                return;
            }
            userInfo.Password = txtNewPassword.Text;
            userSp.UserEdit(userInfo);
            DravitroMessage.Show("Password changed successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            this.Close();
        }
        #endregion

        #region Events
        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                ChangePassword();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmChangePassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter steps through the boxes in order, and in the confirm box it saves.
                if (txtOldPassword.Focused) txtNewPassword.Focus();
                else if (txtNewPassword.Focused) txtConfirmPassword.Focus();
                else if (txtConfirmPassword.Focused) btnSave_Click(sender, e);
            }
        }
        #endregion
    }
}
