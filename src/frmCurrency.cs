using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Currency master: name, symbol and decimal places. The company's default currency can be
    /// edited but not deleted.
    /// </summary>
    partial class frmCurrency : Form
    {
        CurrencySP SPCurrency = new CurrencySP();
        /// <summary>
        /// Empty while adding. It holds the id loaded by FillControlsForEdit while editing, and it
        /// is also the id deleted.
        /// </summary>
        string strCurrencyIdToEdit = "";
        bool isInEditMode = false;

        public frmCurrency()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinds the grid to all currencies. Columns bind by DataPropertyName, as
        /// AutoGenerateColumns is off.
        /// </summary>
        public void FillRegister()
        {
            try
            {
                dgvRegister.DataSource = SPCurrency.CurrencyViewAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CU01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Back to add mode: decimal places default to 2, and Delete stays off until a row is
        /// loaded.
        /// </summary>
        public void ClearFunction()
        {
            isInEditMode = false;
            strCurrencyIdToEdit = "";
            txtName.Text = "";
            txtSymbol.Text = "";
            txtDecimalPlaces.Text = "2";
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            txtName.Focus();
        }

        public void FillControlsForEdit(string strCurrencyId)
        {
            try
            {
                CurrencyInfo infoCurrency = SPCurrency.CurrencyViewForEdit(strCurrencyId);
                // Set only after the view succeeds, so a failed load leaves the previous mode and
                // id in place.
                strCurrencyIdToEdit = strCurrencyId;
                txtName.Text = infoCurrency.CurrencyName;
                txtSymbol.Text = infoCurrency.CurrencySymbol;
                txtDecimalPlaces.Text = infoCurrency.NoOfDecimalPlace.ToString();
                txtNarration.Text = infoCurrency.Narration;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                // The default currency can be edited but never deleted from here.
                btnDelete.Enabled = !infoCurrency.IsDefault;
                txtName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CU02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter currency name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtName.Focus();
                    return;
                }
                if (txtSymbol.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter symbol", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtSymbol.Focus();
                    return;
                }
                // The current id goes with the name, so the check can be told which row is being
                // edited.
                if (SPCurrency.CurrencyCheckExistanceOfName(txtName.Text.Trim(), strCurrencyIdToEdit))
                {
                    DravitroMessage.Show("Currency name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtName.Focus();
                    return;
                }
                CurrencyInfo infoCurrency = new CurrencyInfo();
                infoCurrency.CurrencyId = strCurrencyIdToEdit;
                infoCurrency.CurrencyName = txtName.Text.Trim();
                infoCurrency.CurrencySymbol = txtSymbol.Text.Trim();
                int inDecimalPlaces = 2;
                // TryParse writes 0 when it fails, so the initial 2 is lost. An empty box saves 0
                // decimal places, and so does a digit string too long for int.
                int.TryParse(txtDecimalPlaces.Text, out inDecimalPlaces);
                infoCurrency.NoOfDecimalPlace = inDecimalPlaces;
                infoCurrency.Narration = txtNarration.Text.Trim();
                infoCurrency.Extra1 = "";
                infoCurrency.Extra2 = "";
                if (!isInEditMode)
                {
                    // An empty id from CurrencyAdd shows no message, but the form is still cleared
                    // and the grid refilled.
                    if (SPCurrency.CurrencyAdd(infoCurrency) != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    SPCurrency.CurrencyEdit(infoCurrency);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CU03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // A currency still referenced elsewhere is kept, and the form stays on it.
                    if (SPCurrency.CurrencyReferenceCheck(strCurrencyIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPCurrency.CurrencyDelete(strCurrencyIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CU04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmCurrency_Load(object sender, EventArgs e)
        {
            ClearFunction();
            FillRegister();
        }

        private void txtDecimalPlaces_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace are typed into the box.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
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
            // RowIndex is -1 for the header row, which has no currency id.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["currencyId"].Value.ToString());
            }
        }

        private void frmCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Calls SaveOrEdit directly. It has its own try/catch, so errors show as CU03.
                SaveOrEdit();
            }
        }
    }
}
