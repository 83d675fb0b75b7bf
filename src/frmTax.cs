using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Tax master: a rate applied to products or to the bill, calculated on the bill amount.
    /// Saving a new tax also opens its ledger under Duties and Taxes, which the vouchers post the
    /// tax to. A tax that products use cannot be deleted.
    /// </summary>
    partial class frmTax : Form
    {
        TaxMasterSP SPTaxMaster = new TaxMasterSP();
        string strTaxIdToEdit = "";
        string strLedgerId = "";
        bool isInEditMode = false;

        public frmTax()
        {
            InitializeComponent();
        }

        public void FillRegister()
        {
            try
            {
                dgvRegister.DataSource = SPTaxMaster.TaxMasterViewAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            isInEditMode = false;
            strTaxIdToEdit = "";
            strLedgerId = "";
            txtTaxName.Text = "";
            cmbApplicableOn.SelectedIndex = 0;
            txtRate.Text = "";
            cmbCalculatingMode.SelectedIndex = 0;
            cbxActive.Checked = true;
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            txtTaxName.Focus();
        }

        public void FillControlsForEdit(string strTaxId)
        {
            try
            {
                TaxMasterInfo infoTax = SPTaxMaster.TaxMasterViewForEdit(strTaxId);
                strTaxIdToEdit = strTaxId;
                strLedgerId = infoTax.LedgerId;
                txtTaxName.Text = infoTax.TaxName;
                cmbApplicableOn.Text = infoTax.ApplicableOn;
                txtRate.Text = infoTax.Rate.ToString();
                cmbCalculatingMode.Text = infoTax.CalculatingMode;
                cbxActive.Checked = infoTax.IsActive;
                txtNarration.Text = infoTax.Narration;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtTaxName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                if (txtTaxName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter tax name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtTaxName.Focus();
                    return;
                }
                decimal dcRate = 0;
                if (!decimal.TryParse(txtRate.Text, out dcRate) || dcRate < 0 || dcRate > 100)
                {
                    DravitroMessage.Show("Enter rate", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtRate.Focus();
                    return;
                }
                if (SPTaxMaster.TaxMasterCheckExistanceOfName(txtTaxName.Text.Trim(), strTaxIdToEdit))
                {
                    DravitroMessage.Show("Tax name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtTaxName.Focus();
                    return;
                }
                TaxMasterInfo infoTax = new TaxMasterInfo();
                infoTax.TaxId = strTaxIdToEdit;
                infoTax.TaxName = txtTaxName.Text.Trim();
                infoTax.ApplicableOn = cmbApplicableOn.Text;
                infoTax.Rate = dcRate;
                infoTax.CalculatingMode = cmbCalculatingMode.Text;
                infoTax.LedgerId = strLedgerId;
                infoTax.Narration = txtNarration.Text.Trim();
                infoTax.IsActive = cbxActive.Checked;
                infoTax.Extra1 = "";
                infoTax.Extra2 = "";
                if (!isInEditMode)
                {
                    if (SPTaxMaster.TaxMasterAdd(infoTax) != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    SPTaxMaster.TaxMasterEdit(infoTax);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    if (SPTaxMaster.TaxMasterReferenceCheck(strTaxIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPTaxMaster.TaxMasterDelete(strTaxIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmTax_Load(object sender, EventArgs e)
        {
            cmbApplicableOn.Items.AddRange(new object[] { "Product", "Bill" });
            cmbCalculatingMode.Items.AddRange(new object[] { "Bill Amount" });
            ClearFunction();
            FillRegister();
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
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
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["taxId"].Value.ToString());
            }
        }

        private void frmTax_KeyDown(object sender, KeyEventArgs e)
        {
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
