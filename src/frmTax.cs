/*
 * Maintains tax records in one form whose register grid, entry fields and Calculated On checklist
 * share the edit state held in strTaxIdToEdit, strLedgerId and isInEditMode. Load fills the
 * Applicable On choices, the checklist and the grid, and a grid double-click loads a tax, its
 * ledger id and its ticked taxes. SaveOrEdit validates, writes the tax, then rewrites its detail
 * rows through SaveTaxDetails. The Applicable On choice rebuilds the Calculating Mode list, which
 * in turn shows or hides the checklist. After each save or delete, ClearFunction, FillRegister and
 * FillTaxesCalculatedOn run in that order, returning to new mode with fresh lists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Tax master: a rate applied to products or to the bill. A bill tax is calculated on the bill
    /// amount ("Bill-Bill") or on the amounts of the taxes ticked under Calculated On ("Bill-Tax"),
    /// the modes the vouchers read. Saving a new tax also opens its ledger under Duties and Taxes,
    /// which the vouchers post the tax to. A tax that products use cannot be deleted.
    /// </summary>
    partial class frmTax : Form
    {
        TaxMasterSP SPTaxMaster = new TaxMasterSP();
        /// <summary>
        /// Id of the loaded tax, empty for a new one. SaveOrEdit also sets it from TaxMasterAdd so
        /// that SaveTaxDetails can write details for the new tax.
        /// </summary>
        string strTaxIdToEdit = "";
        /// <summary>
        /// Ledger id of the loaded tax, sent back unchanged on update and empty for a new tax.
        /// </summary>
        string strLedgerId = "";
        /// <summary>
        /// Chooses TaxMasterEdit over TaxMasterAdd in SaveOrEdit.
        /// </summary>
        bool isInEditMode = false;

        public frmTax()
        {
            InitializeComponent();
        }

        public void FillRegister()
        {
            try
            {
                // Binds the full list; the grid shows only its designed columns because column
                // generation is off.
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
            // Needs the Applicable On items to exist, which frmTax_Load adds first; on an empty
            // list this assignment throws.
            cmbApplicableOn.SelectedIndex = 0;
            txtRate.Text = "";
            // Called directly because setting SelectedIndex to the value it already has raises no
            // change event. This rebuilds the Calculating Mode list, and selecting its first entry
            // hides the checklist when the mode is "Product".
            cmbApplicableOn_SelectedIndexChanged(null, null);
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
                // Set before the mode so the mode list is rebuilt for this Applicable On value;
                // the mode text then picks the stored entry from that list.
                cmbApplicableOn.Text = infoTax.ApplicableOn;
                txtRate.Text = infoTax.Rate.ToString();
                cmbCalculatingMode.Text = infoTax.CalculatingMode;
                // The detail rows hold, in selectedTaxId, the ids of the taxes this one is
                // calculated on.
                DataTable dtblSelected = new TaxDetailsSP().TaxDetailsViewByTaxId(strTaxId);
                // Rebinding resets every tick, so the list is reloaded before the stored ticks are
                // applied.
                FillTaxesCalculatedOn();
                for (int i = 0; i < clbTaxes.Items.Count; i++)
                {
                    string strId = ((DataRowView)clbTaxes.Items[i])["taxId"].ToString();
                    // Ticks an item when a detail row matches its taxId. For example, with details
                    // for ids 3 and 7, only the items with taxId 3 and 7 end up ticked.
                    clbTaxes.SetItemChecked(i, dtblSelected.Select("selectedTaxId = '" + strId + "'").Length > 0);
                }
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
                // The rate must parse and lie within 0 to 100 inclusive: "12.5" passes, while "",
                // "150" or "1.2.3" stop here.
                if (!decimal.TryParse(txtRate.Text, out dcRate) || dcRate < 0 || dcRate > 100)
                {
                    DravitroMessage.Show("Enter rate", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtRate.Focus();
                    return;
                }
                // The check receives the trimmed name together with the current id, which is empty
                // for a new tax.
                if (SPTaxMaster.TaxMasterCheckExistanceOfName(txtTaxName.Text.Trim(), strTaxIdToEdit))
                {
                    DravitroMessage.Show("Tax name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtTaxName.Focus();
                    return;
                }
                // A Bill-Tax needs at least one ticked tax, since its detail rows come only from
                // the ticks.
                if (cmbCalculatingMode.Text == "Bill-Tax" && clbTaxes.CheckedItems.Count == 0)
                {
                    DravitroMessage.Show("Select the taxes it is calculated on", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    clbTaxes.Focus();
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
                    // The returned id is kept in strTaxIdToEdit because SaveTaxDetails reads it.
                    // An empty id skips the details and the message, but the form is still cleared
                    // below.
                    strTaxIdToEdit = SPTaxMaster.TaxMasterAdd(infoTax);
                    if (strTaxIdToEdit != "")
                    {
                        SaveTaxDetails();
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // An update writes the master row first, then replaces its detail rows.
                    SPTaxMaster.TaxMasterEdit(infoTax);
                    SaveTaxDetails();
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // ClearFunction returns to new mode first, then the grid and the checklist reload,
                // so a tax just added as Product appears in both.
                ClearFunction();
                FillRegister();
                FillTaxesCalculatedOn();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The taxes a "Bill-Tax" is calculated on are written again from the ticked list.
        /// </summary>
        private void SaveTaxDetails()
        {
            TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
            // All earlier detail rows are removed first. Switching away from Bill-Tax therefore
            // leaves none, and ticks A and B replacing stored A and C leave exactly A and B.
            SPTaxDetails.TaxDetailsDeleteByTaxId(strTaxIdToEdit);
            if (cmbCalculatingMode.Text == "Bill-Tax")
            {
                foreach (object item in clbTaxes.CheckedItems)
                {
                    // Items are DataRowView rows of the bound view, so the id is read from the
                    // row's taxId rather than from the display text.
                    SPTaxDetails.TaxDetailsAdd(strTaxIdToEdit, ((DataRowView)item)["taxId"].ToString());
                }
            }
        }

        /// <summary>
        /// A bill tax can be calculated on the product taxes.
        /// </summary>
        public void FillTaxesCalculatedOn()
        {
            try
            {
                DataTable dtbl = SPTaxMaster.TaxMasterViewAll();
                // The filter applies to the view that is bound, so the checklist lists only taxes
                // whose applicableOn is 'Product'.
                dtbl.DefaultView.RowFilter = "applicableOn = 'Product'";
                clbTaxes.DataSource = dtbl.DefaultView;
                clbTaxes.DisplayMember = "taxName";
                clbTaxes.ValueMember = "taxId";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // A tax still referenced is kept, and the form stays on it in edit mode.
                    if (SPTaxMaster.TaxMasterReferenceCheck(strTaxIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    // The Delete button is enabled only after a tax was loaded, so strTaxIdToEdit
                    // holds that tax's id here.
                    SPTaxMaster.TaxMasterDelete(strTaxIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                    FillTaxesCalculatedOn();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TX04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmTax_Load(object sender, EventArgs e)
        {
            // Items are added before ClearFunction, whose SelectedIndex = 0 needs an entry. The
            // checklist is filled first so the unticking loop runs over loaded items.
            cmbApplicableOn.Items.AddRange(new object[] { "Product", "Bill" });
            FillTaxesCalculatedOn();
            ClearFunction();
            FillRegister();
        }

        /// <summary>
        /// A product tax is calculated on the product; a bill tax on the bill or on other taxes.
        /// </summary>
        private void cmbApplicableOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCalculatingMode.Items.Clear();
            if (cmbApplicableOn.Text == "Bill")
            {
                cmbCalculatingMode.Items.AddRange(new object[] { "Bill-Bill", "Bill-Tax" });
            }
            else
            {
                cmbCalculatingMode.Items.Add("Product");
            }
            // Index 0 picks the default mode: "Bill-Bill" for a bill tax, "Product" otherwise.
            cmbCalculatingMode.SelectedIndex = 0;
        }

        private void cmbCalculatingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checklist and its label are shown only for "Bill-Tax".
            lblTaxes.Visible = cmbCalculatingMode.Text == "Bill-Tax";
            clbTaxes.Visible = lblTaxes.Visible;
            if (!clbTaxes.Visible)
            {
                // Hidden ticks are cleared so they do not reappear when the mode returns to
                // Bill-Tax; SaveTaxDetails ignores ticks in other modes anyway.
                for (int i = 0; i < clbTaxes.Items.Count; i++)
                {
                    clbTaxes.SetItemChecked(i, false);
                }
            }
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits, the point and control keys such as Backspace through. Pasted text
            // and a second point still reach the box, so the parse in SaveOrEdit remains the final
            // check.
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
            // Skips the header row at index -1; the id comes from the hidden taxId column.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["taxId"].Value.ToString());
            }
        }

        private void frmTax_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control: Escape
            // closes and Ctrl+S saves, and there is no delete shortcut here.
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
