/*
 * Fills the two date pickers either from the session's current year or, for a new year, from the
 * end of the latest year on record, and saves them back through FinancialYearSP after checking
 * their order and overlap with other years. Load, Clear and a mode change from the MDI all go
 * through ClearFunction, and Save goes through SaveOrEdit. The two mode flags decide both steps,
 * and the session values in PublicVariables are read for editing and rewritten after a save.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Creates a financial year (New) or changes the dates of the current one (Edit). Opened from
    /// the MDI with CallThisFormFromMDI, or with CallThisFormFromCompanyCreation when a company has
    /// no year yet; then the saved year becomes the session's year and the menus are enabled.
    /// </summary>
    internal partial class frmSaveFinancialYear : Form
    {
        #region Variables
        /// <summary>
        /// Chooses between editing the session's year and adding a new one; ClearFunction resets it
        /// to false when there is no session year to edit.
        /// </summary>
        private bool isEditMode = false;
        /// <summary>
        /// Set only by CallThisFormFromCompanyCreation; it decides whether a newly added year
        /// becomes the session's year.
        /// </summary>
        private bool isFromCompanyCreation = false;
        private readonly FinancialYearSP spFinancialYear = new FinancialYearSP();
        #endregion

        public frmSaveFinancialYear()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// isEdit true loads the current year for editing; false prepares a new year. An open
        /// form is refilled in the new mode.
        /// </summary>
        public void CallThisFormFromMDI(bool isEdit)
        {
            isEditMode = isEdit;
            // Before the handle exists, the Load handler runs ClearFunction itself, so the refill
            // is needed only for a form already shown.
            if (this.IsHandleCreated)
            {
                ClearFunction();
            }
        }

        /// <summary>
        /// Opens the form for the first year of a company. Closing it without saving leaves the
        /// menus disabled.
        /// </summary>
        public void CallThisFormFromCompanyCreation()
        {
            isFromCompanyCreation = true;
            isEditMode = false;
            this.Show();
        }
        #endregion

        #region Private methods
        private void ClearFunction()
        {
            try
            {
                if (isEditMode && PublicVariables._yearId != null && PublicVariables._yearId != "")
                {
                    FinancialYearInfo infoYear = spFinancialYear.FinancialYearView(PublicVariables._yearId);
                    dtpFromDate.Value = infoYear.FromDate;
                    dtpToDate.Value = infoYear.ToDate;
                    btnSave.Text = "Update";
                    this.Text = "Financial Year - Edit";
                }
                else
                {
                    isEditMode = false;
                    // Used only when no year is on record; otherwise the loop below replaces it.
                    DateTime fromDate = new DateTime(PublicVariables._currentDate == DateTime.MinValue ? DateTime.Today.Year : PublicVariables._currentDate.Year, 4, 1);
                    DataTable dtbl = spFinancialYear.FinancialYearViewAll();
                    // A new year starts the day after the latest year on record.
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        DateTime toDate = DateTime.Parse(dr["toDate"].ToString());
                        // The first row always sets the start, whatever the default, and later
                        // rows move it only forward, so the result is the day after the greatest
                        // toDate in the table.
                        if (dtbl.Rows.IndexOf(dr) == 0 || toDate.AddDays(1) > fromDate)
                        {
                            fromDate = toDate.AddDays(1);
                        }
                    }
                    dtpFromDate.Value = fromDate;
                    // Spans one year less a day, for example 1 Apr to 31 Mar of the next year.
                    dtpToDate.Value = fromDate.AddYears(1).AddDays(-1);
                    btnSave.Text = "Save";
                    this.Text = "Financial Year - New";
                }
                dtpFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("FY1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void SaveOrEdit()
        {
            DateTime fromDate = dtpFromDate.Value.Date;
            DateTime toDate = dtpToDate.Value.Date;
            // Equal dates are rejected too, so a year covers at least two days.
            if (fromDate >= toDate)
            {
                DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
                return;
            }
            DataTable dtbl = spFinancialYear.FinancialYearGetBetweenDate(fromDate, toDate);
            foreach (DataRow dr in dtbl.Rows)
            {
                // Any year returned for these dates blocks the save, except in edit mode the year
                // being edited, which may overlap its own old range.
                if (!isEditMode || dr["yearId"].ToString() != PublicVariables._yearId)
                {
                    DravitroMessage.Show("Financial year already exists between these dates", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpFromDate.Focus();
                    return;
                }
            }
            FinancialYearInfo infoYear = new FinancialYearInfo();
            infoYear.FromDate = fromDate;
            infoYear.ToDate = toDate;
            infoYear.Closed = false;
            infoYear.Extra1 = "";
            infoYear.Extra2 = "";
            if (isEditMode)
            {
                infoYear.YearId = PublicVariables._yearId;
                // Keeps the session's closed flag instead of the false set above, so editing dates
                // never reopens or closes a year.
                infoYear.Closed = PublicVariables._closed;
                spFinancialYear.FinancialYearEdit(infoYear);
                PublicVariables._fromDate = fromDate;
                PublicVariables._toDate = toDate;
                DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            else
            {
                string yearId = spFinancialYear.FinancialYearAdd(infoYear);
                // An empty id returns with no message and leaves the form open.
                if (yearId == "")
                {
                    return;
                }
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Outside company creation the new year does not replace the session's year; the
                // form resets to propose the next year and stays open, and the session date and
                // menus are not touched.
                if (!isFromCompanyCreation)
                {
                    ClearFunction();
                    return;
                }
                PublicVariables._yearId = yearId;
                PublicVariables._fromDate = fromDate;
                PublicVariables._toDate = toDate;
                PublicVariables._closed = false;
            }
            // The session date is kept inside the (new or changed) year.
            if (PublicVariables._currentDate < PublicVariables._fromDate || PublicVariables._currentDate > PublicVariables._toDate)
            {
                // Moves the session date to the first day of the year and stores it for the
                // branch, so later work falls inside the year.
                PublicVariables._currentDate = PublicVariables._fromDate;
                new BranchSP().BranchEditCurrentDate(PublicVariables._currentDate.ToString());
            }
            // Reached after an edit or a first year from company creation, which is what turns the
            // menus on.
            MDIValtaTra.MDIObj.EnableMenuItems(PublicVariables._branchId);
            this.Close();
        }
        #endregion

        #region Events
        private void frmSaveFinancialYear_Load(object sender, EventArgs e)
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
                // A failure while saving leaves the form open with its dates unchanged.
                DravitroMessage.Show("FY2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void frmSaveFinancialYear_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys arrive here even while a picker or
            // button has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter moves from the start date to the end date and then to Save, without
                // saving.
                if (dtpFromDate.Focused) dtpToDate.Focus();
                else if (dtpToDate.Focused) btnSave.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave_Click(sender, e);
            }
        }
        #endregion
    }
}
