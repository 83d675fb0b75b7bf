/*
 * Lists the reminders for the date in the picker and reloads the grid whenever that date changes.
 * On load the picker is set to the working date, and every later change goes through the same
 * FillGrid call.
 */
using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Shows the personal reminders that fall on a date (the working date when opened).
    /// </summary>
    internal partial class frmRemindersView : Form
    {
        public frmRemindersView()
        {
            InitializeComponent();
        }

        #region Private methods
        private void FillGrid()
        {
            ReminderSP reminderSp = new ReminderSP();
            // Only the designer's two columns show; each binds to its DataPropertyName.
            dgvReminders.AutoGenerateColumns = false;
            // Passing .Date drops the time part of the picker's value.
            dgvReminders.DataSource = reminderSp.ReminderViewAllByCondition("", true, dtpDate.Value.Date);
        }
        #endregion

        #region Events
        private void frmRemindersView_Load(object sender, EventArgs e)
        {
            try
            {
                // A working date of DateTime.MinValue counts as unset, so today is used instead.
                dtpDate.Value = PublicVariables._currentDate == DateTime.MinValue ? DateTime.Today : PublicVariables._currentDate;
                FillGrid();
            }
            catch (Exception ex)
            {
                // The RV1 and RV2 prefixes tell which handler failed.
                DravitroMessage.Show("RV1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmRemindersView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even when the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
