/*
 * Takes a script typed into the multiline box and runs it as one command through a nested runner
 * that inherits the sqlcon connection from DBConnection. The Execute handler rejects blank or
 * whitespace-only text, runs the script, then shows either a success message or the exception
 * message. Escape or the Close button shuts the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Runs a script (for example a CREATE PROCEDURE) on the company database. Reached through
    /// the hidden query login.
    /// </summary>
    internal partial class frmStoredProcedureInserter : Form
    {
        /// <summary>
        /// Sends the script as one text command over the company connection.
        /// </summary>
        private class ScriptRunner : DBConnection
        {
            public void Execute(string script)
            {
                try
                {
                    // Opens only when closed, so an already open inherited connection is reused;
                    // the finally block closes it whether or not the command throws.
                    if (sqlcon.State == ConnectionState.Closed)
                    {
                        sqlcon.Open();
                    }
                    SqlCommand sqlcmd = new SqlCommand(script, sqlcon);
                    sqlcmd.CommandType = CommandType.Text;
                    // The affected-row count is discarded, and a server error propagates to the
                    // caller's catch.
                    sqlcmd.ExecuteNonQuery();
                }
                finally
                {
                    sqlcon.Close();
                }
            }
        }

        public frmStoredProcedureInserter()
        {
            InitializeComponent();
        }

        #region Events
        private void frmStoredProcedureInserter_Load(object sender, EventArgs e)
        {
            txtScript.Focus();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming is used only for the blank check; the untrimmed text is what gets sent.
                if (txtScript.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter the script", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtScript.Focus();
                    return;
                }
                new ScriptRunner().Execute(txtScript.Text);
                DravitroMessage.Show("Executed successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                // Failures from opening the connection also land here.
                DravitroMessage.Show("SPI1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmStoredProcedureInserter_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees Escape even while the script box has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
