using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ValtaTra
{
    //Form Name     : frmPackageSale
    //Description   : For creating package sales invoice

    internal partial class frmPackageSale : Form
    {
        /// <summary>
        /// Removes the current row. A package takes all its components with it, and removing a
        /// package's last component also removes the package. Any reference blocks the whole
        /// removal.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool isRemoveAble = true;
                // The column is kept so focus can return to the same column after rows shift.
                int currentCellColIndex = dgvProduct.CurrentCell.ColumnIndex;

                // The blank new row cannot be removed, so its cells are cleared instead.
                if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow == false)
                {
                    //Checking if the current row can be removed
                    DataRow[] dtrow;
                    DataSet dsts;

                    //If the row has no reference is allowed to remove
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        // A refer value of "y" blocks removal without a database check.
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            isRemoveAble = false;
                        }
                        else
                        {
                            // Only rows with a saved detailsId are checked in the database and
                            // queued. Rows never saved just leave the grid.
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                if (SPSalesDetails1.SalesDetails1ReferenceCheck(dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    isRemoveAble = false;
                                }
                                else
                                {
                                    // The id and inArrOfRemoveIndex must advance together; the
                                    // index always points at the next free slot.
                                    strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    inArrOfRemoveIndex++;
                                }
                            }
                        }
                    }

                    //If the row is ReadOnly, checking its components for references
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly)
                    {
                        // Only a saved package is checked. One referenced component is enough to
                        // block removing the whole package and all its rows.
                        if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                        {
                            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                            {
                                if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString())
                                {
                                    //Checking wheater refernce is exist to that current row
                                    if (SPSalesDetails1.SalesDetails1ReferenceCheck(dgvr.Cells["detailsId"].Value.ToString()))
                                    {
                                        isRemoveAble = false;
                                    }
                                }
                            }
                            // The package id is queued only when none of its components is
                            // referenced, so a blocked removal queues nothing for the package.
                            if (isRemoveAble)
                            {
                                strArrOfParentRemove[inArrOfParentRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                inArrOfParentRemoveIndex++;
                            }
                        }
                    }

                    //Row is allowed to remove
                    if (isRemoveAble)
                    {
                        //To remove from product table when removed some component
                        if (dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            //If the cell is not ReadOnly--is not  a parent of component ,remove its product details
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly == false)
                            {
                                if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                                {
                                    // The filter keeps every row whose prdCode differs from this
                                    // product, which drops only this product's godown and batch
                                    // details.
                                    dtrow = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                    if (dtrow.Length > 0)
                                    {
                                        // Merging the kept rows into a new DataSet gives a table
                                        // with the same columns. When nothing is left, a table
                                        // with no columns replaces it, and the Columns.Count > 0
                                        // guards then treat it as holding no details.
                                        dsts = new DataSet();
                                        dsts.Merge(dtrow);
                                        dtblGdnAndBthDetails = dsts.Tables[0];
                                    }
                                    else
                                    {
                                        dtblGdnAndBthDetails = new DataTable();
                                    }
                                }
                            }

                            //If the row is ReadOnly, it is a parent and its components are on the following rows
                            else
                            {
                                //Searches all rows for getting its components,for removing product table details
                                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                {
                                    if (dgvr.Cells["productCode"].Value != null)
                                    {
                                        if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString())
                                        {
                                            if (dtblGdnAndBthDetails.Columns.Count > 0)
                                            {
                                                dtrow = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvr.Cells["productCode"].Value.ToString() + "'");
                                                if (dtrow.Length > 0)
                                                {
                                                    dsts = new DataSet();
                                                    dsts.Merge(dtrow);
                                                    dtblGdnAndBthDetails = dsts.Tables[0];
                                                }
                                                else
                                                {
                                                    dtblGdnAndBthDetails = new DataTable();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        //If the cell is readonly ,it remove its all existing components
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly)
                        {
                            string strPrdCode;
                            // The package code is read before its row is removed, because the row
                            // and its cells are gone after RemoveAt.
                            strPrdCode = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString();
                            dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);//Removing current cell

                            //Searching all component of current cell,and removing it
                            for (int i = 0; i < dgvProduct.Rows.Count; i++)
                            {
                                if ((dgvProduct.Rows[i].Cells["parent"].Value == null ? "" : dgvProduct.Rows[i].Cells["parent"].Value.ToString()) == strPrdCode)
                                {
                                    dgvProduct.Rows.RemoveAt(i);
                                    // RemoveAt shifts every later row up by one, so the index is
                                    // stepped back to recheck the same position; without this, two
                                    // adjacent components would leave the second one behind.
                                    i--;
                                }
                            }

                        }
                        else//If the cell is component,it check whether the current cells parent has any component,if no its parent is also remove
                        {
                            string strParent;
                            strParent = "";

                            //Checking whether parent has any other component
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value.ToString()) != "")
                            {
                                // The parent code is read before the row is removed, so the
                                // remaining components can be counted afterwards.
                                strParent = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value.ToString();
                            }

                            dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);

                            //If the parent of current cell has no other component,current cell's  parent is removed
                            if (strParent != "")
                            {
                                int inCount;
                                inCount = 0;

                                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                {
                                    if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == strParent)
                                    {
                                        inCount++;
                                    }
                                }

                                // A component was the last of its package when no row still names
                                // the parent, and then the package row is removed as well.
                                if (inCount == 0)
                                {
                                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                    {
                                        //Remoing its parent
                                        if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) == strParent)
                                        {
                                            // The loop stops right after the removal, so
                                            // enumeration does not continue over the changed row
                                            // collection.
                                            dgvProduct.Rows.RemoveAt(dgvr.Index);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Removal can leave the grid with no current row, and then there is
                        // nothing to refocus.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[currentCellColIndex];
                            dgvProduct.Focus();
                        }
                    }
                    else//Row is not allowed to delete
                    {

                        DravitroMessage.Show("Cant remove , reference exist", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // Code, name, rate and amount are cleared to empty text instead of null.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell dgvc, dgvc2;
                    dgvc = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    dgvc2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    // The unit values are set to null before the lists are unbound, so neither
                    // cell is left holding a value outside its list.
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvc.DataSource = null;
                    dgvc2.DataSource = null;

                    // isRemove is true only while the header and check cells are reset.
                    isRemove = true;

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";

                    isRemove = false;

                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[currentCellColIndex];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI10:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Deleting the selected Sales Invoice.  
        public void DeleteSalesInvoice()
        {
            try
            {
                // Stock and ledger postings are deleted only after the master delete succeeds. A
                // false result means a reference exists, and nothing else is touched.
                if (!SPSalesMaster.SalesMasterDelete(strSalesInvoiceIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                else
                {
                    //Delete from stock posting
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);

                    //delete general ledger if posted using store procedure
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    
                    DravitroMessage.Show("Deleted successfully", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    // A form opened from another screen closes after deleting. Otherwise it is
                    // reset for a new invoice.
                    if (isFromOther)
                    {
                        Close();
                    }
                    else
                    {
                        ClearSalesInvoice();
                        // ClearSalesInvoice does not reset the godown and batch table, so it is
                        // emptied here.
                        dtblGdnAndBthDetails = new DataTable();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI11:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Clear all the fields of Sales Invoice form.  
        public void ClearSalesInvoice()
        {
            //Reset form controls and variables
            try
            {
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strPricinglvl = "";
                strCrdPeriod = "";
                // The edit id is cleared so later lookups and saves do not target the previously
                // loaded invoice.
                strSalesInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtCustomer.Clear();
                txtCreditPeriod.Text = txtBillDis.Text = txtAddtional.Text = "0";
                cbxOptional.Checked = false;
                lblTotal.Text = lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                // These steps re-enable the date, credit period, mode and party controls that
                // loading a referenced invoice locks.
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                txtCreditPeriod.ReadOnly = false;
                cmbSalesMode.Enabled = true;
                cmbOrderorDeliveryNo.Enabled = true;
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;
                // Currency becomes editable again only when multi-currency is on.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;
                // The forms this screen was opened from are closed and their references dropped.
                // isFromOther is reset so a later clear does not repeat this.
                if (isFromOther)
                {
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Close();
                        objfrmSalesInvoiceRegister = null;
                    }

                    if (objrptSales != null)
                    {
                        objrptSales.Close();
                        objrptSales = null;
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

                    if (objrptBillReceivable != null)
                    {
                        objrptBillReceivable.Close();
                        objrptBillReceivable = null;
                    }

                    if (rptcash != null)
                    {
                        rptcash.Close();
                        rptcash = null;
                    }

                    BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI12:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Selected row values are transterred to grid from product entry.
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool isAlreadyContains;
                foreach (DataRow dtrw in dtblProduct.Rows)
                {
                    // The flag stays true only when no grid row already carries this product code,
                    // so it is the condition for adding the row, not for skipping it.
                    isAlreadyContains = true;

                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if (dgvr.Cells["productCode"].Value != null)
                            if (dgvr.Cells["productCode"].Value.ToString() == dtrw.ItemArray[0].ToString())
                            {
                                isAlreadyContains = false;
                            }

                    }
                    if (isAlreadyContains)
                    {
                        // The grid keeps its blank new row last, so Rows.Count - 2 is the row just
                        // added. For example, 3 rows including the blank one become 4 after Add,
                        // and the added row is at index 2.
                        dgvProduct.Rows.Add();
                        // The current cell is moved to the new row before the combo fill, which is
                        // given only the grid.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw.ItemArray[0].ToString();
                        // The rate depends on the pricing level and the voucher date. An
                        // unparsable date throws and ends in the PI14 message, leaving products
                        // added so far in the grid.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtrw.ItemArray[0].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                    }
                }
                dgvProduct.Focus();
                // Focus returns to the first row, which exists because the blank new row is always
                // present.
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Open product popup form 
        public void SearchProduct()
        {
            try
            {
                //Open product search form
                frmProductPopUp objProductPopUp = new frmProductPopUp();
                // Any popup already open is closed, so only one product popup exists at a time.
                frmProductPopUp objProductPopUpCloser = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (objProductPopUpCloser != null)
                {
                    objProductPopUpCloser.Close();
                }
                objProductPopUp.Cursor = Cursors.Default;
                objProductPopUp.MdiParent = MdiParent;
                // This form stays disabled until the popup hands control back.
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //To open popup for product having batch and godown and maintaining information on datatable
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // No popup is opened while the form is closing.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp objBatchGodownPopUp = new frmInvoiceGodownAndBatchPopUp();

                    DataTable dtbl = new DataTable();
                    //Refill the datatble
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] dtrow;
                        // Only this product's earlier godown and batch rows are passed, so the
                        // popup starts from its previous choices. Otherwise it gets an empty
                        // table.
                        dtrow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (dtrow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(dtrow);
                            dtbl = ds.Tables[0];
                        }
                    }

                    decimal dec;
                    dec = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));

                    //Sent values to popup form
                    objBatchGodownPopUp.CallFromPackageSale(this, strPrdCode, dtbl, dec, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    objBatchGodownPopUp.Cursor = Cursors.Default;
                    objBatchGodownPopUp.MdiParent = MdiParent;
                    // This form stays disabled until the popup returns.
                    Enabled = false;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Runs when the ledger form returns. The combo is refilled first so a newly created ledger
        /// can be selected. The returned id wins, then the earlier ledger, and otherwise nothing is
        /// selected.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                FillCashOrPartyCombo();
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
                // If the chosen ledger id is not in the refilled combo, SelectedValue stays null.
                // The previously selected ledger is then restored.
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
                DravitroMessage.Show("PI17:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Filling interest parameter grid for edit
        public void FillInterestParameterDatatable()
        {
            try
            {
                CreatingInterestDatatable();

                IntrestParameterSettingsSP objItrstPrmSp = new IntrestParameterSettingsSP();
                
                DataTable dtblDetails = objItrstPrmSp.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                
                if (dtblDetails.Rows.Count > 0)
                {
                    for (int i = 0; i < dtblDetails.Rows.Count; i++)
                    {
                        DataRow dtr = dtblInterestParameter.NewRow();
                        // The row is added before its fields are set, so the columns must accept
                        // the defaults a new row has at that point.
                        dtblInterestParameter.Rows.Add(dtr);

                        dtr["LedgerId"] = dtblDetails.Rows[i]["ledgerId"].ToString();
                        dtr["From"] = dtblDetails.Rows[i]["FromDate"].ToString();
                        dtr["To"] = dtblDetails.Rows[i]["ToDate"].ToString();
                        dtr["Interest"] = dtblDetails.Rows[i]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SalesInvoiceView()
        {
            try
            {
                FillTaxGrid();
                //To fill details on MasterTable
                DataTable dtbl = SPSalesMaster.SalesMasterViewBySalesMasterId(strSalesInvoiceIdToEdit);
                // Rows[0] assumes the invoice exists. An unknown id throws and ends in the PI18
                // message with the form partly filled.
                txtInvoiceNo.Text = dtbl.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtbl.Rows[0]["additionalCost"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                txtBillDis.Text = dtbl.Rows[0]["billDiscount"].ToString();
                cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                strDate = dtbl.Rows[0]["date"].ToString();
                txtCustomer.Text = dtbl.Rows[0]["customerName"].ToString();
                txtCreditPeriod.Text = dtbl.Rows[0]["creditPeriod"].ToString();
                if (dtbl.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();
                }
                cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtbl.Rows[0]["pricingLevelId"].ToString();
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                // The optional flag must be stored as text that bool.Parse accepts, True or False.
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                cmbSalesMode.Text = "NA";
                // A referenced invoice keeps its party, currency and date fixed.
                if (dtbl.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }

                //To fill details on DetailsTable
                dgvProduct.Rows.Clear();

                DataTable dtbl1 = SPPackageSale.PackageSaleViewBySalesMasterId(strSalesInvoiceIdToEdit);

                // isEditFill is true only while saved lines are written into the grid, and it is
                // reset after the loop.
                isEditFill = true;


                foreach (DataRow dtrw in dtbl1.Rows)
                {

                    DataTable dtbl2 = SPSalesDetails1.SalesDetails1ViewBySalesMasterIdAndPackageId(strSalesInvoiceIdToEdit, dtrw["packageSaleId"].ToString());
                    //To fill grid
                    dgvProduct.Rows.Add();
                    // Package rows are marked read-only. RemoveRow relies on ReadOnly alone to
                    // tell a package from one of its components.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].ReadOnly = true;
                    // On a package row, detailsId holds the packageSaleId. On component rows it
                    // holds the salesDetails1Id, and both kinds go through
                    // SalesDetails1ReferenceCheck in RemoveRow.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrw["packageSaleId"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductHavingPackageComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["productCode"].ToString();

                    foreach (DataRow dtrow in dtbl2.Rows)
                    {
                        //To fill grid
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dtrow["batch"].ToString();
                        // Each component's parent is set to the package's product code. Removal
                        // and the godown and batch cleanup find components only by this match.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["parent"].Value = dtrw["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrow["salesDetails1Id"].ToString();
                        // orderDtlsId takes the delivery note detail id when there is one,
                        // otherwise the order detail id.
                        if (dtrow["deliveryNoteDetails1Id"].ToString() != "NA")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrow["deliveryNoteDetails1Id"].ToString();
                        }
                        else
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrow["orderDetails1Id"].ToString();
                        }
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrow["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrow["qty"].ToString();
                        // The free quantity column is shown once any loaded line has a nonzero
                        // free quantity. It is never hidden again here.
                        if ((!(dgvProduct.Columns["freeQty"].Visible)) && decimal.Parse(dtrow["freeQty"].ToString()) != 0)
                        {
                            dgvProduct.Columns["freeQty"].Visible = true;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrow["freeQty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrow["rate"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtrow["amount"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dtrow["Refer"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrow["discountPercentage"].ToString();
                        // A saved tax that is not in the tax column's list is added to its source
                        // table before the value is set, so the combo cell can hold that tax id.
                        if (((DataTable)tax.DataSource).Select("taxId ='" + dtrow["taxId"].ToString() + "'").Length > 0)
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrow["taxId"].ToString();
                        else
                        {
                            DataRow dr = ((DataTable)tax.DataSource).NewRow();
                            TaxMasterInfo objTaxInfo = SpTax.TaxMasterView(dtrow["taxId"].ToString());
                            dr["taxId"] = objTaxInfo.TaxId;
                            dr["taxName"] = objTaxInfo.TaxName;
                            ((DataTable)tax.DataSource).Rows.Add(dr);

                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrow["taxId"].ToString();
                        }
                        // Tax type stays editable only when the saved line has one. "NA" leaves it
                        // empty and read-only.
                        if (dtrow["taxType"].ToString() != "NA")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrow["taxType"].ToString();
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                        }
                        else
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                        }

                        //function to fill values from product master
                        DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                        dgvProduct_CellEndEdit(this, e);
                        // Loaded component rows cannot have their product changed.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }

                isEditFill = false;
                dtblGdnAndBthDetails = new DataTable();
                // Godown and batch selections are reloaded from the saved invoice, replacing
                // anything held before.
                dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);


                AdditionalCostSP objAdditionalCostSP = new AdditionalCostSP();
                DataTable dtblAdditionalCostDetails = new DataTable();

                dtblAdditionalCostDetails = objAdditionalCostSP.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                CreateDataTableFroAdditionalCost();
                foreach (DataRow dtrw in dtblAdditionalCostDetails.Rows)
                {
                    DataRow dtrow = dtblAdditionalCost.NewRow();
                    dtrow["costId"] = dtrw["costId"];
                    dtrow["ledgerId"] = dtrw["ledgerId"];
                    dtrow["amount"] = dtrw["amount"];
                    dtblAdditionalCost.Rows.Add(dtrow);
                }
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // The cash or bank account is kept only on the first additional cost row. A
                    // non-empty value switches the side to Dr.
                    dtblAdditionalCost.Rows[0]["BankAccount"] = SPLedgerPosting.LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (dtblAdditionalCost.Rows[0]["BankAccount"].ToString() != "")
                    {
                        cmbDrOrCr.Text = "Dr";
                    }
                }

                //Filling interest parameter grid
                FillInterestParameterDatatable();

                // SelectedValue must be set here. A party missing from the combo makes ToString
                // throw and ends in PI18.
                if (Spinterest.InterestParameterReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }
                // A party balance reference also fixes the credit period.
                if(SPPartyBalance.PartyBalanceAgainstReferenceCheck(strSalesInvoiceIdToEdit,"Sales Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Print function
        public void Print()
        {
            DravitroMessage.Show("Thank you for using Akount Suite-Demo. To gain access please buy full version", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void FillTaxInGrid()
        {
            try
            {
                // The product tax list for the grid's tax column includes taxes used by the
                // invoice being edited.
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //To Fill Tax grid depending on TaxType
        private void FillTaxGrid()
        {
            try
            {
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
                // Tax types other than the three listed leave the table empty and keep the grid's
                // current visibility.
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
                    dtbl = SpTax.TaxGetByCondition("", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }

                foreach (DataRow dtrw in dtbl.Rows)
                {
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dtrw["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dtrw["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dtrw["taxName"].ToString();
                    // Every tax starts at zero. The amount is filled in later from the lines.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dtrw["calculatingMode"].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillOrderDetails()
        {
            try
            {

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void FillDeliveryNoteDetails()
        {
            try
            {

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI58:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Adds one read-only component row for each component of the given product details id.
        /// Each row is linked to productCode through parent and priced at the current pricing level
        /// and voucher date.
        /// </summary>
        private void FillComponentProducts(string strD1Id, string productCode)
        {
            ComponentsSettingsSP objCompSp = new ComponentsSettingsSP();
            DataTable dtbl = objCompSp.ComponentViewByProductDetailsId(strD1Id);
            foreach (DataRow dtrw in dtbl.Rows)
            {
                dgvProduct.Rows.Add();
                dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["parent"].Value = productCode;
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["rowMaterial"].ToString();
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtrw["rowMaterial"].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
            }
        }
    }
}
