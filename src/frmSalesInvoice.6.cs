#region NameSpaces

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;

#endregion

namespace ValtaTra
{
    internal partial class frmSalesInvoice : Form
    {
        #region Events

        #region FormOwnEvents

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The date is written back with the current culture's month abbreviation. The
                // caret is put at the start with nothing selected.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI40:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any order or delivery selection is cleared before anything else, even when the
                // selection has just become empty (index -1). Lines pulled from the old party's
                // document are never kept against a new party.
                OrderOrDeliveryClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();

                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While a combo is being bound, SelectedValue or Text can be the bound
                        // DataRowView itself, whose ToString gives its type name rather than a
                        // key. Only a real ledger id gets past this check.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
                            cmbPricingLevel.SelectedValue = objAccountLedgerInfo.PricingLevelId;
                            txtCreditPeriod.Text = objAccountLedgerInfo.CreditPeriod.ToString();

                            // The interest reference is only checked when interest parameters are
                            // loaded. It uses the ledger of the first row only. If there are none,
                            // strParaId keeps its previous value.
                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strSalesInvoiceIdToEdit, "Sales Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            // Runs for every valid party, whether or not the interest check above
                            // ran.
                            CreatingInterestDatatable();
                            // Only the ledger's own group decides isCash when it is "8" (cash) or
                            // "28"/"29" (credit). Any other group falls through to the walk below.
                            if (objAccountLedgerInfo.GroupId == "8")
                            {
                                isCash = true;
                            }
                            else if (objAccountLedgerInfo.GroupId == "28" || objAccountLedgerInfo.GroupId == "29")
                            {
                                isCash = false;
                            }
                            else
                            {
                                AccountGroupSP objGroupSp = new AccountGroupSP();
                                DataTable dtbl = new DataTable();
                                dtbl = objGroupSp.AccountLedgerGetGroupUnder(objAccountLedgerInfo.GroupId);
                                // The first row whose first column is "8", "28" or "29" decides
                                // isCash, and the loop stops there. If no row matches, isCash
                                // keeps whatever value it had before, even one left from the
                                // previously selected party.
                                foreach (DataRow dr in dtbl.Rows)
                                {
                                    if (dr.ItemArray[0].ToString() == "8")
                                    {
                                        isCash = true;
                                        break;
                                    }
                                    if (dr.ItemArray[0].ToString() == "28" || dr.ItemArray[0].ToString() == "29")
                                    {
                                        isCash = false;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    // The source-document list is refilled for the new party only in the two
                    // "Against" modes. Other modes leave it alone.
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else if (cmbSalesMode.Text == "Against Delivery Note")
                    {
                        FillDeliveryNoteCombo();
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI48:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FormsEvent

        private void frmSalesInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is set before CheckWhenQuiting runs and is not reset here, even if that
                // check throws.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI49:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region KeyDownEvents

        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace only moves back when the field is empty or the caret is at its
                    // start. Otherwise it deletes text as usual. The same rule holds in the other
                    // Back handlers that test SelectionStart.
                    if (cmbOrderorDeliveryNo.Text.Trim() == "" || cmbOrderorDeliveryNo.SelectionStart == 0)
                    {
                        // The back target is the nearest earlier field that can take focus.
                        // Disabled combos are skipped down to the credit period box, which is
                        // always reachable.
                        if (cmbSalesMode.Enabled) cmbSalesMode.Focus();
                        else
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // The forward order is pricing level, sales account, customer, tax type (when
                    // shown), then salesman. Each step skips fields that cannot take focus, and
                    // salesman is the fallback.
                    if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (!txtCustomer.ReadOnly)
                    {
                        txtCustomer.Focus();
                        txtCustomer.SelectionStart = 0;
                        txtCustomer.SelectionLength = 0;
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI50:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI51:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI52:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region LeaveEvents

        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Set while the order/delivery combo is being filled, so that binding does not
                // load lines for every value the combo passes through.
                if (!isOrderOrDeliveryFil)
                {
                    if ((cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbOrderorDeliveryNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorDeliveryNo.Text != "System.Data.DataRowView")
                        {
                            // Set before any lines are loaded. Later, when the combo is emptied,
                            // this tells the Leave handler that the grid rows came from a source
                            // document and must be discarded.
                            isFromOrder = true;
                            if (cmbSalesMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                FillDeliveryNoteDetails();
                                DeliveryNoteMasterInfo objDeliveryNoteMasterInfo = new DeliveryNoteMasterInfo();
                                DeliveryNoteMasterSP objDeliveryNoteMasterSp = new DeliveryNoteMasterSP();
                                objDeliveryNoteMasterInfo = objDeliveryNoteMasterSp.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());
                                if (cmbPricingLevel.DataSource != null)
                                {
                                    DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                                    // The delivery note's pricing level and salesman are only
                                    // applied when that id exists in the bound list. Otherwise the
                                    // current selection stays as it is.
                                    if (dtbl.Select("pricingLevelId ='" + objDeliveryNoteMasterInfo.PricingLevelId + "'").Length > 0)
                                    {
                                        cmbPricingLevel.SelectedValue = objDeliveryNoteMasterInfo.PricingLevelId;
                                    }
                                }
                                // An empty EmployeeId means no salesman on the note, and the
                                // current salesman is kept.
                                if (cmbSalesMan.DataSource != null && objDeliveryNoteMasterInfo.EmployeeId != "")
                                {
                                    DataTable dtbl = (DataTable)cmbSalesMan.DataSource;
                                    if (dtbl.Select("employeeId ='" + objDeliveryNoteMasterInfo.EmployeeId + "'").Length > 0)
                                    {
                                        cmbSalesMan.SelectedValue = objDeliveryNoteMasterInfo.EmployeeId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI54:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbOrderorDeliveryNo);
                // An empty text here means the user cleared the source document. The currency
                // becomes editable again (multi-currency only), and the invoice falls back to the
                // party's currency.
                if (cmbOrderorDeliveryNo.Text == "")
                {
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    if (isFromOrder)
                    {
                        // Only rows carrying a detailsId are recorded in strArrOfRemove before the
                        // grid is cleared. Rows typed on this screen have none and are simply
                        // dropped.
                        foreach (DataGridViewRow drowItem in dgvProduct.Rows)
                        {
                            if ((drowItem.Cells["detailsId"].Value == null ? "" : drowItem.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = drowItem.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        // The grid is cleared only when its rows came from an order or delivery
                        // note. Rows the user typed by hand survive clearing the combo.
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();
                        objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI55:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region ContolEvents

        /// <summary>
        /// Tab/Right moves Clear → Delete → Close and Left moves back, skipping Delete while it is
        /// disabled. Those branches return false without calling base, so default tab order does
        /// not also move focus. Returning false for other keys lets them still reach the focused
        /// control. The Enter and Backspace handlers below depend on that.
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
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // base handles normal Tab/arrow movement elsewhere. Its own result is ignored.
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                if (btnClose.Focused)
                {
                    if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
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

        #region RichTextBox & DataGridView Events

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        // Lands on the amount cell of the last grid row. With no rows this throws
                        // and is reported below.
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI26:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter must be pressed twice in a row to leave the narration. The first press stays in
        /// the box as a new line, and any other key resets the count. Example: Enter, 'a', Enter
        /// leaves the count at 1, and focus stays.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou = inKeyPrsCou + 1;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI27:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #endregion

        #region ControlsEvents

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The Enter count restarts each time the narration is entered, so one press left
                // over from an earlier visit cannot combine with the next.
                inKeyPrsCou = 0;
                // Clearing the grid's selection and current cell means the remove link and Alt+D
                // find nothing to remove while the narration has focus.
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
                // Trimming drops the blank line left by the first Enter press and any spaces. The
                // caret is then put at the start of empty text or at the end of existing text.
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI28:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        // Enter leaves the grid only from the blank new row at the bottom, and
                        // only once there is at least one real row. It must be either on an empty
                        // product code or on the amount cell. Handled stops the grid also moving
                        // to the next cell.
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI29:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled) cmbCashOrParty.Focus();
                    else
                    {
                        txtCreditPeriod.Focus();
                    }
                }

            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI30:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
                // Checked separately from the chain above, because Alt+C is neither Back, Return
                // nor Space.
                if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI31:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbPricingLevel.Text.Trim() == "" || cmbPricingLevel.SelectionStart == 0)
                    {
                        if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                        {
                            cmbOrderorDeliveryNo.Focus();
                        }
                        else if (cmbSalesMode.Enabled)
                        {
                            cmbSalesMode.Focus();
                        }
                        else
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (!txtCustomer.ReadOnly)
                    {
                        txtCustomer.Focus();
                        txtCustomer.SelectionStart = 0;
                        txtCustomer.SelectionLength = 0;
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI84:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace is handled but does nothing, so the caret stays in the date field.
        /// </summary>
        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {

                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI60:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Unlike most fields, Backspace here always returns to the party combo, whatever the caret
        /// position. This handler has no try/catch, so an error here is not shown as a PI message.
        /// </summary>
        private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSalesMode.Enabled) cmbSalesMode.Focus();
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible) cmbOrderorDeliveryNo.Focus();
                else if (cmbPricingLevel.Enabled) cmbPricingLevel.Focus();
                else if (cmbSalesAcc.Enabled) cmbSalesAcc.Focus();
                else
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
        }

        /// <summary>
        /// Enter goes to the order/delivery combo whenever it is visible, without checking Enabled.
        /// The other handlers check both.
        /// </summary>
        private void cmbPurchaseMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCreditPeriod.Focus();
                txtCreditPeriod.SelectionStart = 0;
                txtCreditPeriod.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSalesMan.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Enabled)
                {
                    cmbSalesMode.Focus();
                }
                else
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // The caret check uses cmbSalesAcc, the combo this handler serves.
                if (cmbSalesAcc.Text.Trim() == "" || cmbSalesAcc.SelectionStart == 0)
                {
                    if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                    {
                        cmbOrderorDeliveryNo.Focus();
                    }
                    else if (cmbSalesMode.Enabled)
                    {
                        cmbSalesMode.Focus();
                    }
                    else
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void txtCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtCustomer.Text.Trim() == "" || txtCustomer.SelectionStart == 0)
                {
                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                    {
                        cmbOrderorDeliveryNo.Focus();
                    }
                    else if (cmbSalesMode.Enabled)
                    {
                        cmbSalesMode.Focus();
                    }
                    else
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                }
            }
        }

        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    // Assumes the grid always has at least one row to land on.
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbTaxType.Enabled && cmbTaxType.Visible)
                {
                    cmbTaxType.Focus();
                }
                else if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Enabled)
                {
                    cmbSalesMode.Focus();
                }
                else
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter from currency always starts product entry at the first row's product
                    // code.
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI32:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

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
            catch (Exception err)
            {
                DravitroMessage.Show("PI33:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Back from Cancel or Close skips Delete while it is disabled.
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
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
                if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
            }
        }
        #endregion

        #endregion

        #region KeyEvents

        private void frmSalesInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // The confirmation is shown only when the message-box setting is on. Otherwise
                    // Escape closes at once.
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
                    // Ctrl+S does not move focus, so the focused field's Leave handler never fires
                    // on its own. It is called here first so the pending value in that field is
                    // applied before btnSave_Click runs. A field not listed here is saved without
                    // its Leave logic.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    else if (cmbOrderorDeliveryNo.Focused)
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
                    else if (txtCreditPeriod.Focused)
                    {
                        txtCreditPeriod_Leave(sender, e);
                    }
                    else if (txtBillDis.Focused)
                    {
                        txtBillDis_Leave(sender, e);
                    }
                    else if (cmbPricingLevel.Focused)
                    {
                        cmbPricingLevel_Leave(sender, e);
                    }
                    else if (cmbSalesMan.Focused)
                    {
                        cmbSalesMan_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D does nothing while Delete is disabled, for example on an invoice not
                    // yet saved.
                    if (btnDelete.Enabled) btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // lnklblRemove_LinkClicked does not read its event args, so a blank link is
                    // enough to call it from the keyboard.
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs l = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, l);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI34:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region LinkLabelEvents

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    // Nothing is removed while the current cell is in the "check" column.
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, the current row is removed. With a single row,
                        // the grid is cleared instead, and only if that row has a product name.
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
                                    // Answering No returns focus to the grid and leaves the row in
                                    // place.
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
                        // Totals are recalculated after every path, including when the user
                        // answers No.
                        CalcTotalAmt();
                    }
                }

            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI38:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    }
}
