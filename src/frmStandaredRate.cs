/*
 * Lets the user pick a product group (or All) and a date range, loads that group's products into
 * an editable rate grid, and writes per-product StandardRateInfo records through one shared
 * StandardRateSP. Every query, save and delete gets the group from GroupId(). The register grid
 * lists stored periods for the selected group. Double-clicking a period copies its dates into the
 * pickers, reloads the rate grid and switches the Save caption to Update. isLoaded keeps the
 * combo's change handler idle while Load is still binding the combo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Standard rates of the products of a group for a period (from - to). Show lists the
    /// group's products with the rates already set for that period; Save writes the rates
    /// entered, Delete removes the period for the group. The register lists the periods set.
    /// </summary>
    partial class frmStandaredRate : Form
    {
        /// <summary>
        /// Shared by every fill, save and delete call on this form.
        /// </summary>
        StandardRateSP SPStandardRate = new StandardRateSP();
        /// <summary>
        /// Stays false until Load has bound the combo and reset the fields, so selection events
        /// raised while binding do nothing.
        /// </summary>
        bool isLoaded = false;

        public frmStandaredRate()
        {
            InitializeComponent();
        }

        private string GroupId()
        {
            // No selection yields "0", the same value FillGroupCombo gives the All row.
            return cmbGroup.SelectedValue == null ? "0" : cmbGroup.SelectedValue.ToString();
        }

        public void FillGroupCombo()
        {
            try
            {
                DataTable dtbl = new ProductGroupSP().ProductGroupViewAll();
                // A row from the same table keeps its schema. Inserting it at index 0 puts All
                // first, with groupId "0".
                DataRow dr = dtbl.NewRow();
                dr["groupId"] = "0";
                dr["groupName"] = "All";
                dtbl.Rows.InsertAt(dr, 0);
                // Binding and selecting index 0 can raise SelectedIndexChanged; isLoaded keeps
                // that handler idle during Load.
                cmbGroup.DataSource = dtbl;
                cmbGroup.ValueMember = "groupId";
                cmbGroup.DisplayMember = "groupName";
                cmbGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SR01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                dgvRegister.DataSource = SPStandardRate.StandardRateViewByGroupId(GroupId());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SR02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                // Only the date part of each picker is passed, so the time of day never narrows
                // the range.
                dgvStandardRate.DataSource = SPStandardRate.StandardRateViewByGroupIdAndDates(GroupId(), dtpFrom.Value.Date, dtpTo.Value.Date);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SR03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            // Both pickers reset to the application's current date. Delete stays disabled until a
            // period is shown or picked from the register.
            dtpFrom.Value = PublicVariables._currentDate;
            dtpTo.Value = PublicVariables._currentDate;
            dgvStandardRate.DataSource = null;
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// A rate above zero is saved (added, or edited where the period already has one); a
        /// product whose other period overlaps this one is refused.
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                // Equal dates pass, giving a one-day period.
                if (dtpFrom.Value.Date > dtpTo.Value.Date)
                {
                    DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpFrom.Focus();
                    return;
                }
                // Commits a rate still being typed in a cell, so the loop reads it.
                dgvStandardRate.EndEdit();
                int inCount = 0;
                foreach (DataGridViewRow dgvRow in dgvStandardRate.Rows)
                {
                    decimal dcRate = 0;
                    // Blank, non-numeric, zero or negative rates skip the row silently. For
                    // example, "abc" or "0" is neither saved nor counted.
                    if (dgvRow.Cells["rate"].Value == null || !decimal.TryParse(dgvRow.Cells["rate"].Value.ToString(), out dcRate) || dcRate <= 0)
                    {
                        continue;
                    }
                    string strProductCode = dgvRow.Cells["productCode"].Value.ToString();
                    // Checked per product. A refused product shows its own message, and the loop
                    // goes on with the remaining rows.
                    if (SPStandardRate.StandardRatePeriodCheckExistance(strProductCode, dtpFrom.Value.Date, dtpTo.Value.Date))
                    {
                        DravitroMessage.Show("Period already exists for " + dgvRow.Cells["productName"].Value.ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        continue;
                    }
                    StandardRateInfo infoStandardRate = new StandardRateInfo();
                    infoStandardRate.ApplicableFrom = dtpFrom.Value.Date;
                    infoStandardRate.ApplicableTo = dtpTo.Value.Date;
                    infoStandardRate.ProductCode = strProductCode;
                    // Each rate is stored for a quantity of one of the row's unit.
                    infoStandardRate.Quantity = 1;
                    infoStandardRate.Rate = dcRate;
                    infoStandardRate.UnitId = dgvRow.Cells["unitId"].Value.ToString();
                    infoStandardRate.BranchId = PublicVariables._branchId;
                    infoStandardRate.Extra1 = "";
                    infoStandardRate.Extra2 = "";
                    // The hidden standaredRateId cell decides insert versus edit: null or empty
                    // adds a new record, anything else edits that id.
                    string strId = dgvRow.Cells["standaredRateId"].Value == null ? "" : dgvRow.Cells["standaredRateId"].Value.ToString();
                    if (strId == "")
                    {
                        SPStandardRate.StandardRateAdd(infoStandardRate);
                    }
                    else
                    {
                        infoStandardRate.StandaredRateId = strId;
                        SPStandardRate.StandardRateEdit(infoStandardRate);
                    }
                    // Counts only rows actually added or edited, so the success message appears
                    // only if at least one was.
                    inCount++;
                }
                if (inCount > 0)
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // Both grids are reloaded even when nothing was saved.
                FillGrid();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SR04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // Deletes by the selected group and the picker dates, not by the rows shown in the
                // grid.
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    SPStandardRate.StandardRateDelete(GroupId(), dtpFrom.Value.Date, dtpTo.Value.Date);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // Resets the dates and disables Delete again.
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SR05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmStandaredRate_Load(object sender, EventArgs e)
        {
            FillGroupCombo();
            ClearFunction();
            // Set only after the combo is bound and the fields are reset. From here on, a group
            // change clears the rate grid and reloads the register.
            isLoaded = true;
            FillRegister();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                // The shown rows belong to the previous group, so the grid is emptied until Show
                // is clicked again.
                dgvStandardRate.DataSource = null;
                FillRegister();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            FillGrid();
            btnDelete.Enabled = true;
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The dates pass through the cell text and DateTime.Parse, so they are read in the
                // current culture's format.
                dtpFrom.Value = DateTime.Parse(dgvRegister.Rows[e.RowIndex].Cells["applicableFrom"].Value.ToString());
                dtpTo.Value = DateTime.Parse(dgvRegister.Rows[e.RowIndex].Cells["applicableTo"].Value.ToString());
                FillGrid();
                // Only the caption changes; SaveFunction still chooses add or edit per row from
                // standaredRateId.
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
            }
        }

        private void dgvStandardRate_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid from throwing or showing its default dialog when a cell value fails
            // to format or parse.
            e.ThrowException = false;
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

        private void frmStandaredRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The designer sets KeyPreview, so Escape and Ctrl+S reach the form even when a
                // child control has focus.
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Ctrl+S runs the same save as the Save button.
                SaveFunction();
            }
        }
    }
}
