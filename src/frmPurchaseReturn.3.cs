using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmPurchaseReturn : Form
    {
        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text that is only spaces is replaced by an empty string, so "   " becomes "".
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is written as a two-digit day, a short month name and a
                // four-digit year. With no format provider given, the month name follows the
                // current culture.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                // Setting the caret to the start with no selection lets typing continue at the
                // front of the date.
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // OrderClear runs before the index test, so clearing the party selection still
                // clears the loaded order data.
                OrderClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // During data binding, SelectedValue and Text can briefly hold the bound
                        // row object, whose ToString is this type name. Those moments are skipped
                        // so the ledger lookup gets only a real id.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                        }
                    }
                    // The invoice list is refilled for every new party, so invoices from the
                    // previous party cannot stay selectable.
                    FillInvoiceCombo();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// isFormClosing is set before CheckWhenQuiting runs, so it is already true during that
        /// call.
        /// </summary>
        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace goes back to the previous field only when the invoice text is
                    // blank or the caret is at the start. Otherwise it edits the text as normal.
                    if (cmbInvoiceNo.Text.Trim() == "" || cmbInvoiceNo.SelectionStart == 0)
                    {
                        if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }

                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves forward to the next usable field in this order: tax type (only
                    // if visible and enabled), purchase account, currency, then the first product
                    // code cell.
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtNarration.Focus();
                        txtNarration.SelectionStart = 0;
                        txtNarration.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtLRNo.Text.Trim() == "" || txtLRNo.SelectionStart == 0)
                    {
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // While isInvoiceFil is set, selection changes are ignored. Otherwise refilling
                // the invoice list would load invoice details for whatever item it passes through.
                if (!isInvoiceFil)
                {
                    if ((cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbInvoiceNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbInvoiceNo.Text != "System.Data.DataRowView")
                        {
                            // isFromInvoice marks the grid rows as loaded from an invoice. The
                            // Leave handler relies on this flag to decide whether to discard them.
                            isFromInvoice = true;
                            FillInvoiceDetails();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbInvoiceNo);
                // An empty invoice number returns the form to manual entry. The fields locked
                // while an invoice was selected become editable again, and currency stays locked
                // unless multi-currency is on.
                if (cmbInvoiceNo.Text == "")
                {
                    cmbPurchaseAcc.Enabled = true;
                    cmbTaxType.Enabled = true;
                    btnSearch.Enabled = true;
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    if (isFromInvoice)
                    {
                        // Before the grid is cleared, the detailsId of every invoice-loaded row is
                        // added to strArrOfRemove. Clearing first would lose those ids. Rows with
                        // no detailsId are not added.
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = row.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromInvoice = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // The currency goes back to the selected party's currency. With no party
                    // selected, the default currency is used.
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                        infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        // The default currency is applied only when its id exists in the currency
                        // combo's table. If it is missing, the current selection is left
                        // unchanged.
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This manages arrow and Tab order along the buttons: Clear, then Delete, then Close.
        /// Delete is skipped when it is disabled.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab || keyData == Keys.Right)
            {
                if (btnClear.Focused)
                {
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClose.Focus();
                    }
                    // After focus is moved by hand, false is returned.
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // Keys not handled here are passed on to the standard dialog key processing.
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                if (btnClose.Focused)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClear.Focus();
                    return false;
                }
                else
                {
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else
            {
                base.ProcessDialogKey(keyData);
                return false;
            }
        }

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A single Enter stays in the narration box. Two Enters in a row move on to
        /// transportation. Any other key resets the count, so Enter, a letter, then Enter does not
        /// move on.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The Enter count starts at zero each time the box is entered, so one Enter left
                // over from an earlier visit cannot carry over.
                inKeyPrsCou = 0;
                // Grid selection is dropped so the grid's key handling does not act on a leftover
                // current cell.
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    // If there is existing text, the caret goes to its end so typing adds to the
                    // narration.
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // This applies only on the last row when it is the grid's new row and at
                        // least one other row exists.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            // && binds tighter than ||. So the first case is "amount empty and
                            // cursor on product code", and the second case is "cursor on amount"
                            // whatever the amount holds.
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && (dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"]) || (dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"]))
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                // Handled stops the grid's own Enter move, so focus stays in the
                                // narration box.
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter from the date goes to the first enabled field after it. Fields that
                    // are locked are skipped.
                    if (cmbCashOrParty.Enabled)
                        cmbCashOrParty.Focus();
                    else if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter goes to the invoice number when it is enabled. Otherwise it follows
                    // the same order as from the invoice field.
                    if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
                // Alt+C is checked outside the Back/Return/Space chain and opens the new-ledger
                // screen from the party field.
                if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the text, or in an empty field, walks back to the
                    // nearest enabled earlier field. The date is reached only when it is not
                    // read-only.
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        if (cmbPurchaseAcc.Enabled)
                        {
                            cmbPurchaseAcc.Focus();
                        }
                        else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        {
                            cmbTaxType.Focus();
                        }                        
                        else if (cmbInvoiceNo.Enabled)
                        {
                            cmbInvoiceNo.Focus();
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace on Save goes back to the LR number field.
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Backspace on a button goes back one button along the row.
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }

        private void frmPurchaseInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // A shortcut does not move focus, so the focused field's Leave handler would
                    // not run before saving. It is called here by hand so the same checks and
                    // corrections apply as when tabbing away.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    else if (cmbInvoiceNo.Focused)
                    {
                        cmbOrderorReceiptNo_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D reuses the row-remove handler by passing a new, empty link argument,
                    // so it acts just like clicking the remove link.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs linka = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, linka);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing is removed while the current cell is in the "check" column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {

                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, only the current row is removed. With a single
                        // row, the whole grid is cleared, and only if that row has a product name.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {                                    
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvProduct.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // This if has no braces. Its body is the whole if/else on _messageBox
                            // that follows.
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }
                        }
                        // Totals are recomputed whether or not a row was removed, including when
                        // the user answers no.
                        CalcTotalAmt();

                    }

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool shouldSave = true;
                // Clearing the current cell and then calling EndEdit commits any value still being
                // typed in the grid, so EverythingOk and the save read the edited value and not
                // the old one.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtVeiw = new DataTable();
                dtVeiw = SPPurchaseReturnMaster.PurchaseReturnMasterViewAll();
                // Saving is refused once the purchase return list already holds 30 or more
                // records, unless isFromOther is set. For example, with 29 records the thirtieth
                // save still goes through; with 30 it stops here.
                if (!isFromOther && dtVeiw.Rows.Count >= 30)
                {
                    shouldSave = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (shouldSave)
                {
                    // When the financial year is closed, the user can reopen it. Saying yes calls
                    // FinancialYearchangeStatus(false) and the save continues; saying no ends the
                    // save with nothing written. Cancel and delete below use the same gate.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP fSp1 = new FinancialYearSP();
                            fSp1.FinancialYearchangeStatus(false);
                            shouldSave = true;
                        }
                        else
                        {
                            shouldSave = false;
                        }
                    }
                    if (shouldSave)
                    {


                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                // The prompt says "save" for a new return and "update" when an
                                // existing one is being edited.
                                if (DravitroMessage.Show("Do you want to " + (strPurchaseReturnIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // The privilege is checked only after the user confirms. An
                                    // empty strPurchaseReturnIdToEdit needs the "Add" right; any
                                    // other value needs "Edit".
                                    if (checkuserprivilege.CheckPrivilage("Purchase Return", strPurchaseReturnIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        if (cbxPrint.Checked)
                                        {
                                        }
                                        // When opened with isFromOther, the form closes after
                                        // saving. Otherwise it is reset for a new entry.
                                        if (isFromOther)
                                        {
                                            Close();
                                        }
                                        else
                                        {
                                            ClearPurchaseReturn();
                                            // The stored invoice detail table is replaced with an
                                            // empty one after clearing, so the next return starts
                                            // without rows from the last invoice.
                                            dtblGdnAndBthDetails = new DataTable();
                                        }
                                    }
                                    else
                                    {
                                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    }
                                }
                            }
                            else
                            {
                                // This is the same privilege and post-save path as above, used
                                // when confirmation prompts are turned off.
                                if (checkuserprivilege.CheckPrivilage("Purchase Return", strPurchaseReturnIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();
                                    if (cbxPrint.Checked)
                                    {
                                    }
                                    if (isFromOther)
                                    {
                                        Close();
                                    }
                                    else
                                    {
                                        ClearPurchaseReturn();
                                        dtblGdnAndBthDetails = new DataTable();
                                    }
                                }
                                else
                                {
                                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                bool shouldSave = true;
                // A closed financial year must be reopened before a cancel. Declining leaves the
                // return unchanged.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP fSp1 = new FinancialYearSP();
                        fSp1.FinancialYearchangeStatus(false);
                        shouldSave = true;
                    }
                    else
                    {
                        shouldSave = false;
                    }
                }
                if (shouldSave)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to cancel?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            CancelPurchaseInvoice();
                        }
                    }
                    else
                    {
                        CancelPurchaseInvoice();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool shouldSave = true;
                // A closed financial year must be reopened before a delete. Declining leaves the
                // return unchanged.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP fSp1 = new FinancialYearSP();
                        fSp1.FinancialYearchangeStatus(false);
                        shouldSave = true;
                    }
                    else
                    {
                        shouldSave = false;
                    }
                }
                if (shouldSave)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // The "Delete" right is checked only after the user confirms.
                            if (checkuserprivilege.CheckPrivilage("Purchase Return", "Delete"))
                            {
                                DeletePurchaseReturn();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Purchase Return", "Delete"))
                        {
                            DeletePurchaseReturn();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearPurchaseReturn();
            dtblGdnAndBthDetails = new DataTable();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }
        
        /// <summary>
        /// The current party id is saved in strOldLedgerId before the ledger form opens.
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            { 
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }
                    frmAccountLedger objfrmAccountLedger = new frmAccountLedger();
                    objfrmAccountLedger.MdiParent = this.MdiParent;
                    objfrmAccountLedger.CallThisFormFromPurchaseReturn(this);
                    // This form is disabled while the ledger form is open, and it stays disabled
                    // after a normal return from here.
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                // If opening the ledger form fails, the form is enabled again so it is not left
                // locked.
                this.Enabled = true;
                DravitroMessage.Show("PI43"+ ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }

}
