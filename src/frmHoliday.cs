/*
 * Keeps a list of holidays, one date and one line of text each. SaveFunction checks the date
 * against PublicVariables._fromDate and _toDate and checks that the text is not blank, then calls
 * HolidayAdd with only those two values; strHolidayId plays no part in saving. A double-click on a
 * grid row loads that row into the inputs and enables Delete, and DeleteFunction passes the loaded
 * id to HolidayDelete. After a successful save or delete, the form resets the inputs through
 * ClearFunction and reloads the grid from HolidayViewAll.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Holiday Settings: the holidays of the financial year (date and occasion) in this branch.
    /// </summary>
    partial class frmHoliday : Form
    {
        /// <summary>
        /// The one data-access object shared by FillRegister, SaveFunction and DeleteFunction.
        /// </summary>
        HolidaySP SPHoliday = new HolidaySP();
        /// <summary>
        /// Only dgvRegister_CellDoubleClick sets this and only ClearFunction resets it;
        /// DeleteFunction does nothing while it is empty.
        /// </summary>
        string strHolidayId = "";       // holiday chosen in the list, "" for a new one

        public frmHoliday()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid's columns bind by DataPropertyName (holidayId, date, narration) because
        /// AutoGenerateColumns is off, so the table from HolidayViewAll must carry those column
        /// names. A failure is shown with the code HS01 and is not rethrown.
        /// </summary>
        public void FillRegister()
        {
            try
            {
                dgvRegister.DataSource = SPHoliday.HolidayViewAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("HS01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Returns the form to new-entry state; Delete stays disabled until a row is double-clicked
        /// again.
        /// </summary>
        public void ClearFunction()
        {
            strHolidayId = "";
            dtpDate.Value = PublicVariables._currentDate;
            txtNarration.Text = "";
            btnDelete.Enabled = false;
            dtpDate.Focus();
        }

        public void SaveFunction()
        {
            try
            {
                // Only the day parts are compared, so a picked value on the same day as _toDate
                // passes whatever its time of day.
                if (dtpDate.Value.Date < PublicVariables._fromDate.Date || dtpDate.Value.Date > PublicVariables._toDate.Date)
                {
                    DravitroMessage.Show("Date should be within the financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpDate.Focus();
                    return;
                }
                // Trim makes text of spaces alone count as empty.
                if (txtNarration.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter holiday", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtNarration.Focus();
                    return;
                }
                // Answering No returns with the inputs untouched, so the user can still edit them.
                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                    return;
                // The time part is dropped and the text is stored trimmed.
                SPHoliday.HolidayAdd(dtpDate.Value.Date, txtNarration.Text.Trim());
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // FillRegister catches its own errors, so a failed reload shows HS01 and the form
                // is still left cleared.
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("HS02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // An empty id means no row is loaded, so the method returns before asking the user
                // anything.
                if (strHolidayId == "")
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    SPHoliday.HolidayDelete(strHolidayId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("HS03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmHoliday_Load(object sender, EventArgs e)
        {
            ClearFunction();
            FillRegister();
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a child control
        /// has focus. Ctrl+D also requires btnDelete.Enabled, so the shortcut works only when the
        /// button would.
        /// </summary>
        private void frmHoliday_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, which holds no holiday.
            if (e.RowIndex >= 0)
            {
                strHolidayId = dgvRegister.Rows[e.RowIndex].Cells["dgvcHolidayId"].Value.ToString();
                // The date passes through ToString and DateTime.Parse, so the cell's text must be
                // parseable in the current culture.
                dtpDate.Value = DateTime.Parse(dgvRegister.Rows[e.RowIndex].Cells["dgvcDate"].Value.ToString());
                txtNarration.Text = dgvRegister.Rows[e.RowIndex].Cells["dgvcNarration"].Value.ToString();
                btnDelete.Enabled = true;
            }
        }
    }
}
