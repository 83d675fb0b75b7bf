using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ValtaTra;

namespace ValtaTra
{
	internal partial class frmPackageSale : System.Windows.Forms.Form
	{
		private void cmbOrderorReceiptNo_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				objComboValidation.CheckCollection(cmbOrderorDeliveryNo);

				// Runs only when the order number has been cleared; a filled number leaves the
				// grid and currency as they are.
				if (cmbOrderorDeliveryNo.Text == "")
				{
					//enable the currency combo for leaving from the order no also if no row added to the grid
					if (SettingsInfo._multiCurrency)
					{
						cmbCurrency.Enabled = true;
					}

					// Rows loaded from an order are dropped when the order number is cleared,
					// together with the flag and the detail table.
					if (isFromOrder)
					{
						foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
						{
							if ((dgvRow.Cells["detailsId"].Value == null ? "" : dgvRow.Cells["detailsId"].Value.ToString()) != "")
							{
								// inArrOfRemoveIndex is not reset here, so ids from repeated
								// clears accumulate, and the array needs a slot for each one.
								strArrOfRemove[inArrOfRemoveIndex] = dgvRow.Cells["detailsId"].Value.ToString();
								inArrOfRemoveIndex++;
							}
						}
						// The detail ids must be collected before this clear, because clearing the
						// rows discards them.
						dgvProduct.Rows.Clear();
						isFromOrder = false;
						dtblGdnAndBthDetails = new DataTable();
					}

					//to load the currency for the selected cash or party

					if (cmbCashOrParty.SelectedValue != null)
					{
						// The currency follows the selected cash or party ledger.
						AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();
						objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());

						cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
					}
					else
					{
						// The default currency is applied only when the combo's table contains it.
						if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
						{
							cmbCurrency.SelectedValue = PublicVariables._currencyId;
						}
					}

				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI55:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		/// <summary>
		/// Tab or Right moves Clear to Delete (or Close when Delete is disabled) to Close, and Left
		/// walks back the same chain; other controls fall through to the default handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{

