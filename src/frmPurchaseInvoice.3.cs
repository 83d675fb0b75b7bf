#region NameSpaces

using System;
using System.Windows.Forms;
using System.Data;
using DBOperations;

#endregion

namespace ValtaTra
{
    #region Classdeclaration

    internal partial class frmPurchaseInvoice : Form
    {
        #region User defined functions

        //The below function is used to clear the form's controls
        public void ClearPurchaseInvoice()
        {
            try
            {
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strCrdPeriod = "";
                strPurchaseInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtInvoiceNo.Text = "";
                // These boxes are reset to "0" rather than emptied because the totals code parses
                // them as decimals.
                txtCreditPeriod.Text = txtBillDis.Text = txtAddtional.Text = "0";
                cbxOptional.Checked = false;
                // Labels keep the "amount currency" format that CalCurrtaxTotal strips when
                // reading lblTotal back.
                lblTotal.Text = lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtInvoiceDate.ReadOnly = false;
                dtpInvoiceDate.Enabled = true;
                txtCreditPeriod.ReadOnly = false;
                // These are unlocked again because loading a saved invoice can leave them disabled
                // or read-only.
                cmbPurchaseMode.Enabled = cmbOrderorReceiptNo.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;

                // The currency combo is unlocked only with multi-currency on; otherwise it keeps
                // its current state.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                if (isFromOther)
                {
                    // The screens referenced below are closed and their references cleared, and
                    // the flag is reset so this happens only once per opening.
                    if (objfrmPurchaseInvoiceRegister != null)
                    {
                        objfrmPurchaseInvoiceRegister.Close();
                        objfrmPurchaseInvoiceRegister = null;
                    }
                    if (objrptPurchase != null)
                    {
                        objrptPurchase.Close();
                        objrptPurchase = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    if (objrptDetailed != null)
                    {
                        objrptDetailed.Close();
                        objrptDetailed = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
                    }
                    if (objrptBillPayable != null)
                    {
                        objrptBillPayable.Close();
                        objrptBillPayable = null;
                    }
                    if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Close();
                        objrptCashFlow = null;
                    }
                    isFromOther = false;
                    BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the selected product's details to the gridview.
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool bflag;
                foreach (DataRow dtr in dtblProduct.Rows) //This loop is used to add the selected rows to grid
                {
                    bflag = true;
                    // A product already present in the grid is skipped, so picking it again does
                    // not add a second row; the placeholder row has a null code and is ignored.
                    foreach (DataGridViewRow dgr in dgvProduct.Rows)
                    {
                        if (dgr.Cells["productCode"].Value != null)
                            if (dgr.Cells["productCode"].Value.ToString() == dtr.ItemArray[0].ToString())
                            {
                                bflag = false;
                            }
                    }
                    if (bflag)
                    {
                        dgvProduct.Rows.Add();
                        // The grid keeps its empty new-row placeholder as the last row, so the row
                        // just added by Rows.Add() is always at Count - 2; every "Count - 2" below
                        // depends on that placeholder staying enabled.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The current cell must point at the new row's product cell before the
                        // product combo is filled, and the product code is written only after;
                        // keep this order.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtr.ItemArray[0].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value =
                            SPProduct.ProductRateForPurchase(dtr.ItemArray[0].ToString()).ToString();
                    }
                }
                dgvProduct.Focus();
                // Rows[0] always exists because of the placeholder row, even when no product was
                // added.
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is call frmProductPopUp
        public void SearchProduct()
        {
            try
            {
                frmProductPopUp objfrmpro = new frmProductPopUp();
                // Any product popup already open is closed so that only one is open at a time.
                frmProductPopUp objfrmProPopUp = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (objfrmProPopUp != null)
                {
                    objfrmProPopUp.Close();
                }
                objfrmpro.CallFromPurchaseInvoice(this);
                objfrmpro.Cursor = Cursors.Default;
                objfrmpro.MdiParent = MdiParent;
                // This form stays disabled after the popup is set up; nothing in this method
                // re-enables it.
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to pass godown and batch details while calling frmInvoiceGodownAndBatchPopUp
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // No popup is opened while the form is closing.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp objGodownAndBatchPopUp = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtbl = new DataTable();
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        // Single quotes are doubled so the product code stays one string literal
                        // in the DataTable filter; a null code filters on an empty string.
                        DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode ='" + (strPrdCode ?? "").Replace("'", "''") + "'");
                        if (drow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            // Merging the matching rows into a new DataSet copies them into a
                            // separate table, so the popup gets only this product's rows.
                            ds.Merge(drow);
                            dtbl = ds.Tables[0];
                        }
                    }
                    string strOrderDtlsId = dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value.ToString();
                    // A missing link is normalised to "NA"; the popup is opened in its receipt
                    // mode only when the invoice is against a receipt and this row came from a
                    // receipt line.
                    strOrderDtlsId = strOrderDtlsId == "" ? "NA" : strOrderDtlsId;
                    if (cmbPurchaseMode.Text == "Against Receipt" && strOrderDtlsId != "NA")
                    {
                        objGodownAndBatchPopUp.CallFromPurchaseInvoice(this, strPrdCode, dtbl, true);
                    }
                    else
                    {
                        objGodownAndBatchPopUp.CallFromPurchaseInvoice(this, strPrdCode, dtbl, false);
                    }
                    objGodownAndBatchPopUp.Cursor = Cursors.Default;
                    objGodownAndBatchPopUp.MdiParent = MdiParent;
                    Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                //Fills the combo box
                FillCashOrPartyCombo();
                //These conditions are to return control to the textbox and set the value of combo
                if (strLederId != "")
                {
                    cmbCashOrParty.SelectedValue = strLederId;
                }
                else if (strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                else
                {
                    cmbCashOrParty.SelectedIndex = -1;
                }
                // When the returned id is not in the refreshed list, SelectedValue stays null, so
                // the previously chosen ledger is restored instead.
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                cmbCashOrParty.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the intrest datatable
        public void FillInterestParameterDatatable()
        {
            try
            {
                //Create the intrest parameter datatable
                CreatingInterestDatatable();
                IntrestParameterSettingsSP objSPInterest = new IntrestParameterSettingsSP();
                DataTable dtbl = objSPInterest.InterestParameterByVoucherTypeAndVoucherNoWithConversion(
                    "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                if (dtbl.Rows.Count > 0)
                {
                    for (int inI = 0; inI < dtbl.Rows.Count; inI++)
                    {
                        DataRow dr = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(dr);
                        dr["LedgerId"] = dtbl.Rows[inI]["ledgerId"].ToString();
                        dr["From"] = dtbl.Rows[inI]["FromDate"].ToString();
                        dr["To"] = dtbl.Rows[inI]["ToDate"].ToString();
                        dr["Interest"] = dtbl.Rows[inI]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        //The below function is used to fill the controls values.
        public void PurchaseInvoiceView()
        {
            try
            {
                // While this is true, FillOrderDetails and FillMaterialReceiptDetails return
                // without touching the grid, so setting the order or receipt combo below cannot
                // replace the saved rows with order or receipt lines.
                isEditFill = true;
                FillTaxGrid();
                DataTable dtbl =
                    SPPurchaseMaster.PurchaseMasterViewByPurchaseMasterId(strPurchaseInvoiceIdToEdit);
                // A missing master row makes Rows[0] throw, and the catch reports PI18.
                txtVoucherNo.Text = dtbl.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtbl.Rows[0]["additionalCost"].ToString();
                txtBillDis.Text = dtbl.Rows[0]["billDiscount"].ToString();
                txtInvoiceNo.Text = dtbl.Rows[0]["vendorInvoiceNo"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                txtInvoiceDate.Text = dtbl.Rows[0]["invoiceDate"].ToString();
                cmbPurchaseAcc.SelectedValue = dtbl.Rows[0]["purchaseAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
               
                strDate = dtbl.Rows[0]["invoiceDate"].ToString();
                txtCreditPeriod.Text = dtbl.Rows[0]["creditPeriod"].ToString();
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                // bool.Parse accepts only "True" or "False" (any case); anything else throws and
                // the catch reports PI18.
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                // "NA" is the stored value for "no link"; an order link is checked first, so it
                // wins if both ids are set. Both cases set isFromOrder and lock the currency.
                if (dtbl.Rows[0]["orderMasterId"].ToString() != "NA")
                {
                    cmbPurchaseMode.Text = "Against Order";
                    cmbOrderorReceiptNo.SelectedValue = dtbl.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else if (dtbl.Rows[0]["receiptMasterId"].ToString() != "NA")
                {
                    cmbPurchaseMode.Text = "Against Receipt";
                    cmbOrderorReceiptNo.SelectedValue = dtbl.Rows[0]["receiptMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else
                {
                    cmbPurchaseMode.Text = "NA";
                }

                // A master marked "y" locks the party, the currency and the voucher date.
                if (dtbl.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }
           
                DataTable dtblProduct
                    = SPPurchaseDetails1.PurchaseDetails1ViewByPurchaseMasterId(strPurchaseInvoiceIdToEdit);
              
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["purchaseDetails1Id"].ToString();
                    if (dr["receiptDetails1Id"].ToString() != "NA")
                    {
                       dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["receiptDetails1Id"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["orderDetails1Id"].ToString();
                    }
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    // The free quantity column is shown as soon as any loaded row has a non-zero
                    // free quantity, and it is not hidden again here.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dr["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();

                    // A combo cell only shows values present in its column's data source, so a
                    // saved tax missing from the current list is added to that source before the
                    // cell is set.
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    else
                    {
                        DataRow row = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dr["taxId"].ToString());
                        row["taxId"] = objTaxMasterInfo.TaxId;
                        row["taxName"] = objTaxMasterInfo.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(row);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    }
                    // A row tax type of "NA" is shown as an empty read-only cell; any other value
                    // stays editable.
                    if (dr["taxType"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dr["taxType"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                    }
                    DataGridViewCellEventArgs eventArgs = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                    // Calls the end-edit handler as if the user had just left the discount cell of
                    // this row, so each loaded row goes through the same handler a manual edit
                    // would.
                    dgvProduct_CellEndEdit(this, eventArgs);
                    // A detail row marked "y" has its product code locked, and the mode and order
                    // or receipt selectors are locked when an order or receipt is selected.
                    if (dr["Refer"].ToString() == "y")
                    {
                        if (cmbOrderorReceiptNo.SelectedValue != null)
                        {
                            cmbOrderorReceiptNo.Enabled = false;
                            cmbPurchaseMode.Enabled = false;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }
                //The below register datatable is used to send the values to the frmInvoiceGodownAndBatchPopUp form
                dtblGdnAndBthDetails = new DataTable();
                dtblGdnAndBthDetails
                    = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterId(
                        strPurchaseInvoiceIdToEdit);



                //Fill Additional Cost Datatable
                AdditionalCostSP objAdditionalCost = new AdditionalCostSP();
                DataTable dtblAdditional = new DataTable();
                dtblAdditional = objAdditionalCost.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strPurchaseInvoiceIdToEdit);
                // The additional cost table is recreated first, so earlier rows are discarded
                // before the saved costs are copied in.
                CreateDataTableFroAdditionalCost();
                foreach (DataRow drw in dtblAdditional.Rows)
                {
                    DataRow dr = dtblAdditionalCost.NewRow();
                    dr["costId"] = drw["costId"];
                    dr["ledgerId"] = drw["ledgerId"];
                    dr["amount"] = drw["amount"];
                    dtblAdditionalCost.Rows.Add(dr);
                }

                //Fill Intrest Datatable
                FillInterestParameterDatatable();

                // SelectedValue must be set by now; if it is null, ToString() throws and the catch
                // reports PI18.
                if (Spinterest.InterestParameterReferenceCheck(strPurchaseInvoiceIdToEdit,
                        "Purchase Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }

                // Once party balances refer to this invoice, the party, invoice date and credit
                // period are locked.
                if (SPPartyBalance.PartyBalanceAgainstReferenceCheck(strPurchaseInvoiceIdToEdit,
                        "Purchase Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    dtpInvoiceDate.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                    txtInvoiceDate.ReadOnly = false;
                }

                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
          
        }

        //The below function is used to fill the tax grid in tax column
        private void FillTaxInGrid()
        {
            try
            {
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to show the tax details in the tax grid when tax type is either bill or product
        private void FillTaxGrid()
        {
            try
            {
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
                // Tax type text drives both visibility and which taxes are listed; any other text
                // leaves the grid empty and visibility unchanged.
                if (cmbTaxType.Text == "NA")
                {
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                }
                else if (cmbTaxType.Text == "Applicable to product")
                {
                    dgvTax.Visible = true;
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                }
                foreach (DataRow dr in dtbl.Rows)
                {
                    dgvTax.Rows.Add();
                    // This grid has no placeholder row, so the row just added is at Count - 1.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dr["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dr["taxName"].ToString();
                    // Amounts start at "0"; CalCurrtaxTotal fills them in later.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value
                        = dr["calculatingMode"].ToString();

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the order details in gridview
        public void FillOrderDetails()
        {
            try
            {
                if (!isEditFill)
                {
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            // Saved detail ids are recorded before the grid is cleared, because
                            // the ids would be lost with the rows; rows without a detailsId were
                            // never saved and are not recorded. If the array is full, the write
                            // throws and the catch reports PI20.
                            strArrOfRemove[inArrOfRemoveIndex] = dr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    DataTable dtbl = SPPurchaseOrderMaster.PurchaseOrderMasterViewByOrderMasterId(cmbOrderorReceiptNo.SelectedValue.ToString());
                    // Fields from the order results are read by position (17 is the currency, 0
                    // the detail id, 2 the product code, 3 quantity, 4 free quantity, 5 rate, 7
                    // amount), so these indexes depend on the column order those calls return.
                    cmbCurrency.SelectedValue = dtbl.Rows[0].ItemArray[17].ToString();
                    cmbCurrency.Enabled = false;
                    DataTable dtbl1 = SPPurchaseOrderDetails1.PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    foreach (DataRow dr in dtbl1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value
                            = dr.ItemArray[0].ToString();

                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,
                                                                               PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value
                            = dr.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value
                            = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value
                            = dr.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value
                            = dr.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value
                            = dr.ItemArray[7].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;

                        //The below register datatable is used to send the values to the frmInvoiceGodownAndBatchPopUp form
                        DataRow drow = dtblGdnAndBthDetails.NewRow();
                        drow["prdCode"] = dr.ItemArray[2].ToString();
                        drow["modeId"] = "NA";
                        drow["id"] = "";
                        drow["godown"] = "";
                        drow["batch"] = "NA";
                        drow["mfd"] = "";
                        drow["expd"] = "";
                        drow["qty"] = dr.ItemArray[3].ToString();
                        drow["freeQty"] = dr.ItemArray[4].ToString();
                        // The unit values are read back from the grid after the product code is
                        // set; if either cell is still null, ToString() throws and the rest of the
                        // order lines are not loaded.
                        drow["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        drow["rate"] = dr.ItemArray[5].ToString();
                        drow["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();
                        drow["disPer"] = "0";
                        dtblGdnAndBthDetails.Rows.Add(drow);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the material receipt detail in gridview

        public void FillMaterialReceiptDetails()
        {
            try
            {
                if (!isEditFill)
                {
                    dgvProduct.Rows.Clear();
                    DataTable dtbl = SPMaterialReceiptMaster.MaterialReceiptMasterViewByReceiptMasterId(cmbOrderorReceiptNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbCurrency.Enabled = false;
                    DataTable dtbl1 = SPMaterialReceiptDetails1.MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    foreach (DataRow dr in dtbl1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value
                            = dr.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,
                                                                               PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value
                            = dr.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value
                            = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value
                            = dr.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value
                            = dr.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value
                            = dr.ItemArray[7].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                    // The godown and batch table is replaced entirely by the receipt's own
                    // remaining entries, so the empty table created above does not survive.
                    dtblGdnAndBthDetails = SPMaterialReceiptDetails2.MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI58:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to calculate tax total when the grid has taxtype grid has been popuplated
        private void TaxTotal()
        {
            try
            {
                decimal dtax = 0;
                foreach (DataGridViewRow dr in dgvTax.Rows)
                {

                    if (dr.Cells["amt"].Value != null)
                    {
                        // Null amounts are skipped, but an empty string would make decimal.Parse
                        // throw.
                        dtax = dtax + decimal.Parse(dr.Cells["amt"].Value.ToString());
                    }
                }
                // Tax totals are rounded to 4 decimal places, as in CalCurrtaxTotal and
                // CalcTotalAmt.
                dtax = Math.Round(dtax, 4);
                lblTaxAmt.Text = dtax.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI76:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to calculate the tax amounts shown in the tax grid
        private void CalCurrtaxTotal()
        {
            try
            {
                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dgrTax in dgvTax.Rows)
                    {
                        decimal taxTotal = 0;
                        foreach (DataGridViewRow dgrProduct in dgvProduct.Rows)
                        {
                            if ((dgrProduct.Cells["taxAmt"].Value != null) && (dgrProduct.Cells["tax"].Value != null))
                            {
                                if ((dgrProduct.Cells["taxAmt"].Value.ToString() != "") && (dgrProduct.Cells["tax"].Value.ToString() != ""))
                                {
                                    // Each tax row's amount is the sum of taxAmt over the product
                                    // rows carrying that tax id. Example: two rows with tax T1 and
                                    // tax amounts 12.5 and 7.25 give 19.75 for T1.
                                    if (dgrProduct.Cells["tax"].Value.ToString() == dgrTax.Cells["id"].Value.ToString())
                                    {
                                        taxTotal += decimal.Parse(dgrProduct.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        taxTotal = Math.Round(taxTotal, 4);
                        dgrTax.Cells["amt"].Value = taxTotal.ToString();
                    }
                }
                if (cmbTaxType.Text == "Applicable to bill")
                {

                    // The bill tax base is the product total read back from lblTotal with the
                    // currency suffix stripped, so lblTotal must already hold the new total;
                    // CalcTotalAmt writes it before calling this. If the currency text is empty,
                    // Replace throws and the catch reports PI77. Example: total 1000 at rate 5
                    // gives a tax of 50.
                    decimal gTotal = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (dgvTax.Rows.Count > 0)
                    {
                        // Only the first tax row is used in bill mode; any further bill taxes keep
                        // the "0" set by FillTaxGrid.
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = gTotal * objTaxMasterInfo.Rate / 100;
                        dBillTax = Math.Round(dBillTax, 4);
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI77:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to find total amount  of all products in gridview
        private void CalcTotalAmt()
        {
            try
            {
                decimal dTotal = 0;
                foreach (DataGridViewRow dr in dgvProduct.Rows)
                {
                    // Rows whose check cell holds "x" are left out of the total; empty or null
                    // amounts count as zero.
                    if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dr.Cells["amount"].Value != null)
                        {
                            if (dr.Cells["amount"].Value.ToString() != "")
                            {
                                dTotal += decimal.Parse(dr.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }
                lblTotal.Text = dTotal.ToString() + " " + cmbCurrency.Text;
                // Grand total before tax = product total - bill discount + additional cost. An
                // empty or non-numeric text box makes decimal.Parse throw, which is why the clear
                // routine resets these boxes to "0".
                dTotal = dTotal - decimal.Parse(txtBillDis.Text) + decimal.Parse(txtAddtional.Text);
                lblGrand.Text = dTotal.ToString() + " " + cmbCurrency.Text;
                CalCurrtaxTotal();
                // Only one tax figure is added, chosen by tax type; dTaxOfPrdTax is not set in
                // this method, so its value comes from elsewhere. Example: total 1000, discount
                // 50, additional 20 and bill tax 50 give 1020.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    dTotal = dTotal + dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    dTotal = dTotal + dBillTax;
                }
                dTotal = Math.Round(dTotal, 4);
                lblGrand.Text = dTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                // The form is re-enabled on failure so that a calculation error here never leaves
                // it disabled.
                Enabled = true;
                DravitroMessage.Show("PI63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox objTextbox = (TextBox)sender;
                // Only the digits 0-9 (the characters between '/' and ':') and backspace (char 8)
                // pass through unchanged; every other key, including '-', is blocked.
                if ((e.KeyChar > '/' && e.KeyChar < ':') || (e.KeyChar == (char)8))
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    // Only one decimal point is allowed. A point typed into an empty box gives
                    // "0.", and any other point is appended at the end whatever the caret
                    // position, with the caret moved to the end.
                    if (objTextbox.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (objTextbox.Text == "")
                        {
                            e.Handled = true;
                            objTextbox.Clear();
                            objTextbox.Text = "0.";
                            objTextbox.SelectionStart = objTextbox.Text.Length;
                        }
                        else
                        {
                            e.Handled = true;
                            objTextbox.Text = objTextbox.Text + ".";
                            objTextbox.SelectionStart = objTextbox.Text.Length;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI64:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #endregion
    }

    #endregion
}
