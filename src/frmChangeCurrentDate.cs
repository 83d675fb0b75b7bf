/*
 * The load handler bounds the picker by the session's financial-year dates and seeds it with the
 * working date. Saving re-checks the range, then updates the shared session value, the stored
 * branch record and the main window, in that order, before closing. Errors in either handler are
 * caught and shown with a CCD-prefixed code, so none reaches the caller. Escape closes the form,
 * and Enter on the picker moves focus to Save.
 */
using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sets the working date of the session branch. The date must lie inside the open financial
    /// year; it is kept in PublicVariables._currentDate and in the branch record, and the date item
    /// of the main window is refreshed.
    /// </summary>
    internal partial class frmChangeCurrentDate : Form
    {
        public frmChangeCurrentDate()
        {
            InitializeComponent();
        }

        #region Events
        private void frmChangeCurrentDate_Load(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are set before Value, so the seeded value is checked against the
                // year's range. If the working date lies outside it, the picker throws and the
                // error is shown as CCD1.
                dtpCurrentDate.MinDate = PublicVariables._fromDate;
                dtpCurrentDate.MaxDate = PublicVariables._toDate;
                dtpCurrentDate.Value = PublicVariables._currentDate;
                dtpCurrentDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CCD1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Taking only the date part keeps a time of day from failing the upper bound: a
                // value late on the last day would otherwise compare greater than a midnight end
                // date.
                DateTime date = dtpCurrentDate.Value.Date;
                if (date < PublicVariables._fromDate || date > PublicVariables._toDate)
                {
                    DravitroMessage.Show("Date should be within the financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpCurrentDate.Focus();
                    return;
                }
                // If the store call below throws, this session value has already changed while the
                // form stays open and reports CCD2.
                PublicVariables._currentDate = date;
                BranchSP branchSp = new BranchSP();
                // The date is passed as text in the current culture's DateTime format.
                branchSp.BranchEditCurrentDate(date.ToString());
                MDIValtaTra.MDIObj.ChangeCurrentDate();
                this.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CCD2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmChangeCurrentDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && dtpCurrentDate.Focused)
            {
                // Enter on the picker only moves focus to Save; nothing is saved here.
                btnSave.Focus();
            }
        }
        #endregion
    }
}
