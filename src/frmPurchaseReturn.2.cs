using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ValtaTra
{
internal partial class frmPurchaseReturn : Form
{

public void PurchaseInvoiceView()
{
try{
// While isEditFill is true, FillInvoiceDetails does nothing, so selecting the saved invoice below
// cannot clear and refill the grid with invoice lines.
isEditFill=true;
FillTaxGrid();
DataTable dtbl = SPPurchaseReturnMaster.PurchaseReturnMasterViewByReturnMasterId(strPurchaseReturnIdToEdit);
txtVoucherNo.Text = dtbl.Rows[0]["returnNo"].ToString();
txtVoucherDate.Text =dtbl.Rows[0]["date"].ToString();
cmbPurchaseAcc.SelectedValue = dtbl.Rows[0]["purchaseAccount"].ToString();
cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
cbxOptional.Checked =bool.Parse( dtbl.Rows[0]["optional"].ToString());
// An empty purchaseMasterId means the return is not tied to an invoice. Otherwise currency,
// purchase account and tax type are locked to the invoice's values.
if (dtbl.Rows[0]["purchaseMasterId"].ToString()!="")
{
cmbInvoiceNo.SelectedValue = dtbl.Rows[0]["purchaseMasterId"].ToString();
cmbCurrency.Enabled = false;
cmbPurchaseAcc.Enabled = false;
cmbTaxType.Enabled = false;
isFromInvoice = true;
}
DataTable dtblMasterDetails = SPPurchaseReturnDetails1.PurchaseReturnDetails1ViewByReturnMasterId(strPurchaseReturnIdToEdit);
dgvProduct.Rows.Clear();
foreach (DataRow dr in dtblMasterDetails.Rows)
{
dgvProduct.Rows.Add();
// The row just added sits above the grid's empty new row, so it is at Count - 2. The tax grid has
// no new row and uses Count - 1.
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["returnDetails1Id"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["purchaseDetails1Id"].ToString();
// The productCode cell is made current before the product combo is filled, and before its value is
// set.
dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
// The free quantity column is shown once any loaded line has a nonzero free quantity, and it is
// never hidden again here.
if(dgvProduct.Columns["freeQty"].Visible==false&&decimal.Parse(dr["freeQty"].ToString())!=0)
{
dgvProduct.Columns["freeQty"].Visible = true;
}
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
// A combo cell needs its value among the column's items. A tax missing from the list is fetched
// from the tax master and added before it is assigned.
if(((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString()+"'").Length>0)
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = (dr["taxId"].ToString());
else
{
DataRow dr2 = ((DataTable)tax.DataSource).NewRow();
TaxMasterInfo infoTax = SpTax.TaxMasterView(dr["taxId"].ToString());
dr2["taxId"]   = infoTax.TaxId;
dr2["taxName"] = infoTax.TaxName;
((DataTable)tax.DataSource).Rows.Add(dr2);
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value=(dr["taxId"].ToString());
}
// With tax type "NA" the line's tax type is emptied and locked against editing.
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
// Running the discount end-edit handler for the row recomputes its amount and tax from the values
// just loaded.
DataGridViewCellEventArgs dg = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
dgvProduct_CellEndEdit(this, dg);
}
dtblGdnAndBthDetails=new DataTable();
dtblGdnAndBthDetails=SPPurchaseReturnDetails2.PurchaseReturnDetails2ViewByReturnMasterId(strPurchaseReturnIdToEdit);
isEditFill=false;
}

catch (Exception ex)
{
DravitroMessage.Show("PR18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}

}

private void FillTaxInGrid()
{
try
{
// Product-level taxes for purchase returns, with this return's id passed along.
tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Purchase Return", strPurchaseReturnIdToEdit);
tax.ValueMember = "taxId";
tax.DisplayMember = "taxName";
}
catch (Exception ex)
{
DravitroMessage.Show("PR74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void FillTaxGrid()
{
try
{
dgvTax.Rows.Clear();
DataTable dtbl = new DataTable();
// "NA" leaves the tax list empty, so the grid stays empty. Any other text also leaves it empty but
// keeps the current visibility.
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
dtbl = SpTax.TaxGetByCondition("", true, "Purchase Return", strPurchaseReturnIdToEdit);
}
else if (cmbTaxType.Text == "Applicable to bill")
{
lblTaxTotal.Visible = true;
lblTaxAmt.Visible = true;
dgvTax.Visible = true;
dtbl = SpTax.TaxGetByCondition("Bill", true, "Purchase Return", strPurchaseReturnIdToEdit);
}
foreach (DataRow row in dtbl.Rows)
{
dgvTax.Rows.Add();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = row["taxId"].ToString();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = row["ledgerId"].ToString();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = row["taxName"].ToString();
// Every amount starts at "0" so TaxTotal can parse it before any calculation runs.
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = row["calculatingMode"].ToString();
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void FillInvoiceDetails()
{
try
{
// Skipped while a saved return is being loaded (see PurchaseInvoiceView).
if (isEditFill==false)
{
dgvProduct.Rows.Clear();
// A null invoice selection throws here and ends up in the message below.
DataTable dtblInvoice = SPPurchaseMaster.PurchaseMasterViewByPurchaseMasterId(cmbInvoiceNo.SelectedValue.ToString());
cmbCurrency.SelectedValue = dtblInvoice.Rows[0]["currencyId"].ToString();
cmbPurchaseAcc.SelectedValue = dtblInvoice.Rows[0]["purchaseAccount"].ToString();
cmbTaxType.Text = dtblInvoice.Rows[0]["taxType"].ToString();
cmbTaxType.Enabled = false;
cmbPurchaseAcc.Enabled = false;
cmbCurrency.Enabled = false;
btnSearch.Enabled = false;
//Purchase Details -1 Filling
DataTable dtbl = SPPurchaseDetails1.PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR(cmbInvoiceNo.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
dtblGdnAndBthDetails = new DataTable();
ColumnAdd();
foreach (DataRow dr in dtbl.Rows)
{
dgvProduct.Rows.Add();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["purchaseDetails1Id"].ToString();
dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["rate"].Value = dr["rate"].ToString();
// Lines taken from an invoice keep their product; only quantities, rates and similar values are
// meant to change.
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["productCode"].ReadOnly = true;
if (dr["taxId"].ToString() != "1")
{
	dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["taxType"].Value = dr["taxType"].ToString();
}
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["tax"].Value = dr["taxId"].ToString();
}
//Purchase Details-2
dtblGdnAndBthDetails = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR(cmbInvoiceNo.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void TaxTotal()
{
try
{
Decimal totalTax = 0;
foreach (DataGridViewRow r in dgvTax.Rows)
{
	// Empty tax cells are skipped; non-numeric text throws and is reported.
	if (r.Cells["amt"].Value != null)
	{
		totalTax += decimal.Parse(r.Cells["amt"].Value.ToString());
	}
}
totalTax = Math.Round(totalTax, 4);
lblTaxAmt.Text = totalTax.ToString() + " " + cmbCurrency.Text;
}
catch (Exception ex)
{
DravitroMessage.Show("PR76:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}
//*****************************calculation of currency tax*****************************
// if tax type is applicable to each products
// all taxes are filled in the tax grid
// in each taxes all the product which have the same tax is summed
// if tax type is applicable to bill
// only one tax is accepted in the tax type
// here the total of the products is calculated

private void CalCurrtaxTotal()
{
try
{
if (cmbTaxType.Text == "Applicable to product")
{
	foreach (DataGridViewRow r in dgvTax.Rows)
	{
		Decimal tGridTotal = 0;
		foreach (DataGridViewRow rBody in dgvProduct.Rows)
		{
		    // Product rows without a tax or a tax amount add nothing. For example, two rows with
		    // tax 3 and tax amounts 1.5 and 2.25 give 3.75 in tax row 3.
		    if (rBody.Cells["taxAmt"].Value != null && rBody.Cells["tax"].Value != null)
			{
    			if (rBody.Cells["taxAmt"].Value.ToString() != "" && rBody.Cells["tax"].Value.ToString() != "")
    			{
    				if (rBody.Cells["tax"].Value.ToString() == r.Cells["id"].Value.ToString())
    				{
    					tGridTotal += decimal.Parse(rBody.Cells["taxAmt"].Value.ToString());
    				}
    			}
            }
		}
		tGridTotal = Math.Round(tGridTotal, 4);
		r.Cells["amt"].Value = (tGridTotal.ToString());
	}
}
else if (cmbTaxType.Text == "Applicable to bill")
{
	// Reads the pre-tax total that CalcTotalAmt has just written to lblGrand, after removing the
	// currency text.
	Decimal dTotal = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim());
	// Only the first tax row is used for bill tax. If there are no tax rows, dBillTax keeps its
	// previous value.
	if (dgvTax.Rows.Count > 0)
	{
		TaxMasterInfo infoTax = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
		// For example, a total of 1000 at a rate of 5 gives 50.
		dBillTax = (dTotal * infoTax.Rate) / 100;
		dBillTax = Math.Round(dBillTax, 4);
		dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
	}
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR77:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***************************CalcTotalAmt*******************************
//Here the total amount is calculated according to the requirement of taxes
//*****************************************************************************
private void CalcTotalAmt()
{
try
{
Decimal tTotal = 0;
foreach (DataGridViewRow dr in dgvProduct.Rows)
{
	// Rows marked "x" by OkRowCkeckingInRowAdd (missing code or name) are left out of the total.
	if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
	{
		if (dr.Cells["amount"].Value != null)
		{
			if (dr.Cells["amount"].Value.ToString() != "")
			{
				tTotal += decimal.Parse(dr.Cells["amount"].Value.ToString());
			}
		}
	}
}
// Must be written before CalCurrtaxTotal, which reads the pre-tax total back from this label for
// bill tax.
lblGrand.Text = tTotal.ToString() + " " + cmbCurrency.Text;
CalCurrtaxTotal();
if (cmbTaxType.Text == "Applicable to product")
{
	// For example, amounts 100 and 250.5 give 350.5. With 5% bill tax, 17.525 is added, giving
	// 368.025.
	tTotal += dTaxOfPrdTax;
}
else if (cmbTaxType.Text == "Applicable to bill")
{
	tTotal += dBillTax;
}
tTotal = Math.Round(tTotal, 4);
lblGrand.Text = tTotal.ToString() + " " + cmbCurrency.Text;
}
catch(Exception ex)
{
Enabled = true;
DravitroMessage.Show("PR63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);	
}
}

//*******to allow only numeric with one .******************
public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
{
try
{
TextBox txt = (TextBox)sender;
// Codes 48–57 are the digits 0–9, and 8 is backspace.
if ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 8)) //to check its only numeric
{
	e.Handled = false;
}
else if ((e.KeyChar == 46)) //to check for . can enter only onetime
{
	if (txt.Text.Contains("."))
	{
		e.Handled = true;
	}
	else
	{
		if (txt.Text == "")
		{
			// A leading dot becomes "0.", and the caret is moved to the end.
			e.Handled = true;
			txt.Clear();
			txt.Text = "0.";
			txt.SelectionStart = txt.Text.Length;
		}
		else
		{
			e.Handled = true;
			txt.Text = txt.Text + ".";
			txt.SelectionStart = txt.Text.Length;
		}
	}
}
else // not a . or number
{
	e.Handled = true;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR64:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void CreatingInterestDatatable()
{
try
{
// The columns LedgerId, From, To and Interest are kept as untyped string columns.
dtblInterestParameter = new DataTable();
DataColumn dcm;
dcm = new DataColumn("LedgerId");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("From");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("To");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("Interest");
dtblInterestParameter.Columns.Add(dcm);
}
catch (Exception ex)
{
DravitroMessage.Show("PR65:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//**************Getting Godown And Batch Details From Popup***********
public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
{
try
{
// The first popup result becomes the whole table.
if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
{
	dtblGdnAndBthDetails = dtblPrdDtls;
}
else
{
	// Keeps only the rows of other products, so the current product's old godown and batch rows
	// are replaced by the popup's rows rather than added to them.
	DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
	if (dr.Length > 0)
	{
		DataSet ds = new DataSet();
		ds.Merge(dr);
		dtblGdnAndBthDetails = ds.Tables[0];
	}
	else
	{
		// No other products remain, so the popup rows are merged into a fresh table.
		dtblGdnAndBthDetails = new DataTable();
	}
	dtblGdnAndBthDetails.Merge(dtblPrdDtls);
}
	Decimal total = 0;
	Decimal totalFreeQty = 0;
	// An empty popup result leaves the grid row unchanged.
	if (dtblPrdDtls.Rows.Count > 0) //when new godown and batch detail got newly entered
	{
		foreach (DataRow row in dtblPrdDtls.Rows)
		{
			// The row's quantity is the sum over all godown and batch rows. For example, 2 + 3
			// gives 5. Rate and discount come from the first popup row only.
			total += decimal.Parse(row["qty"].ToString());
			totalFreeQty +=decimal.Parse(row["freeQty"].ToString());
		}
		dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = total.ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = totalFreeQty.ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
		DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
		dgvProduct_CellEndEdit(this, e);
	}
}
catch (Exception ex)
{
DravitroMessage.Show("PR21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling Frompurchase return Register ********************
public void CallFromPurchaseReturnRegister(frmPurchaseReturnRegister frm, string strPRMId)
{
try
{
// The caller is kept so CheckWhenQuiting can give focus back to it and refresh it. Every CallFrom
// method follows the same steps.
isFromOther = true;
objfrmPurchaseReturnRegister = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
// isInvoiceFil stays true only while the saved return is loaded.
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromPurchase Return Report*********************
public void CallFromPurchaseReturnReport(rptPurchaseReturn frm, string strPRMId)
{
try
{
isFromOther = true;
objrptPurchaseReturn = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR81:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromDetailed Report******************************
public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strPRMId)
{
try
{
isFromOther = true;
objrptDetailed = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromCashFlow*************************************
public void CallFromCashFlow(rptCashFlow frm, string strPRMId)
{
try
{
isFromOther = true;
objrptcashflow = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling TaxReport****************************************
public void CallFromTaxReport(rptTaxReport frm, string strPRMId)
{
try
{
isFromOther = true;
objTaxReport = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling DayBook******************************************
public void CallFromDayBook(rptDayBook frm, string strPRMId)
{
try
{
isFromOther = true;
objrptDayBook = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}
//***********************Calling frmVoucherSearch*********************************
public void CallFromVoucherSerach(frmVoucherSearch frm, string strPRMId)
{
try
{
isFromOther = true;
objVoucherSearch = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void CheckWhenQuiting()
{
try
{
	if (isFromOther == true)
	{
		// Only the first non-null caller in this order is restored. Each CallFrom method sets just
		// its own reference.
		if (objfrmPurchaseReturnRegister != null)
		{
			objfrmPurchaseReturnRegister.Enabled = true;
			objfrmPurchaseReturnRegister.Activate();
			// Refreshes the caller's grid so it shows any change made here.
			objfrmPurchaseReturnRegister.FillGrid();
			objfrmPurchaseReturnRegister.BringToFront();
		}
		else if (objVoucherSearch != null)
		{
			objVoucherSearch.Enabled = true;
			objVoucherSearch.Activate();
			objVoucherSearch.FillGrid();
			objVoucherSearch.BringToFront();
		}
		else if (this.objrptDetailed != null)
		{
			objrptDetailed.Enabled = true;
			objrptDetailed.Activate();
			objrptDetailed.FillGrid();
			objrptDetailed.BringToFront();
		}
		else if (objrptDayBook != null)
		{
			objrptDayBook.Enabled = true;
			this.objrptDayBook.Activate();
			objrptDayBook.FillGrid();
			objrptDayBook.BringToFront();
		}
		else if (objrptPurchaseReturn != null)
		{
			objrptPurchaseReturn.Enabled = true;
			this.objrptPurchaseReturn.Activate();
			objrptPurchaseReturn.FillGrid();
			objrptPurchaseReturn.BringToFront();
		}
		else if (objTaxReport != null)
		{
			objTaxReport.Enabled = true;
			this.objTaxReport.Activate();
			objTaxReport.FillGrid();
			objTaxReport.BringToFront();
		}
		else if (objrptcashflow != null)
		{
			objrptcashflow.Enabled = true;
			this.objrptcashflow.Activate();
			objrptcashflow.FillGrid();
			objrptcashflow.BringToFront();
		}
	}
}
catch (Exception ex)
{
DravitroMessage.Show("PR23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//**********creating calculation data table related to interest*******************
public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
{
try
{
// The form is re-enabled even when the interest entry was cancelled. The table is replaced only on
// save.
this.Enabled = true;
if (isSave == true)
{
	dtblInterestParameter = dtbl;
}
this.WindowState = FormWindowState.Normal;
this.Activate();
}
catch (Exception ex)
{
DravitroMessage.Show("PR66:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void OkRowCkeckingInRowAdd(int inIndex)
{
string productCode = "";
string productName = "";
int count = 0;
try
{
	// A null cell throws here. The empty catch lets the row count as having no code.
	productCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
	if (productCode != "")
	{
		count++;
	}
}
catch { }
try
{
	productName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
	if (productName != "")
	{
		count++;
	}
}
catch { dgvProduct.Rows[inIndex].Cells["productName"].Value = ""; }
// Both code and name must be non-empty. Otherwise the row is marked "+" and "x" and left out of
// the totals. This method never removes the mark.
if (count != 2)
{
	dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
	dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
	dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
}
}

private void frmPurchaseInvoice_Load(object sender, EventArgs e)
{
try
{
InitialSettingsForSave();
// Frozen keeps the check column in view while scrolling sideways.
dgvProduct.Columns["check"].Frozen = true;
CommonInitialSettings();
}
catch (Exception ex)
{
DravitroMessage.Show("PI24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
{
try
{
TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
if (TextBoxControl != null)
{
	// Key filtering for all text cells of the product grid goes through this handler.
	TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void TextBoxCellEditControlKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
{
try
{
if (dgvProduct.CurrentCell != null)
{
if (dgvProduct.CurrentCell.ColumnIndex != -1)
{
string colName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
if (colName == "quantity" || colName == "freeQty" || colName == "rate" ||
		colName == "discountPer" || colName == "discount")
{
	// Char.IsNumber also accepts digits from other scripts. The dot and backspace are let through
	// again below.
	if (!Char.IsNumber(e.KeyChar))
	{
		e.Handled = true;
	}
}
// Backspace is allowed again after the numeric check rejected it.
if (e.KeyChar == 8)
{
	e.Handled = false;
}
if(e.KeyChar == 46)
{
// Only one dot is allowed in the cell. The first one is added at the end, and an empty cell
// becomes "0.".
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

private void cmbCashOrParty_Leave(object sender, EventArgs e)
{
try
{
objComboValidation.CheckCollection(cmbCashOrParty);
// Clearing the party also clears the order and resets the balance display.
if (cmbCashOrParty.Text == "")
{
OrderClear();
lblBalance.Text = "0.00";
lblBalance.ForeColor = Color.Black;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void cmbCurrency_Leave(object sender, EventArgs e)
{
try
{
objComboValidation.CheckCollection(cmbCurrency);
if (cmbCurrency.SelectedValue == null)
{
// An invalid or empty currency falls back to the default currency.
cmbCurrency.SelectedValue = PublicVariables._currencyId;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void txtVoucherDate_Leave(object sender, EventArgs e)
{
try
{
objDateValidation.DateValidationFunction(this.txtVoucherDate);
// An empty date after validation becomes the current date in dd-MMM-yyyy form.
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
}
}
