using System;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmPurchaseInvoice : Form
    {
        #region Keydown events

        #region Textbox and Combobox
        /// <summary>
        /// Switching the tax type rebuilds the per-product tax state. Both running tax figures are
        /// zeroed first, then the grid columns and cells are set for the new mode. Only after that
        /// are the tax grid and the totals recalculated.
        /// </summary>
        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty selection changes nothing, so the grid and totals keep their current
                // values.
                if (cmbTaxType.Text != "")
                {
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // Rows without a product code, including the placeholder row, are
                            // skipped. Tax id and type are reloaded from the product's branch
                            // details.
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo info = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = info.TaxId;
                                // A product whose tax type is "NA" gets an empty, locked tax-type
                                // cell. Any other type is shown and can be edited.
                                if (info.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = info.TaxType;
                                    dr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dr.Cells["taxType"].Value = null;
                                    dr.Cells["taxType"].ReadOnly = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // The new-row placeholder is skipped, so clearing tax values does not
                            // touch it.
                            if (!dr.IsNewRow)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                // The tax amount is set to 0 rather than null, unlike the other
                                // two cells.
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // The order matters: the tax grid is refilled before the current tax total,
                    // and the tax total before the bill total.
                    FillTaxGrid();

                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                // Each handler shows its own "PI" code with the exception message, so the failing
                // handler can be told apart.
                DravitroMessage.Show("PI79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Recomputes the bill-level tax from the tax grid. The last row whose mode is "Bill-Tax"
        /// wins. Its amount is that tax's rate applied to the sum of the amounts of the rows it is
        /// built on. For example, with a 5% bill tax built on rows holding 200 and 50, the amount
        /// is 200*5/100 + 50*5/100 = 12.5.
        /// </summary>
        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndx = -1;
                string taxId = "";
                if (dgvTax.Rows.Count > 0)
                {
                    // Scans every row without stopping, so if several rows are "Bill-Tax", the
                    // last one sets both taxId and rowIndx.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                taxId = dr.Cells["id"].Value.ToString();
                                rowIndx = dr.Index;
                            }
                        }
                    }
                    if (taxId != "")
                    {

                        decimal taxAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo info = SpTax.TaxMasterView(taxId);
                        DataTable dt = SPTaxDetails.TaxDetailsViewByTaxId(taxId);
                        // Each tax-details row names one selectedTaxId that this bill tax is
                        // computed on. Any grid row with that id and a non-null amount adds amt *
                        // Rate / 100.
                        foreach (DataRow dtrow in dt.Rows)
                        {
                            foreach (DataGridViewRow dr in dgvTax.Rows)
                            {
                                if (dr.Cells["id"].Value.ToString() == dtrow["selectedTaxId"].ToString())
                                {
                                    if (dr.Cells["amt"].Value != null)
                                    {
                                        taxAmt = taxAmt + (decimal.Parse(dr.Cells["amt"].Value.ToString()) * info.Rate) / 100;
                                    }
                                }
                            }
                        }
                        if (rowIndx != -1)
                        {
                            // The figure is rounded to 4 decimal places before it is kept in
                            // dTaxOfPrdTax and shown, so both hold the same value.
                            taxAmt = Math.Round(taxAmt, 4);
                            dTaxOfPrdTax = taxAmt;
                            // Setting a dgvTax cell value raises CellValueChanged, so this line
                            // can re-enter this handler.
                            dgvTax.Rows[rowIndx].Cells["amt"].Value = taxAmt.ToString();
                        }
                    }
                    // TaxTotal runs whenever the tax grid has rows, even when no bill-tax row was
                    // found.
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter moves forward through the header in this order: invoice date, cash or party,
        /// credit period, purchase mode, order/receipt no, tax type, purchase account, currency. It
        /// then goes to the first product cell. Disabled, read-only or hidden fields are skipped.
        /// </summary>
        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        // The first grid row must exist here. Its product-code cell becomes
                        // selected.
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace jumps to the previous field only when the box is blank or the caret is
                // at the start, so normal deletion still works.
                if (txtInvoiceNo.Text.Trim() == "" || txtInvoiceNo.SelectionStart == 0)
                {
                    // If the voucher date is read-only, Backspace stays in the invoice number.
                    if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Forward order from here matches the header chain: purchase mode, order/receipt no, tax
        /// type, purchase account, currency, then the grid.
        /// </summary>
        private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbPurchaseMode.Enabled)
                {
                    cmbPurchaseMode.Focus();
                }
                else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace goes back through cash or party and invoice date, and ends at the
                // invoice number.
                if (txtCreditPeriod.SelectionStart == 0 || txtCreditPeriod.Text.Trim() == "")
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtInvoiceDate.ReadOnly)
                    {
                        txtInvoiceDate.Focus();
                        txtInvoiceDate.SelectionStart = 0;
                        txtInvoiceDate.SelectionLength = 0;
                    }
                    else
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
        }
        /// <summary>
        /// On this combo, Backspace goes back at once, with no check of its text or caret. Space is
        /// handed to DropDownCombo.
        /// </summary>
        private void cmbPurchaseMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (!txtCreditPeriod.ReadOnly)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
                else if (cmbCashOrParty.Enabled)
                {
                    cmbCashOrParty.Focus();
                }
                else if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }
        /// <summary>
        /// Backspace here also goes back at once, through order/receipt no, purchase mode, credit
        /// period, cash or party and invoice date. It ends at the invoice number.
        /// </summary>
        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseMode.Enabled)
                {
                    cmbPurchaseMode.Focus();
                }
                else if (!txtCreditPeriod.ReadOnly)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
                else if (cmbCashOrParty.Enabled)
                {
                    cmbCashOrParty.Focus();
                }
                else if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }
        /// <summary>
        /// Backspace goes back only when the text is blank or the caret is at the start. It then
        /// follows the header chain in reverse.
        /// </summary>
        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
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
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbPurchaseAcc.Text.Trim() == "" || cmbPurchaseAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtInvoiceDate.ReadOnly)
                    {
                        txtInvoiceDate.Focus();
                        txtInvoiceDate.SelectionStart = 0;
                        txtInvoiceDate.SelectionLength = 0;
                    }
                    else
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        /// <summary>
        /// Errors raised while moving focus are shown with code PI60, not thrown.
        /// </summary>
        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace on a blank date, or with the caret at its start, returns to the
                    // invoice number.
                    if (txtInvoiceDate.Text.Trim() == "" || txtInvoiceDate.SelectionStart == 0)
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI60:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The bill discount sits between narration (before) and transportation (after).
        /// </summary>
        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0;
                txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
        }
        #endregion

        #region Buttons and Link label
        /// <summary>
        /// Tab and Right move forward through Clear, Delete (only if enabled) and Close. Left moves
        /// back through the same buttons.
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
                    // A focus move made here returns false.
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // Outside the button row, the base result is discarded. Tab, Right and Left
                    // report true; every other key reports false.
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
                // Keys other than Tab, Right and Left always report false, whatever the base
                // handling did.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }
        /// <summary>
        /// Backspace on empty narration, or at its start, returns to the amount cell of the grid's
        /// last row.
        /// </summary>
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
        /// Narration leaves on two Enter presses in a row. Any other character resets the count.
        /// For example, Enter, 'a', Enter leaves the counter at 1, so focus stays.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou += 1;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The Enter counter starts from zero each time the narration is entered, so a
                // stray Enter from before does not count.
                inKeyPrsCou = 0;
                // Clearing the grid's selection and current cell keeps a product cell from still
                // looking active while typing narration.
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
                // The text is trimmed on entry. The caret goes to the start when empty, else after
                // the last character.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter leaves the grid for narration only on the last row when it is the new-row
        /// placeholder and at least one other row exists.
        /// </summary>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == (dgvProduct.Rows.Count - 1))
                        {
                            // && binds tighter than ||. So the cursor on the amount cell is enough
                            // by itself, while the product-code cell qualifies only when amount is
                            // empty.
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                // Marking the key handled stops the grid's own Enter handling,
                                // which would otherwise also move the current cell.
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
        /// <summary>
        /// Enter on the voucher date always goes to the invoice number. Backspace is not handled
        /// here.
        /// </summary>
        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace on a blank combo, or at its start, returns to the invoice date, or to the
        /// invoice number when the date is read-only.
        /// </summary>
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        if (!txtInvoiceDate.ReadOnly)
                        {
                            txtInvoiceDate.Focus();
                            txtInvoiceDate.SelectionStart = 0;
                            txtInvoiceDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtInvoiceNo.Focus();
                            txtInvoiceNo.SelectionStart = 0;
                            txtInvoiceNo.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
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
                // This is a separate if, not part of the else-if chain, so Alt+C is checked
                // whatever other key branch ran. It sends F10, then opens the new-ledger action.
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
        /// <summary>
        /// Enter on the currency always goes to the first product cell. Backspace follows the
        /// header chain in reverse.
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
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
                        else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                        {
                            cmbOrderorReceiptNo.Focus();
                        }
                        else if (cmbPurchaseMode.Enabled)
                        {
                            cmbPurchaseMode.Focus();
                        }
                        else if (!txtCreditPeriod.ReadOnly)
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtInvoiceDate.ReadOnly)
                        {
                            txtInvoiceDate.Focus();
                            txtInvoiceDate.SelectionStart = 0;
                            txtInvoiceDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtInvoiceNo.Focus();
                            txtInvoiceNo.SelectionStart = 0;
                            txtInvoiceNo.SelectionLength = 0;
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

        /// <summary>
        /// Backspace on Save returns to the LR number.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Backspace on Cancel goes to Delete when it is enabled, else to Clear.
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
        /// <summary>
        /// Backspace on Clear returns to Save.
        /// </summary>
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
        #endregion

        #endregion
        
        #region KeyDown Events for Function

        /// <summary>
        /// Escape asks for confirmation only when the message-box setting is on; otherwise the form
        /// closes at once.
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
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // Ctrl+S saves without moving focus, so the focused field's Leave handler
                    // would not fire. It is called here first. Only one such handler runs, chosen
                    // in this order.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    else if (cmbOrderorReceiptNo.Focused)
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
                    else if (txtBillDis.Focused)
                    {
                        txtBillDis_Leave(sender, e);
                    }
                    else if (txtCreditPeriod.Focused)
                    {
                        txtCreditPeriod_Leave(sender, e);
                    }
                    else if (txtInvoiceDate.Focused)
                    {
                        txtInvoiceDate_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    // Save runs even when the focused control has no Leave handler in the list
                    // above.
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs ex = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, ex);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Removal is ignored when nothing is selected or the current cell is in the "check"
        /// column.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, only the current row is removed. Declining the
                        // prompt returns focus to the grid.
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
                                RemoveRow();

                        }
                        else
                        {
                            // With a single row, the grid is cleared only if that row has a
                            // product name. Otherwise nothing is removed.
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                        dgvProduct.Rows.Clear();
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }

                        }

                        // Totals are recalculated after any removal attempt, including a declined
                        // one.
                        CalcTotalAmt();

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Same close rule as Escape: confirm only when the message-box setting is on.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }
        
        #endregion
    }
}
