/*
 * Keeps exchange rates: the grid lists the current branch's rates, double-clicking a row loads it
 * into the fields, and Save adds or updates depending on isInEditMode. Before writing, each save
 * asks CurrencyConversionCheckExistance about the chosen currency and day, and it stops if the
 * check reports a match. FillControlsForEdit sets strConversionIdToEdit and isInEditMode together,
 * and ClearFunction resets both together. ClearFunction also runs after every completed save or
 * delete. Load must fill the currency list before ClearFunction so that there is an item to
 * select.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Exchange rates: the rate of a currency against the company's currency from a date on.
    /// Vouchers take the latest rate dated on or before their own date. One rate a currency a
    /// date; a rate that bills were entered with cannot be deleted.
    /// </summary>
    partial class frmExchangeRate : Form
    {
        /// <summary>
        /// One instance serves every rate query, add, edit, delete and check in the form.
        /// </summary>
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        /// <summary>
        /// Id of the rate loaded from the grid, or "" otherwise; it is passed to the existence
        /// check, used as the record id on update and as the target of delete.
        /// </summary>
        string strConversionIdToEdit = "";
        /// <summary>
        /// Makes SaveOrEdit call CurrencyConversionEdit instead of CurrencyConversionAdd; it is
        /// always set and reset together with strConversionIdToEdit.
        /// </summary>
        bool isInEditMode = false;

        public frmExchangeRate()
        {
            InitializeComponent();
        }

        public void FillCurrencyCombo()
        {
            try
            {
                DataTable dtbl = new CurrencySP().CurrencyViewAll();
                // The company's own currency always has rate 1.
                dtbl.DefaultView.RowFilter = "currencyId <> '" + PublicVariables._currencyId + "'";
                cmbCurrency.DataSource = dtbl.DefaultView;
                cmbCurrency.ValueMember = "currencyId";
                cmbCurrency.DisplayMember = "currencyName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ER01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                // Only the current branch's rates are loaded; the grid shows date, currency and
                // rate, with the id in a hidden column.
                dgvRegister.DataSource = SPCurrencyConversion.CurrencyConversionViewAll(PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ER02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            isInEditMode = false;
            strConversionIdToEdit = "";
            // Setting SelectedIndex on an empty combo throws, so when no other currency exists the
            // selection is left alone.
            if (cmbCurrency.Items.Count > 0)
            {
                cmbCurrency.SelectedIndex = 0;
            }
            // New rates default to the program's current date held in PublicVariables, not the
            // machine clock.
            dtpDate.Value = PublicVariables._currentDate;
            txtRate.Text = "";
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            cmbCurrency.Focus();
        }

        public void FillControlsForEdit(DataGridViewRow dgvRow)
        {
            try
            {
                // The id comes from the hidden grid column and the rest from the bound
                // DataRowView, so currencyId and narration must be in the loaded data even though
                // the grid shows neither.
                strConversionIdToEdit = dgvRow.Cells["currecyConversionId"].Value.ToString();
                DataRowView drv = (DataRowView)dgvRow.DataBoundItem;
                cmbCurrency.SelectedValue = drv["currencyId"];
                // The stored date is turned into text and parsed back; text that does not parse
                // ends in the ER03 message.
                dtpDate.Value = DateTime.Parse(drv["date"].ToString());
                txtRate.Text = drv["rate"].ToString();
                txtNarration.Text = drv["narration"].ToString();
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtRate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ER03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                if (cmbCurrency.SelectedValue == null)
                {
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                    return;
                }
                decimal dcRate = 0;
                // Blank or non-numeric text fails TryParse, and zero or negative values are
                // refused as well: "0" stops here, while "74.5" passes.
                if (!decimal.TryParse(txtRate.Text, out dcRate) || dcRate <= 0)
                {
                    DravitroMessage.Show("Enter rate", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtRate.Focus();
                    return;
                }
                string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                // The check gets the currency, the day without its time, and the id being edited
                // ("" for a new rate).
                if (SPCurrencyConversion.CurrencyConversionCheckExistance(strCurrencyId, dtpDate.Value.Date, strConversionIdToEdit))
                {
                    DravitroMessage.Show("Rate already exists for this date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpDate.Focus();
                    return;
                }
                CurrencyConversionInfo infoConversion = new CurrencyConversionInfo();
                infoConversion.CurrecyConversionId = strConversionIdToEdit;
                // .Date drops the time of day, so a picker value at 10:30 is saved as midnight of
                // that day, the same day value the check used.
                infoConversion.Date = dtpDate.Value.Date;
                infoConversion.CurrencyId = strCurrencyId;
                infoConversion.Rate = dcRate;
                infoConversion.Narration = txtNarration.Text.Trim();
                infoConversion.BranchId = PublicVariables._branchId;
                infoConversion.Extra1 = "";
                infoConversion.Extra2 = "";
                if (!isInEditMode)
                {
                    // The success message appears only when the add returns a non-empty value, but
                    // the form is cleared and reloaded either way.
                    if (SPCurrencyConversion.CurrencyConversionAdd(infoConversion) != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    SPCurrencyConversion.CurrencyConversionEdit(infoConversion);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ER04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // In this form DeleteFunction is called only from btnDelete, which
                // FillControlsForEdit enables and ClearFunction disables, so a rate is loaded
                // whenever this runs.
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // When a reference is found, the rate stays loaded and the form is not reset.
                    if (SPCurrencyConversion.CurrencyConversionReferenceCheck(strConversionIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPCurrencyConversion.CurrencyConversionDelete(strConversionIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ER05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmExchangeRate_Load(object sender, EventArgs e)
        {
            // Order matters: ClearFunction selects index 0 only if the combo already has items.
            FillCurrencyCombo();
            ClearFunction();
            FillRegister();
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and control keys such as Backspace are typed into the box; text
            // like "1.2.3" still gets through and is refused by the TryParse in SaveOrEdit.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOrEdit();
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
            // The column header has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex]);
            }
        }

        private void frmExchangeRate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach this handler from any focused
            // control: Escape closes and Ctrl+S saves.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveOrEdit();
            }
        }
    }
}