			if (keyData == Keys.Tab || keyData == Keys.Right)
			{
				//if Tab key is pressed on btnClear focus goes to delete or close button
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
					// Focus was already moved by hand, so the default tab handling is skipped for
					// these buttons.
					return false;
				}
				else if (btnDelete.Focused)
				{
					btnClose.Focus();
					return false;
				}
				else
				{
					//process the tab key if focus changes to another control
					base.ProcessDialogKey(keyData);
					// Returning true marks Tab, Right or Left as handled once base has moved
					// focus, so the key does not also reach the control.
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
					//if left key is pressed on delete focus goes to clear button
					btnClear.Focus();
					return false;
				}
				else
				{
					//process the left key if focus changes to another control
					base.ProcessDialogKey(keyData);
					return true;
				}

			}
			else
			{
				// Base runs, but false is returned, so keys such as Enter and Backspace still
				// reach the KeyDown handlers that drive navigation.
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
						// With no rows the index is -1; the resulting exception is shown as PI26.
						dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI26:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
		{

			try
			{
				if (e.KeyChar == '\r')
				{
					// Counts consecutive Enter presses; any other key resets it, so Enter, "a",
					// Enter leaves the count at 1 and focus stays here.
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI27:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtNarration_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Resets the count so Enter presses from an earlier visit do not carry over.
				inKeyPrsCou = 0;
				dgvProduct.ClearSelection();
				// Clearing the current cell keeps the grid from showing an active cell while the
				// narration has focus.
				dgvProduct.CurrentCell = null;
				txtNarration.Text = txtNarration.Text.Trim();

				if (txtNarration.Text == "")
				{
					//cursor moves to start position
					txtNarration.SelectionStart = 0;
					txtNarration.Focus();
				}
				else
				{
					//cursor moves to end position
					txtNarration.SelectionStart = txtNarration.Text.Length;
					txtNarration.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI28:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				//move the cursor to narration box when reach the end row of datagridview control
				if (e.KeyCode == Keys.Return)
				{
					if (dgvProduct.CurrentRow != null)
					{
						// Only acts on the new-row placeholder at the bottom, and only when at
						// least one real row sits above it.
						if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
						{
							// && binds tighter than ||, so the empty-amount test applies only to
							// the productCode cell; Enter in the amount cell of the last row
							// always moves on to the narration.
							if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
							{
								txtNarration.Focus();
								dgvProduct.ClearSelection();
								// Marks the key handled so the grid does not also move its own
								// selection.
								e.Handled = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI29:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{

				if (e.KeyCode == Keys.Return)
				{
					cmbCashOrParty.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI30:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

				// This is checked apart from the Back, Return and Space chain, so Alt+C opens a
				// new ledger from this combo.
				if (e.Alt && e.KeyCode == Keys.C)
				{

					SendKeys.Send("{F10}");
					btnNewLedger_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI31:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

						// Backspace walks back to the nearest field that can take focus, skipping
						// hidden or disabled ones in the reverse of the Enter order.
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI84:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					cmbCashOrParty.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI60:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter order: credit period, pricing level, sales account, customer, tax type,
				// salesman, then currency and the grid; disabled, hidden or read-only fields are
				// skipped.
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
			else if (e.KeyCode == Keys.Back)
			{
				cmbCashOrParty.Focus();
			}
		}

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
				// Backspace moves back only when the text is empty or the caret sits at the start,
				// so ordinary deleting still works.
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
				// Currency is in the Enter chain only when it is enabled, which is the case with
				// multi-currency on and the order number cleared.
				if (cmbCurrency.Enabled)
				{
					cmbCurrency.Focus();
				}
				else
				{
					dgvProduct.Focus();
					// Rows[0] needs at least one row in the grid, such as the new-row placeholder.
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

		private void cmbCurrency_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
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
				DravitroMessage.Show("PI32:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI33:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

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

		private void frmSalesInvoice_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					if (SettingsInfo._messageBox)
					{
						if (DravitroMessage.Show("Do you want to close?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
					// Saving by shortcut does not move focus, so the focused field's Leave handler
					// would never run; it is called here first so its value is applied before
					// btnSave_Click.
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
					// The shortcut follows the button's state, so a disabled Delete cannot be
					// triggered from the keyboard.
					if (btnDelete.Enabled) btnDelete_Click(sender, e);
				}
				else if (e.Alt && e.KeyCode == Keys.D)
				{
					SendKeys.Send("{F10}");
					// An empty link is built only to match the handler's signature.
					LinkLabel.Link objLink = new LinkLabel.Link();
					LinkLabelLinkClickedEventArgs objLinkLableArg = new LinkLabelLinkClickedEventArgs(objLink);
					lnklblRemove_LinkClicked(sender, objLinkLableArg);
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI34:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void lnklblRemove_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
				{
					// No row is removed while the current cell is in the check column.
					if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
					{
						// With more than one row the current row is removed; with a single row the
						// whole grid is cleared instead.
						if (dgvProduct.RowCount > 1)
						{
							//if the datagrid has more than one row, remove the selected row else clear the datagrid
							if (SettingsInfo._messageBox)
							{
								if (DravitroMessage.Show("Do you want to remove current row?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
							// This unbraced if governs the whole confirm-or-clear block below, so
							// a row with no product name is never cleared.
							if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
								if (SettingsInfo._messageBox)
								{
									if (DravitroMessage.Show("Do you want to remove current row?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
									{
										//clear all the rows if the datagrid has only one row
										dgvProduct.Rows.Clear();
									}
								}
								else
								{
									dgvProduct.Rows.Clear();
								}
						}
						// Totals are recalculated even when the removal was declined.
						CalcTotalAmt();
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI38:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			if (SettingsInfo._messageBox)
			{
				if (DravitroMessage.Show("Do you want to close?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			// In the demo, saving only shows this notice and never stores the invoice.
			DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
		}

		private void btnDelete_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool isToDelete = true;
				// Answering Yes reopens the financial year at once, before the delete confirmation
				// and privilege check, so the year stays open even if the delete is then declined
				// or refused.
				if ((PublicVariables._closed))
				{
					if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
					{
						FinancialYearSP spFinancialYear = new FinancialYearSP();
						spFinancialYear.FinancialYearchangeStatus(false);
						isToDelete = true;
					}
					else
					{
						isToDelete = false;
					}
				}
				if (isToDelete)
				{
					if (SettingsInfo._messageBox)
					{
						if (DravitroMessage.Show("Do you want to delete?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
						{
							// The privilege is checked only after the user confirms.
							if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
							{
								DeleteSalesInvoice();
							}
							else
							{
								DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
							}
						}
					}
					else
					{
						if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
						{
							DeleteSalesInvoice();
						}
						else
						{
							DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
						}
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI42:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void btnClear_Click(System.Object sender, System.EventArgs e)
		{
			ClearSalesInvoice();
			// The detail table is reset here as well, matching the reset done when the order
			// number is cleared.
			dtblGdnAndBthDetails = new DataTable();
		}

		private void btnSearch_Click(System.Object sender, System.EventArgs e)
		{
			SearchProduct();
		}

		private void btnNewLedger_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
				{
					if (cmbCashOrParty.SelectedValue != null)
					{
						// Records the party selected before the ledger form opens; it is empty
						// when none is selected.
						strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
					}
					else
					{
						strOldLedgerId = "";
					}
					frmAccountLedger objThis = new frmAccountLedger();
					objThis.MdiParent = MdiParent;
					objThis.CallThisFormFromPackageSale(this);
					// The form stays disabled while the ledger form is open.
					this.Enabled = false;
				}
				else
				{
					DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
				}
			}
			catch (Exception ex)
			{
				// Re-enables the form so a failure in opening the ledger form cannot leave it
				// locked.
				this.Enabled = true;
				DravitroMessage.Show("PI43" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}
	}
}
