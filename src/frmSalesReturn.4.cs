using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CDashBoard;

namespace ValtaTra
{
    partial class frmSalesReturn:Form
    {
        #region -> Implementation Of API For Sales Return

        /// <summary>
        /// This function for date changing
        /// </summary>
       
        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    // An emptied date falls back to the current date, in the same dd-MMM-yyyy
                    // format the calendar drop down writes.
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // strDate holds the last date whose rates were applied, so leaving the box without
                // changing the date keeps the rates the user typed.
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    decimal price;
                    foreach(DataGridViewRow drow in dgvProduct.Rows)
                        if ((drow.Cells["productCode"].Value == null ? "" : drow.Cells["productCode"].Value.ToString()) != "")
                        {
                            // Rates are refreshed only when no invoice is selected, so rows loaded
                            // from an invoice keep their invoice rates.
                            if (cmbInvoiceNo.SelectedValue == null)
                            {
                                // The rate depends on product, pricing level and voucher date. The
                                // pricing level's SelectedValue is read with ToString, so a level
                                // must be selected here.
                                price = decimal.Parse(SPProduct.ProductRateForSale(drow.Cells["productCode"].Value.ToString(),cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());                            
                                // An existing rate is overwritten only by a nonzero price, but an
                                // empty rate cell takes the price even when it is 0. With a rate
                                // of 50, a lookup of 0 keeps 50 and a lookup of 45 replaces it.
                                if ((drow.Cells["rate"].Value == null ? "" : drow.Cells["rate"].Value.ToString()) == "" || price != 0 )
                                {


                                    drow.Cells["rate"].Value = price.ToString();

                                }
                            }
                        }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                // Each handler uses its own code prefix in the message, so a reported error names
                // the handler it came from.
                DravitroMessage.Show("PI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for set string cmbCurrency.Text
        /// </summary>
        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is reduced to empty.
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }

        /// <summary>
        /// Shows the selected date on text box from the calendar drop down.
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // This uses the same format as txtVoucherDate_Leave, so the strDate comparison
                // there sees one text per date.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function shows the balance of the selected account and loads its currency, pricing level and invoices
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The invoice selection is cleared first, so an invoice of the previous account
                // never stays selected for the new one.
                InvoiceClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While a combo is being bound, SelectedValue or Text can still be the
                        // DataRowView itself, whose ToString is the type name. The ledger lookup
                        // is skipped in that state.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // The account's currency and pricing level become the defaults, so
                            // changing the account overwrites any manual choice of either.
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                            cmbPricingLevel.SelectedValue = infoAccountLedger.PricingLevelId;
                        }
                    }
                    // The invoice list is reloaded whenever some account is selected, even when
                    // the ledger lookup above was skipped.
                    FillInvoiceCombo();
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This event marks the form as closing and runs the checks done when quitting
        /// </summary>
        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is set before CheckWhenQuiting, so it is already true during that call.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace moves back only when the box is empty or the caret is at the
                    // start, so ordinary deletion inside the text still works.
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
                    // Enter moves to the next enabled header control in a fixed order: pricing
                    // level, tax type (only when visible), sales account, salesman, currency, then
                    // the first product cell.
                    if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        // The first product cell is used when every header control after this one
                        // is disabled.
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to txtNarration or txtLRNo on pressing some key..
        /// </summary>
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
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function do actions on backspace and enter keys.
        /// </summary>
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
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for fill details from invoice if its selected
        /// </summary>
        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // isInvoiceFil suppresses this handler while the invoice list is being filled, so
                // selection changes made during filling don't load invoice details.
                if (!isInvoiceFil)
                {
                    if ((cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbInvoiceNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbInvoiceNo.Text != "System.Data.DataRowView")
                        {
                            // isFromInvoice is set before the details load, and the Leave handler
                            // uses it to know the grid rows came from an invoice.
                            isFromInvoice = true;
                            FillInvoiceDetails();
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Check whether combo is in its Collection.
        /// </summary>
        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbInvoiceNo);
                // An empty invoice number means no invoice is used, so the header controls are
                // enabled again for manual entry. The currency combo is enabled only when
                // multi-currency is on.
                if (cmbInvoiceNo.Text == "")
                {
                    cmbSalesAcc.Enabled = true;
                    cmbTaxType.Enabled = true;
                    cmbSalesMan.Enabled = true;
                    cmbPricingLevel.Enabled = true;
                    btnSearch.Enabled = true;
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    if (isFromInvoice)
                    {
                        // Each row's detailsId is copied into strArrOfRemove before the grid is
                        // cleared, since clearing the rows drops those ids. Rows without a
                        // detailsId are skipped.
                        foreach (DataGridViewRow drow in dgvProduct.Rows)
                        {
                            if ((drow.Cells["detailsId"].Value == null ? "" : drow.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = drow.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromInvoice = false;                        
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // The currency falls back to the account's currency. With no account it falls
                    // back to the company currency, but only when that id exists in the combo's
                    // table.
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                        infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion

        #region-> Implementation Of API For Enable Button Navigaton
        
        /// <summary>
        /// This event is for navigation between buttons in this form using right and left keys
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right cycle from Clear to Delete (only when enabled) to Close, and Left goes
            // the other way. Other cases defer to the base class and ignore its result: true is
            // returned for Tab, Right and Left, and false for every other key.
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
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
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
        #endregion

        #region->Implementation Of API For Moving Control With Enter Key

        /// <summary>
        /// Moves focus to the last row of dgvProduct on backspace in txtNarration.
        /// </summary>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the narration goes to the amount cell of the last
                    // grid row.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }
         
        /// <summary>
        /// Checks for key press if pressed twice move focus to txtTransport.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only two Enter presses in a row move on, and any other key resets the count. A
                // single Enter is left to the text box.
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
            #region Catch
            catch (Exception ex)
            {

                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to show cursor at the end of txtNarration on Enter.
        /// </summary>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The counter is reset on entry, so an Enter pressed during an earlier visit is
                // not counted.
                inKeyPrsCou = 0;
                // Clearing the grid's current cell ends any cell edit and removes the highlight
                // before the caret is placed here.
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
                    // The caret goes to the end of the trimmed text, so typing appends to the
                    // existing narration.
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key and to avoid last empty row of dgvProduct from blinking.
        /// </summary>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // Enter leaves the grid for txtNarration only on the trailing new row when
                        // at least one other row exists, and only from an empty productCode cell
                        // or from the amount cell. e.Handled stops the grid from acting on the key
                        // itself.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            if (((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"]) || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This follows the same forward order as the invoice combo, starting with the
                    // account and the invoice number.
                    if (cmbCashOrParty.Enabled)
                        cmbCashOrParty.Focus();
                    else if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        // The date box is skipped when it is read-only, and focus then stays here.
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
                    if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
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
                if (e.Alt == true && e.KeyCode == Keys.C)
                {
                    System.Windows.Forms.SendKeys.Send("{F10}");

                    btnNewLedger_Click(sender, e);
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {

                        // Backspace walks the header order backwards, skipping disabled controls.
                        // The date box is used only when it is not read-only.
                        if (cmbSalesMan.Enabled)
                        {
                            cmbSalesMan.Focus();
                        }
                        else if (cmbSalesAcc.Enabled)
                        {
                            cmbSalesAcc.Focus();
                        }
                        else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        {
                            cmbTaxType.Focus();
                        }
                        else if (cmbPricingLevel.Enabled)
                        {
                            cmbPricingLevel.Focus();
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
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion 
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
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

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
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

        #endregion

        #region->Implementation Of API For Shortcuts

        /// <summary>
        /// This event is for close the form or save the page using some short keys.
        /// </summary>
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
                    // Ctrl+S does not move focus, so the focused field's Leave handler would not
                    // run by itself. Calling it first applies that field's value before saving.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(txtVoucherDate, e);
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
                    else if (cmbPricingLevel.Focused)
                    {
                        cmbPricingLevel_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when the delete button is enabled, matching what a click
                    // could do.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    System.Windows.Forms.SendKeys.Send("{F10}");
                    // An empty link is built only to reuse the remove handler for Alt+D. That
                    // handler does not read its arguments.
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs obj = new LinkLabelLinkClickedEventArgs(link);
                    this.lnklblRemove_LinkClicked(sender, obj);

                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to remove a row from datagridview on clicking remove linklabel.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    // Nothing is removed while the check column's cell is current.
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, only the current row is removed. With a single
                        // row, the grid is cleared, and only when that row has a product name.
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
                        // The total is recalculated after every attempt, even when the user
                        // answered No.
                        CalcTotalAmt();
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion

        #region->Implementation Of API For Buttons Event

        /// <summary>
        /// Function to close from on click of close button
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the message box setting is on; otherwise the form
            // closes at once. Escape behaves the same way.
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

        /// <summary>
        /// Function to save sales return data on click of save button
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // After the record-limit step, blnIsThereSpace also serves as the go-ahead flag
                // for the financial year step.
                bool blnIsThereSpace = true;
                // Clearing CurrentCell and calling EndEdit commits the cell still being edited, so
                // its value is in the grid before EverythingOk runs.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtbl = new DataTable();
                dtbl = SPSalesReturnMaster.SalesReturnMasterViewAll();
                if (!isFromOther)
                {
                    // Trial limit: once 30 sales returns exist, saving stops unless the form was
                    // opened from another form. The count covers all stored returns, so at that
                    // point updating an existing return is blocked as well.
                    if (dtbl.Rows.Count >= 30)
                    {
                        blnIsThereSpace = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (blnIsThereSpace)
                {
                    // In a closed financial year the user can reopen it here. Answering No cancels
                    // the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP objFinancialYear = new FinancialYearSP();
                            objFinancialYear.FinancialYearchangeStatus(false);                     
                            blnIsThereSpace = true;
                        }
                        else
                        {                            
                            blnIsThereSpace = false;
                        }
                    }
                    if (blnIsThereSpace)
                    {
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                // An empty strSalesReturnIdToEdit marks a new return, so the
                                // prompt says save and the privilege asked is Add. Otherwise the
                                // prompt says update and the privilege asked is Edit.
                                if (DravitroMessage.Show("Do you want to " + (strSalesReturnIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // The privilege is checked only after the user confirms, so a
                                    // user without rights still sees the confirmation first.
                                    if (checkuserprivilege.CheckPrivilage("Sales Return", strSalesReturnIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        // When opened from another form, the form closes after
                                        // saving instead of clearing for the next entry.
                                        if (isFromOther)
                                        {
                                            Close();
                                        }
                                        else
                                        {
                                            ClearSalesReturn();
                                            // dtblGdnAndBthDetails is replaced with an empty table
                                            // after every clear: here, in the branch below and in
                                            // btnClear_Click.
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
                                if (checkuserprivilege.CheckPrivilage("Sales Return", strSalesReturnIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();
                                    if (isFromOther)
                                    {
                                        Close();
                                    }
                                    else
                                    {
                                        ClearSalesReturn();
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
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to delete a sales return on click of delete button..
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting has no record limit, only the closed-year check. Answering No there
                // leaves the return in place.
                bool blnIsThereSpace = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP objFinancialYear = new FinancialYearSP();
                        objFinancialYear.FinancialYearchangeStatus(false);                        
                        blnIsThereSpace = true;
                    }
                    else
                    {                       
                        blnIsThereSpace = false;
                    }
                }
                if (blnIsThereSpace)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Sales Return", "Delete"))
                            {
                                DeleteSalesReturn();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Sales Return", "Delete"))
                        {
                            DeleteSalesReturn();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function clears the value of Sales Return form.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearSalesReturn();
            dtblGdnAndBthDetails = new DataTable();
        }

        /// <summary>
        /// Opens the product search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }
        
        /// <summary>
        /// Function to call ledger creation form on click of new linklabel..
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // The current account id is kept in strOldLedgerId before the ledger form
                        // opens, and it is empty when no account is selected.
                        strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }                
                    frmAccountLedger newAccountLedger = new frmAccountLedger();
                    newAccountLedger.MdiParent = this.MdiParent;
                    newAccountLedger.CallThisFormFromSalesReturn(this);
                    // This form is left disabled here. The catch enables it again if opening the
                    // ledger form throws.
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            #region catch
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI43" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion
    }
}
