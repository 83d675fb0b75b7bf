using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmPurchaseInvoice : Form
    {
        #region Method for create datatable interestparameter

        /// <summary>
        /// Recreating the table discards any interest parameters already entered. It is called
        /// whenever party, invoice date or credit period change. The columns are created without a
        /// type, so they hold strings.
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                dtblInterestParameter = new DataTable();
                DataColumn dtcol1 = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dtcol1);
                DataColumn dtcol2 = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dtcol2);
                DataColumn dtcol3 = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dtcol3);
                DataColumn dtcol4 = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dtcol4);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI65:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region ShowFormMethods

        /// <summary>
        /// Called by the godown and batch popup with the rows for the current grid row's product.
        /// The stored table is updated before the quantities are parsed, so a parse failure (shown
        /// as PI21) leaves the table updated but the grid row unchanged. An empty dtblPrdDtls still
        /// removes this product's earlier batch rows but leaves the grid row as it was.
        /// </summary>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Batch rows for every other product are kept and this product's rows are
                    // replaced by the popup's, so reopening the popup for the same row does not
                    // add its quantities twice.
                    DataRow[] drModify = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");

                    if (drModify.Length > 0)
                    {
                        // Merging the selected rows into a fresh DataSet copies them, with their
                        // schema, into a new table. The rows returned by Select still belong to
                        // the old table.
                        DataSet ds = new DataSet();
                        ds.Merge(drModify);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        // With no rows left for other products, the Merge below takes both schema
                        // and rows from dtblPrdDtls.
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decQty = 0;
                    decimal decFreeQty = 0;
                    // Quantities add up across batches. For rows of 5 and 3 with free quantities 1
                    // and 0, the grid gets 8 and 1. Discount percent and rate come only from the
                    // first batch row.
                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        decQty += decimal.Parse(dr["qty"].ToString());
                        decFreeQty += decimal.Parse(dr["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = decFreeQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    // Running the end-edit handler as if the discount cell had been edited
                    // recalculates the row from the new quantity, rate and discount.
                    DataGridViewCellEventArgs cellArg = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    dgvProduct_CellEndEdit(this, cellArg);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each CallFrom method records its caller in its own field. CheckWhenQuiting returns to
        /// the first non-null one, checking them in a fixed order.
        /// </summary>
        public void CallFromPurchaseInvoiceRegister(frmPurchaseInvoiceRegister frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objfrmPurchaseInvoiceRegister = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                // While this flag is set, cmbOrderorReceiptNo_SelectedValueChanged ignores
                // changes, so setting the order or receipt combo while loading does not refill the
                // grid from that order or receipt.
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // Focus moves to the voucher date only when it is editable. Otherwise focus is
                // left unchanged.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromPurchaseInvoiceReport(rptPurchase frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptPurchase = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI81:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptDetailed = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromCashFlow(rptCashFlow frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptCashFlow = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromTaxReport(rptTaxReport frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objTaxReport = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromBillsPayabelReport(rptBillPayable frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptBillPayable = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptDayBook = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objVoucherSearch = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Runs on closing, and only when the form was opened from another window. The checks run
        /// in a fixed order, so if several caller fields were set, the register wins. The chosen
        /// caller is re-enabled and refreshed with FillGrid, so an update or deletion made here
        /// shows up there.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromOther)
                {
                    if (objfrmPurchaseInvoiceRegister != null)
                    {
                        objfrmPurchaseInvoiceRegister.Enabled = true;
                        objfrmPurchaseInvoiceRegister.Activate();
                        objfrmPurchaseInvoiceRegister.FillGrid();
                        objfrmPurchaseInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptPurchase != null)
                    {
                        objrptPurchase.Enabled = true;
                        objrptPurchase.Activate();
                        objrptPurchase.FillGrid();
                        objrptPurchase.BringToFront();
                    }
                    else if (objrptBillPayable != null)
                    {
                        objrptBillPayable.Enabled = true;
                        objrptBillPayable.Activate();
                        objrptBillPayable.FillGrid();
                        objrptBillPayable.BringToFront();
                    }
                    else if (objTaxReport != null)
                    {
                        objTaxReport.Enabled = true;
                        objTaxReport.Activate();
                        objTaxReport.FillGrid();
                        objTaxReport.BringToFront();
                    }
                    else if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Enabled = true;
                        objrptCashFlow.Activate();
                        objrptCashFlow.FillGrid();
                        objrptCashFlow.BringToFront();

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Counterpart of btnInterest_Click, which disabled this form. When isSave is false, the
        /// previous interest table is kept.
        /// </summary>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                this.Enabled = true;
                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI66:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FunctionForRowValidation

        /// <summary>
        /// A row counts as filled only when both product code and name are non-empty. A null cell
        /// value throws on ToString and counts as missing. Unfilled rows get "+" in the header and
        /// "x" in the check column. Filled rows are not unmarked here.
        /// </summary>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            string strCode = "";
            string strName = "";
            int inCheck = 0;
            try
            {
                strCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strCode != "")
                {
                    inCheck++;
                }
            }
            catch
            { }
            try
            {
                strName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strName != "")
                {
                    inCheck++;
                }
            }
            catch
            {
                // A null name is replaced with an empty string.
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            if (inCheck != 2)
            {
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion

        #region FunctionEvent


        private void frmPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave();
                // Frozen keeps the check column visible when the grid scrolls sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region dgvProduct
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    // The handler reads TextBoxControl, so this field must point at the current
                    // editing control.
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        string columnName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
                        if (columnName == "quantity" || columnName == "freeQty" || columnName == "rate" || columnName == "discountPer" || columnName == "discount")
                        {
                            // In numeric columns anything that is not a digit is rejected,
                            // including '-', so negatives cannot be typed. Backspace and '.' are
                            // handled by the checks that follow.
                            if (!(char.IsNumber(e.KeyChar)))
                            {
                                e.Handled = true;
                            }
                        }
                        //To allow backSpase key//
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        //To check "." presses more than once//
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CashOrParty
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty party after validation also drops any order or receipt link and resets
                // the balance display.
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    OrderClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Currency

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                // With no valid currency selected, PublicVariables._currencyId is used.
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region VoucherDate


        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                objDateValidation.DateValidationFunction(txtVoucherDate);
                // An empty date falls back to PublicVariables._currentDate in the same dd-MMM-yyyy
                // format the picker writes.
                if (txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region TextChanged

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Only whitespace-only text is cleared. Other text keeps its spaces.
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }


        #endregion

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The caret is put at the start with nothing selected.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region cmbCashOrParty

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change of party drops the order or receipt link first, even when the party
                // is cleared.
                OrderClear();
                if ((cmbCashOrParty.SelectedIndex != -1))
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While the combo is being bound, SelectedValue and Text can read as the
                        // type name "System.Data.DataRowView" rather than an id. Lookups are
                        // skipped then.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // The party's ledger sets the currency and credit period, overwriting
                            // what was entered.
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                            txtCreditPeriod.Text = infoAccountLedger.CreditPeriod.ToString();
                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                // The previous ledger's id is read from row 0 before
                                // CreatingInterestDatatable below throws those rows away. Swapping
                                // these two steps would lose it.
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strPurchaseInvoiceIdToEdit, "Purchase Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            CreatingInterestDatatable();
                        }
                    }
                    // The order or receipt list is refilled for the new party according to the
                    // purchase mode.
                    if (cmbPurchaseMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else if (cmbPurchaseMode.Text == "Against Receipt")
                    {
                        FillMaterialReceiptCombo();
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                // The flag is set before the caller window is re-enabled and refreshed.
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
                    // Backspace in an empty combo, or at its start, moves back to the nearest
                    // earlier field that can take input. The order tried is purchase mode, credit
                    // period, party, invoice date, then invoice number.
                    if (cmbOrderorReceiptNo.Text.Trim() == "" || cmbOrderorReceiptNo.SelectionStart == 0)
                    {
                        if (cmbPurchaseMode.Enabled)
                        {
                            cmbPurchaseMode.Focus();
                        }
                        else if (!(txtCreditPeriod.ReadOnly))
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!(txtInvoiceDate.ReadOnly))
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
                    // Return moves forward to the tax type (only when shown), then purchase
                    // account, then currency. Otherwise it goes to the first product code cell of
                    // the grid.
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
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
                    // Space opens the drop-down list.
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
                // Backspace moves back to the bill discount. Return moves forward to the LR
                // number.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace moves back to transportation. Return moves on to Save.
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
                if (!isOrderOrReceiptFil)
                {
                    // Null or empty selections are ignored. isFromOrder is set before filling, so
                    // clearing the combo later knows the grid rows came from the linked document.
                    // Any mode other than "Against Order" is read as a receipt.
                    if ((cmbOrderorReceiptNo.SelectedValue == null ? "" : cmbOrderorReceiptNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbOrderorReceiptNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorReceiptNo.Text != "System.Data.DataRowView")
                        {
                            isFromOrder = true;
                            if (cmbPurchaseMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                FillMaterialReceiptDetails();
                            }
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
                objComboValidation.CheckCollection(cmbOrderorReceiptNo);
                if (cmbOrderorReceiptNo.Text == "")
                {
                    // Currency is re-enabled only when multi-currency is on.
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    // Grid rows loaded from an order or receipt carry a detailsId, and those ids
                    // are recorded in strArrOfRemove before the grid is cleared. Rows without an
                    // id are dropped without a record.
                    if (isFromOrder)
                    {
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // Currency goes back to the party's currency. With no party, it goes back to
                    // the company currency, but only if that id exists in the currency list.
                    AccountLedgerInfo infoAccountLedger;
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        infoAccountLedger = new AccountLedgerInfo();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "NA" hides the order or receipt selector. Any other non-empty mode shows it,
            // relabels it and fills it with orders or receipts. Empty text changes nothing.
            if (cmbPurchaseMode.Text != "")
            {
                if (cmbPurchaseMode.Text == "NA")
                {
                    cmbOrderorReceiptNo.Visible = false;
                    lblOrderReceipt.Visible = false;
                }
                else
                {
                    cmbOrderorReceiptNo.Visible = true;
                    lblOrderReceipt.Visible = true;
                    if (cmbPurchaseMode.Text == "Against Order")
                    {
                        lblOrderReceipt.Text = "Order No :";
                        FillOrderCombo();
                    }
                    else
                    {
                        lblOrderReceipt.Text = "Receipt No :";
                        FillMaterialReceiptCombo();
                    }
                }
            }
        }

        private void txtInvoiceDate_Leave(object sender, EventArgs e)
        {
            try
            {
                objOtherDateValidation.DateValidationFunction(txtInvoiceDate, false);
                if (txtInvoiceDate.Text == "")
                {
                    txtInvoiceDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // strDate holds the date seen on first entry. A changed date resets the interest
                // parameters, because btnInterest_Click counts the due date from the invoice date.
                if (strDate != txtInvoiceDate.Text)
                {
                    strDate = txtInvoiceDate.Text;
                    CreatingInterestDatatable();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI59:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            try
            {
                // The first value seen is kept so txtCreditPeriod_Leave can tell whether the
                // period changed. A zero or unparseable period is shown empty for typing.
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                if (int.Parse(txtCreditPeriod.Text) == 0)
                {
                    txtCreditPeriod.Text = "";
                }
            }
            catch
            {
                txtCreditPeriod.Text = "";
            }
        }

        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo infoLedger = new AccountLedgerInfo();
                    infoLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = infoLedger.CreditPeriod.ToString();

                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }

        private void btnAdditional_Click(object sender, EventArgs e)
        {
            try
            {
                // lblTotal carries the currency text, which is removed before parsing. A total of
                // 1250.00 followed by the currency name yields 1250.00. A zero total opens
                // nothing.
                decimal decPILedgerBillable = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                if (decPILedgerBillable != 0)
                {
                    // This form stays disabled while the additional cost form is open. Here it is
                    // re-enabled only on error.
                    this.Enabled = false;
                    frmAdditionalcost frm = new frmAdditionalcost();
                    frm.MdiParent = MDIValtaTra.MDIObj;
                    frm.WindowState = FormWindowState.Normal;
                    frm.Show();
                    // Show raises the child's Load first, so the data passed here arrives after
                    // Load has run.
                    frm.CallFromPIForm(this, dtblAdditionalCost, decPILedgerBillable);
                    frm.Activate();
                    frm.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI62:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Totals and tax depend on the selected currency and are recalculated on every change.
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }

        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalFieldKeypress(sender, e);
        }

        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero or unparseable discount is shown empty for typing. Leaving restores "0"
                // for invalid text and recalculates totals.
                if (decimal.Parse(txtBillDis.Text) == 0)
                {
                    txtBillDis.Text = "";
                }
            }
            catch
            {
                txtBillDis.Text = "";
            }
        }

        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }

        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    // Opens only when interest calculation is on and the party passes
                    // PartyandInterestCheck. The date passed is the invoice date plus the credit
                    // period, for example the invoice date plus 30 days for a period of 30.
                    // Parsing comes before the form is disabled, so a bad date or period is
                    // reported as PI78 with the form still usable.
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        DateTime dtInvoiceDate = DateTime.Parse(txtInvoiceDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters ObjfrmInterestParameters = new frmInterestParameters();
                        ObjfrmInterestParameters.MdiParent = MdiParent;
                        ObjfrmInterestParameters.CallThisFormFromPI(this, dtblInterestParameter, cmbCashOrParty.SelectedValue.ToString(), dtInvoiceDate);
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI78:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtInvoiceDate_Enter(object sender, EventArgs e)
        {
            // Keeps only the first date seen, which txtInvoiceDate_Leave compares against.
            if (strDate == "")
            {
                strDate = txtInvoiceDate.Text;
            }
        }
        #endregion
    }
}
