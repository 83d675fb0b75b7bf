/*
 * Collects sender, recipient, subject, body, an optional attachment path and a password in text
 * boxes, checks the two addresses, then builds a MailMessage and sends it with SmtpClient, logging
 * in as the sender. btnSend_Click wraps SendMail, so any exception from building or sending the
 * mail is shown as an SM1 message and the wait cursor is always reset. After a successful send,
 * only the mail fields are cleared, so the sender and password stay filled in for the next
 * message.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sends a mail, with an optional attachment, from the sender's account through the mail
    /// server of the sender's domain (smtp.&lt;domain&gt;, port 587, SSL).
    /// </summary>
    internal partial class frmSendMail : Form
    {
        public frmSendMail()
        {
            InitializeComponent();
        }

        #region Private methods
        private void ClearFunction()
        {
            txtTo.Clear();
            txtSubject.Clear();
            txtAttachment.Clear();
            txtMessage.Clear();
            txtFrom.Focus();
        }

        private void SendMail()
        {
            // The only test is a non-blank text that contains '@'. Passing it ensures IndexOf('@')
            // finds a character when the server host is derived below.
            if (txtFrom.Text.Trim() == "" || !txtFrom.Text.Contains("@"))
            {
                DravitroMessage.Show("Enter a valid from address", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtFrom.Focus();
                return;
            }
            if (txtTo.Text.Trim() == "" || !txtTo.Text.Contains("@"))
            {
                DravitroMessage.Show("Enter a valid to address", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtTo.Focus();
                return;
            }
            // Addresses are trimmed, but the subject and body are passed exactly as typed.
            // MailMessage parses the address strings, so a malformed address throws here and
            // reaches the SM1 handler.
            MailMessage mailMessage = new MailMessage(txtFrom.Text.Trim(), txtTo.Text.Trim(), txtSubject.Text, txtMessage.Text);
            if (txtAttachment.Text.Trim() != "")
            {
                mailMessage.Attachments.Add(new Attachment(txtAttachment.Text.Trim()));
            }
            SmtpClient smtpClient = new SmtpClient("smtp." + txtFrom.Text.Trim().Substring(txtFrom.Text.Trim().IndexOf('@') + 1), 587);
            smtpClient.EnableSsl = true;
            // The user name is the full trimmed sender address. The password is used untrimmed.
            smtpClient.Credentials = new NetworkCredential(txtFrom.Text.Trim(), txtPassword.Text);
            smtpClient.Send(mailMessage);
            // Releases the message and its attachment once Send has returned.
            mailMessage.Dispose();
            DravitroMessage.Show("Mail sent successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            // Clears the recipient, subject, attachment and body, but leaves the sender and
            // password for the next mail.
            ClearFunction();
        }
        #endregion

        #region Events
        private void frmSendMail_Load(object sender, EventArgs e)
        {
            txtFrom.Focus();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtAttachment.Text = openFileDialog.FileName;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // SendMail reports invalid addresses itself and returns. Exceptions it throws land
                // in the catch below.
                SendMail();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSendMail_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
