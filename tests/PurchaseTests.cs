/*
 * Exercises the purchase cycle of orders, material receipts, invoices, returns, rejections out,
 * stock postings and additional costs. Data tests build records with the Info classes, store them
 * through the SP classes' Add methods, and assert on what the view, register, remaining-quantity,
 * reference-check and delete methods return. Screen tests build the forms in code, often as MDI
 * children of a throwaway container, reach private handlers and fields by reflection, and collect
 * every message shown through Ui.Messages. Ids, session dates, currency and settings flags live in
 * shared statics that each test sets before it creates a form. Product codes, voucher numbers and
 * ledger names carry a GUID fragment so that repeated runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Purchase through its data classes, the stand-in and MariaDB (db/ loaded).
    /// </summary>
    public class PurchaseTests
    {
        /// <summary>
        /// A fixed voucher date. Due dates and register ranges are derived from it, so a register
        /// filled from Day to Day finds the orders these tests create.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 6, 11);

        /// <summary>
        /// Runs once, before the first test touches the class, so every test and helper works under
        /// company, branch, user and year id "1" in PublicVariables.
        /// </summary>
        static PurchaseTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._yearId = "1";
        }

        /// <summary>
        /// Stores a one-line order at rate 5 and returns the new master id, with the line's id in
        /// strLineId. The master total and the line amount are both qty * 5, so qty 10 gives 50,
        /// which the register test checks. An empty OrderNo is passed, and the id is taken from the
        /// first cell of the table that PurchaseOrderMasterAdd returns.
        /// </summary>
        static string NewOrder(string strProduct, decimal qty, out string strLineId)
        {
            PurchaseOrderMasterInfo info = new PurchaseOrderMasterInfo();
            info.OrderNo = "";
            info.Date = Day;
            info.DueDate = Day.AddDays(7);
            info.LedgerId = "1";
            info.Narration = "PurchaseTests";
            info.CurrecyConversionId = "1";
            info.TotalAmount = qty * 5;
            info.Extra1 = info.Extra2 = "";
            string strId = new PurchaseOrderMasterSP().PurchaseOrderMasterAdd(info).Rows[0][0].ToString();
            PurchaseOrderDetails1Info line = new PurchaseOrderDetails1Info();
            line.OrderMasterId = strId;
            line.ProductCode = strProduct;
            line.Qty = qty;
            line.Rate = 5;
            line.UnitId = "1";
            line.Amount = qty * 5;
            line.Extra1 = line.Extra2 = "";
            new PurchaseOrderDetails1SP().PurchaseOrderDetails1Add(line);
            // The detail Add's return value is not used, so the line id is read back from the
            // order's lines. The order has just been created with one line, so row 0 is that line.
            strLineId = new PurchaseOrderDetails1SP().PurchaseOrderDetails1ViewByOrderMasterId(strId).Rows[0]["orderDetails1Id"].ToString();
            return strId;
        }

        /// <summary>
        /// Reads a fresh order back through the master view, its lines and the register. It then
        /// stores a second master with the same number and expects a different number to be handed
        /// back.
        /// </summary>
        [Fact]
        public void PurchaseOrderIsReadBackAndListedInTheRegister()
        {
            string strLine;
            // "PT" plus the first 12 hex digits of a GUID gives a product code unique to this run.
            // The order is for 10 units.
            string strId = NewOrder("PT" + Guid.NewGuid().ToString("N").Substring(0, 12), 10, out strLine);

            PurchaseOrderMasterInfo info = new PurchaseOrderMasterSP().PurchaseOrderMasterView(strId);
            DataTable dtblLines = new PurchaseOrderDetails1SP().PurchaseOrderDetails1ViewByOrderMasterId(strId);
            // The register is filled for the single day Day, and the new order is expected to
            // appear exactly once among its rows.
            DataTable dtblRegister = new PurchaseOrderMasterSP().PurchaseOrderRegisterFill(Day, Day, false, "All", Day, "1");

            // 10 units at rate 5 from NewOrder give 50. The due date was set seven days after Day.
            Assert.Equal(50m, info.TotalAmount);
            Assert.Equal(Day.AddDays(7), info.DueDate);
            Assert.Single(dtblLines.Rows);
            // A line that no receipt has used yet is expected to report "n" in its Refer column.
            Assert.Equal("n", dtblLines.Rows[0]["Refer"].ToString());
            Assert.Single(dtblRegister.Select("orderMasterId = " + strId));
            // A second order with the same number is stored under the next free one.
            PurchaseOrderMasterInfo again = new PurchaseOrderMasterInfo();
            // Only the number is reused from the order read back above. Column 1 of the Add result
            // is taken as the number actually stored, which must differ from info.OrderNo.
            again.OrderNo = info.OrderNo;
            again.Date = again.DueDate = Day;
            again.LedgerId = "1";
            again.CurrecyConversionId = "1";
            again.Narration = again.Extra1 = again.Extra2 = "";
            Assert.NotEqual(info.OrderNo, new PurchaseOrderMasterSP().PurchaseOrderMasterAdd(again).Rows[0][1].ToString());
        }

        /// <summary>
        /// Receives 4 of the order line's 10 units. The test then checks what is left on the line,
        /// that the order counts as referenced and cannot be deleted, and that it is still offered
        /// for ledger "1" when this receipt is edited.
        /// </summary>
        [Fact]
        public void ReceiptAgainstAnOrderUsesItUp()
        {
            string strLine;
            string strOrder = NewOrder("PT" + Guid.NewGuid().ToString("N").Substring(0, 12), 10, out strLine);
            MaterialReceiptMasterInfo receipt = new MaterialReceiptMasterInfo();
            receipt.ReceieptNo = "";
            receipt.Date = Day;
            receipt.LedgerId = "1";
            receipt.OrderMasterId = strOrder;
            receipt.CurrecyConversionId = "1";
            receipt.Narration = receipt.LrNo = receipt.TransportCompany = receipt.Extra1 = receipt.Extra2 = "";
            // An empty ReceieptNo is passed, and the new receipt master id is the first cell of
            // the returned table.
            string strReceipt = new MaterialReceiptMasterSP().MaterialReceiptMasterAdd(receipt).Rows[0][0].ToString();
            MaterialReceiptDetails1Info line = new MaterialReceiptDetails1Info();
            line.ReceiptMasterId = strReceipt;
            line.OrderDetails1Id = strLine;
            // The product code differs from the order line's. The tie to the order is
            // OrderDetails1Id, and the remaining-quantity checks below depend on that tie.
            line.ProductCode = "P";
            line.Qty = 4;
            line.Rate = 5;
            line.UnitId = "1";
            line.Amount = 20;
            line.Extra1 = line.Extra2 = "";
            // The detail Add returns a string, and a non-empty one is expected when the line is
            // stored.
            Assert.NotEqual("", new MaterialReceiptDetails1SP().MaterialReceiptDetails1Add(line));

            PurchaseOrderDetails1SP spLines = new PurchaseOrderDetails1SP();
            // Another receipt sees what is left; the receipt itself, when edited, sees its own share.
            Assert.Equal(6m, decimal.Parse(spLines.PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining(strOrder, "").Rows[0][3].ToString()));
            // Passing this receipt's own id leaves its 4 out of the used quantity: 6 left plus its
            // 4 gives 10.
            Assert.Equal(10m, decimal.Parse(spLines.PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining(strOrder, strReceipt).Rows[0][3].ToString()));
            // The order line now has a receipt against it, so the reference check is expected to
            // report it as used.
            Assert.True(spLines.PurchaseOrderDetails1ReferenceCheck(strLine));
            // A delete is expected to be refused, returning false, while a receipt refers to the
            // order.
            Assert.False(new PurchaseOrderMasterSP().PurchaseOrderMasterDelete(strOrder));
            // The id is quoted in this filter. Exactly one row for the order is expected in the
            // table returned for ledger "1" and this receipt.
            Assert.Equal(1, new PurchaseOrderMasterSP().GetOrderNoCorrespondingtoLedgerAndBranch("1", strReceipt).Select("orderMasterId = '" + strOrder + "'").Length);
        }

        /// <summary>
        /// Posts 10 in under a receipt and 4 out against an invoice, then deletes each voucher's
        /// postings in turn and watches the current stock.
        /// </summary>
        [Fact]
        public void InvoiceTakesStockOutOfItsReceiptUntilItIsDeleted()
        {
            string strProduct = "PT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The receipt and invoice numbers are built from the unique product code, so the
            // deletes below touch only this test's rows.
            string strReceipt = "R" + strProduct, strInvoice = "I" + strProduct;
            StockPostingSP sp = new StockPostingSP();
            StockPostingInfo info = new StockPostingInfo();
            info.Date = Day;
            info.ProductCode = strProduct;
            info.BatchId = "1";
            info.GodownId = "1";
            info.UnitId = "1";
            info.Rate = 5;
            info.Extra1 = info.Extra2 = "";
            info.VoucherType = "Material Receipt";
            info.VoucherNo = strReceipt;
            info.InwardQty = 10;
            sp.StockPostingAdd(info);
            // The same info object is reused. InwardQty is reset to 0 so that the second posting
            // only moves 4 out.
            info.InwardQty = 0;
            info.OutwardQty = 4;
            info.GodownId = "Primary Location"; // what the forms post without a go-down pop-up: go-down 1
            info.ReferenceType = "Purchase Invoice";
            info.ReferenceNo = strInvoice;
            // The test expects this row to be removed later by the invoice's type and number,
            // although VoucherType and VoucherNo still name the receipt. That makes ReferenceType
            // and ReferenceNo what files it under the invoice.
            sp.StockPostingAddAgainst(info);

            // 10 in minus 4 out leaves 6.
            Assert.Equal(6m, sp.ProductGetCurrentStock(strProduct, "1", "1"));
            sp.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strInvoice, "Purchase Invoice", "1");
            // With the invoice's outward row gone, the receipt's 10 are back in stock.
            Assert.Equal(10m, sp.ProductGetCurrentStock(strProduct, "1", "1"));
            sp.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strReceipt, "Material Receipt", "1");
            // The product is new to this test, so once both vouchers are removed no stock remains.
            Assert.Equal(0m, sp.ProductGetCurrentStock(strProduct, "1", "1"));
        }

        /// <summary>
        /// A receipt of 10 with no order, an invoice taking 4 from it, and a return of 1 from the
        /// invoice. The test checks the quantity left at each step and that each source counts as
        /// used.
        /// </summary>
        [Fact]
        public void InvoiceAndReturnUseUpTheReceiptAndTheInvoice()
        {
            MaterialReceiptMasterInfo receipt = new MaterialReceiptMasterInfo();
            // The empty OrderMasterId stores this receipt without an order.
            receipt.ReceieptNo = receipt.OrderMasterId = receipt.Narration = receipt.LrNo = receipt.TransportCompany = receipt.Extra1 = receipt.Extra2 = "";
            receipt.Date = Day;
            receipt.LedgerId = "1";
            receipt.CurrecyConversionId = "1";
            string strReceipt = new MaterialReceiptMasterSP().MaterialReceiptMasterAdd(receipt).Rows[0][0].ToString();
            MaterialReceiptDetails1Info receiptLine = new MaterialReceiptDetails1Info();
            receiptLine.ReceiptMasterId = strReceipt;
            receiptLine.ProductCode = "P";
            receiptLine.OrderDetails1Id = receiptLine.Extra1 = receiptLine.Extra2 = "";
            receiptLine.Qty = 10;
            receiptLine.Rate = 5;
            receiptLine.UnitId = "1";
            // The returned string is used as the receipt line's id, and the invoice line below
            // links to it.
            string strReceiptLine = new MaterialReceiptDetails1SP().MaterialReceiptDetails1Add(receiptLine);

            PurchaseMasterInfo invoice = new PurchaseMasterInfo();
            invoice.InvoiceNo = invoice.VendorInvoiceNo = invoice.Narration = invoice.LrNo = invoice.TransportCompany = invoice.Extra1 = invoice.Extra2 = "";
            invoice.Date = invoice.InvoiceDate = Day;
            invoice.LedgerId = "1";
            invoice.PurchaseAccount = "4";
            invoice.ReceiptMasterId = strReceipt;
            // The invoice names its receipt but no order, and the order id is given as "NA" rather
            // than empty.
            invoice.OrderMasterId = "NA";
            invoice.CurrecyConversionId = "1";
            invoice.TaxType = "NA";
            invoice.TaxId1 = invoice.TaxId2 = "1";
            // As with the other masters, the new invoice id is the first cell of the returned
            // table.
            string strInvoice = new PurchaseMasterSP().PurchaseMasterAdd(invoice).Rows[0][0].ToString();
            PurchaseDetails1Info invoiceLine = new PurchaseDetails1Info();
            invoiceLine.PurchaseMasterId = strInvoice;
            invoiceLine.ReceiptDetails1Id = strReceiptLine;
            invoiceLine.OrderDetails1Id = "NA";
            invoiceLine.ProductCode = "P";
            invoiceLine.Qty = 4;
            invoiceLine.Rate = 5;
            invoiceLine.UnitId = "1";
            invoiceLine.TaxId = "1";
            invoiceLine.TaxType = "NA";
            invoiceLine.Extra1 = invoiceLine.Extra2 = "";
            // The returned string is kept as the invoice line's id, and the return line below
            // points at it.
            string strInvoiceLine = new PurchaseDetails1SP().PurchaseDetails1Add(invoiceLine);

            // Read by position 3 (quantity), as the rejection out and the invoice do.
            Assert.Equal(6m, decimal.Parse(new MaterialReceiptDetails1SP().MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemaining(strReceipt, "").Rows[0][3].ToString()));
            // Excluding this invoice from the count gives back its 4: 6 left plus 4 makes 10, the
            // receipt's full quantity.
            Assert.Equal(10m, decimal.Parse(new MaterialReceiptDetails1SP().MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI(strReceipt, strInvoice).Rows[0][3].ToString()));
            // While an invoice uses the receipt, the receipt's delete is expected to return false.
            Assert.False(new MaterialReceiptMasterSP().MaterialReceiptMasterDelete(strReceipt));

            PurchaseReturnDetails1Info returnLine = new PurchaseReturnDetails1Info();
            // No return master is stored, so the id is made up from the invoice id. Only the
            // detail's link to the invoice line matters for the checks that follow.
            returnLine.ReturnMasterId = "PT" + strInvoice;
            returnLine.PurchaseDetails1Id = strInvoiceLine;
            returnLine.ProductCode = "P";
            returnLine.Qty = 1;
            returnLine.UnitId = "1";
            returnLine.TaxId = "1";
            returnLine.TaxType = "NA";
            returnLine.Extra1 = returnLine.Extra2 = "";
            new PurchaseReturnDetails1SP().PurchaseReturnDetails1Add(returnLine);
            // The invoice line held 4 and the return took 1, so 3 remain. Here the column is read
            // by its name, "qty".
            Assert.Equal(3m, decimal.Parse(new PurchaseDetails1SP().PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR(strInvoice, "").Rows[0]["qty"].ToString()));
            // The return makes the invoice line count as referenced.
            Assert.True(new PurchaseDetails1SP().PurchaseDetails1ReferenceCheck(strInvoiceLine));
        }

        /// <summary>
        /// A receipt opened as an MDI child, as from the menu, with go-downs kept: its go-down pop-up takes 4 at 12 in
        /// go-down 1 with row 0's rate editable, and shows the row again, go-down by name, when opened again (Mono
        /// loads the pop-up once more as it becomes an MDI child, which must not drop the rows passed in).
        /// </summary>
        [Fact]
        public void ReceiptGodownPopUpKeepsItsRowsUnderTheMainWindow()
        {
            SettingsInfo._messageBox = true;
            // Go-downs are kept (true), so the receipt line's godownOrBatch cell opens the go-down
            // pop-up.
            OnNewReceiptLine(true, (frm, dgv) =>
            {
                // Invoking the private CellClick handler on row 0's godownOrBatch cell opens the
                // pop-up as a user's click would. Single then fails if no pop-up, or more than
                // one, is open.
                typeof(frmMaterialReceipt).GetMethod("dgvProduct_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["godownOrBatch"].Index, 0) });
                frmGodownAndBatchPopUp popUp = Application.OpenForms.OfType<frmGodownAndBatchPopUp>().Single();
                DataGridView dgvDetails = Ui.Find<DataGridView>(popUp, "dgvDetails");
                dgvDetails.Rows.Add();
                dgvDetails.Rows[0].Cells["godown"].Value = "1";
                dgvDetails.Rows[0].Cells["qty"].Value = "4";
                // The rate cell is made current and BeginEdit must return true, showing that row
                // 0's rate can be edited. The edit is then closed and the value 12 is set
                // directly.
                dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["rate"];
                Assert.True(dgvDetails.BeginEdit(true));
                dgvDetails.EndEdit();
                dgvDetails.Rows[0].Cells["rate"].Value = "12";
                Ui.Find<Button>(popUp, "btnSave").PerformClick();
                // Saving hands the pop-up's total of 4 back to the receipt line's quantity cell.
                Assert.Equal("4", dgv.Rows[0].Cells["quantity"].Value.ToString());

                // A second click reopens the pop-up, which must show the row saved above.
                typeof(frmMaterialReceipt).GetMethod("dgvProduct_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["godownOrBatch"].Index, 0) });
                popUp = Application.OpenForms.OfType<frmGodownAndBatchPopUp>().Single();
                dgvDetails = Ui.Find<DataGridView>(popUp, "dgvDetails");
                Assert.Equal("4", dgvDetails.Rows[0].Cells["qty"].Value.ToString());
                // The go-down cell holds id "1" but must display go-down 1's name as listed by
                // GodownViewAll.
                Assert.Equal(new GodownSP().GodownViewAll().Select("godownId = 1")[0]["godownName"].ToString(), dgvDetails.Rows[0].Cells["godown"].FormattedValue);
                // The pop-up is closed here. OnNewReceiptLine closes the receipt form and its
                // container.
                popUp.Close();
            });
        }

        /// <summary>
        /// An invoice with 50 of additional costs is stored, its two cost rows are added, and both
        /// are read back and then removed with the invoice.
        /// </summary>
        [Fact]
        public void AdditionalCostsAreReadBackWithTheInvoiceAndGoWithIt()
        {
            PurchaseMasterInfo invoice = new PurchaseMasterInfo();
            invoice.InvoiceNo = invoice.VendorInvoiceNo = invoice.Narration = invoice.LrNo = invoice.TransportCompany = invoice.Extra1 = invoice.Extra2 = "";
            invoice.Date = invoice.InvoiceDate = Day;
            invoice.LedgerId = "1";
            invoice.PurchaseAccount = "4";
            invoice.ReceiptMasterId = invoice.OrderMasterId = invoice.TaxType = "NA";
            invoice.CurrecyConversionId = "1";
            invoice.TaxId1 = invoice.TaxId2 = "1";
            invoice.AdditionalCost = 50;
            string strInvoice = new PurchaseMasterSP().PurchaseMasterAdd(invoice).Rows[0][0].ToString();
            AdditionalCostSP sp = new AdditionalCostSP();
            // As the invoice stores them: one debit row per cost ledger (34 Salary, 249 Interest Paid).
            foreach (string strCost in new[] { "34:30", "249:20" })
            {
                AdditionalCostInfo cost = new AdditionalCostInfo();
                cost.VoucherType = "Purchase Invoice";
                cost.VoucherNo = strInvoice;
                // Each entry is "ledger:amount", so "34:30" becomes ledger 34 with a debit of 30.
                // The two entries add up to the invoice's 50.
                cost.LedgerId = strCost.Split(':')[0];
                cost.Debit = decimal.Parse(strCost.Split(':')[1]);
                cost.BranchId = "1";
                cost.Extra1 = cost.Extra2 = "";
                sp.AdditionalCostAdd(cost);
            }

            // The debit is expected to come back in an "amount" column.
            DataTable dtbl = sp.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strInvoice);
            Assert.Equal(2, dtbl.Rows.Count);
            // The rows are expected back in the order they were added, so row 1 is ledger 249 with
            // 20.
            Assert.Equal("249", dtbl.Rows[1]["ledgerId"].ToString());
            Assert.Equal(20m, decimal.Parse(dtbl.Rows[1]["amount"].ToString()));
            // Deleting the invoice takes its costs with it.
            Assert.True(new PurchaseMasterSP().PurchaseMasterDelete(strInvoice));
            // After the delete, the same view must return no rows for the invoice.
            Assert.Empty(sp.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strInvoice).Rows);
        }

        [Fact]
        public void GodownPopUpOfAnInvoiceInTheMainWindowKeepsTheRowsItIsGiven()
        {
            // Under Mono a pop-up given its MDI parent after Show was loaded again and lost its rows.
            string strCode = "PT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The pop-up is opened for this new product, so the product must exist before the
            // invoice form is built.
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            // Session year, current date and currency are set before the form is created, and
            // Ui.Messages below expects no message while it opens.
            PublicVariables._fromDate = new DateTime(2031, 4, 1);
            PublicVariables._toDate = new DateTime(2032, 3, 31);
            PublicVariables._currentDate = Day;
            PublicVariables._currencyId = "72";
            DataTable dtbl = new DataTable();
            // Every column is a string column. The single row asks for 4 at rate 10 in go-down "1"
            // for the new product.
            foreach (string strColumn in new[] { "prdCode", "id", "modeId", "godown", "batch", "mfd", "expd", "qty", "freeQty", "unitPerQty", "rate", "unitPerRate", "disPer" })
                dtbl.Columns.Add(strColumn);
            dtbl.Rows.Add(strCode, "", "NA", "1", "NA", "", "", "4", "0", "1", "10", "1", "0");
            System.Windows.Forms.DataGridView dgvDetails = null;
            using (System.Windows.Forms.Form mdi = new System.Windows.Forms.Form())
            {
                // The container must be an MDI container before the invoice form is given it as
                // MdiParent.
                mdi.IsMdiContainer = true;
                frmPurchaseInvoice frm = new frmPurchaseInvoice();
                frm.MdiParent = mdi;
                Assert.Empty(Ui.Messages(() =>
                {
                    mdi.Show();
                    frm.Show();
                    // The form's private go-down and batch table is replaced after Show, so the
                    // pop-up opened next receives these rows.
                    typeof(frmPurchaseInvoice).GetField("dtblGdnAndBthDetails", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frm, dtbl);
                    // The invoice grid gets one product row for the pop-up to belong to.
                    Ui.Find<System.Windows.Forms.DataGridView>(frm, "dgvProduct").Rows.Add();
                    frm.PopUpGodownAndBatch(strCode);
                    // dgvDetails stays null if no invoice pop-up is open, and the assertion after
                    // the block then throws.
                    foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                        if (form is frmInvoiceGodownAndBatchPopUp)
                            dgvDetails = Ui.Find<System.Windows.Forms.DataGridView>(form, "dgvDetails");
                }));
                // The pop-up must still show the 4 it was given after being shown under the
                // container.
                Assert.Equal("4", Convert.ToString(dgvDetails.Rows[0].Cells["qty"].Value));
            }
            // The product is removed once the container and its forms have been disposed.
            new ProductSP().ProductDelete(strCode, true);
        }

        [Fact]
        public void AdditionalCostScreenShowsTheCostsByLedgerAndHandsTheValidOnesToTheInvoice()
        {
            string strName = "PT Freight " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A new ledger with a unique name, so the name the screen shows can be matched
            // exactly.
            string strLedger = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strName, GroupId = "15", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            PublicVariables._fromDate = new DateTime(2031, 4, 1);
            PublicVariables._toDate = new DateTime(2032, 3, 31);
            PublicVariables._currentDate = Day;
            PublicVariables._currencyId = "72";
            SettingsInfo._messageBox = true;
            // As the invoice hands them over: a cost of 20 on the new ledger, and a second one with no ledger.
            DataTable dtbl = new DataTable();
            foreach (string strColumn in new[] { "costId", "ledgerId", "branchId", "BankAccount" })
                dtbl.Columns.Add(strColumn);
            // Only amount is typed as decimal. The other columns are strings, with empty text
            // where no value is given.
            dtbl.Columns.Add("amount", typeof(decimal));
            dtbl.Rows.Add("", strLedger, "", "", 20m);
            dtbl.Rows.Add("", "", "", "", 5m);
            using (frmPurchaseInvoice invoice = new frmPurchaseInvoice())
            using (frmAdditionalcost frm = new frmAdditionalcost())
            {
                System.Windows.Forms.DataGridView dgv = Ui.Find<System.Windows.Forms.DataGridView>(frm, "dgvVoucher");
                Assert.Empty(Ui.Messages(() =>
                {
                    invoice.Show();
                    frm.Show();
                    // 200 is the total the percentages are taken against: 20 of 200 gives the 10
                    // percent checked below.
                    frm.CallFromPIForm(invoice, dtbl, 200);
                }));
                // The ledger cell holds the id but must display the ledger's name.
                Assert.Equal(strName, Convert.ToString(dgv.Rows[0].Cells["AccountLedger"].FormattedValue));
                Assert.Equal(10m, decimal.Parse(dgv.Rows[0].Cells["Percentage"].Value.ToString()));
                // The row without a ledger is left out once the user agrees.
                Assert.Equal(new[] { "Rows 2 contains invalid entries. Do you want to continue?" },
                    Ui.Messages(() => Ui.Find<System.Windows.Forms.Button>(frm, "btnSave").PerformClick()).ToArray());
                // Only the valid row reaches the invoice: 20, not 20 + 5.
                Assert.Equal("20", Ui.Find<System.Windows.Forms.TextBox>(invoice, "txtAddtional").Text);
            }
            // The ledger is removed after the forms are disposed.
            new AccountLedgerSP().AccountLedgerDelete(strLedger);
        }

        /// <summary>
        /// A saved receipt against an order, opened from its register, given another party and a line typed by hand:
        /// the update leaves only the new line, the order's line goes.
        /// </summary>
        [Fact]
        public void ReceiptGivenAnotherPartyLosesItsOrderLines()
        {
            string strLine, strCode = "PT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The order is for product "P", 10 units, and the receipt below takes 4 of its line.
            string strOrder = NewOrder("P", 10, out strLine);
            MaterialReceiptMasterInfo receipt = new MaterialReceiptMasterInfo();
            receipt.ReceieptNo = receipt.Narration = receipt.LrNo = receipt.TransportCompany = receipt.Extra1 = receipt.Extra2 = "";
            receipt.Date = Day;
            receipt.LedgerId = "1";
            receipt.OrderMasterId = strOrder;
            receipt.CurrecyConversionId = "1";
            string strReceipt = new MaterialReceiptMasterSP().MaterialReceiptMasterAdd(receipt).Rows[0][0].ToString();
            MaterialReceiptDetails1Info line = new MaterialReceiptDetails1Info();
            line.ReceiptMasterId = strReceipt;
            line.OrderDetails1Id = strLine;
            line.ProductCode = "P";
            line.Qty = 4;
            line.Rate = 5;
            line.UnitId = "1";
            line.Amount = 20;
            line.Extra1 = line.Extra2 = "";
            new MaterialReceiptDetails1SP().MaterialReceiptDetails1Add(line);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            // A second party ledger with the unique code as its name. The receipt is switched to
            // it on screen.
            string strParty = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strCode, GroupId = "29", CrOrDr = "Cr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            PublicVariables._fromDate = new DateTime(2031, 4, 1);
            PublicVariables._toDate = new DateTime(2032, 3, 31);
            PublicVariables._currentDate = Day;
            PublicVariables._currencyId = "72";
            try
            {
                Assert.Empty(Ui.Messages(() =>
                {
                    using (Form mdi = new Form { IsMdiContainer = true })
                    {
                        mdi.Show();
                        frmMaterialReceipt frm = new frmMaterialReceipt { MdiParent = mdi };
                        frm.Show();
                        // The saved receipt is loaded into the form as the register would load it,
                        // before the party is changed.
                        frm.CallFromMaterialReceiptRegister(null, strReceipt);
                        // Choosing another party through SelectedValue is what the test expects to
                        // drop the order's line from the receipt.
                        Ui.Find<ComboBox>(frm, "cmbCashOrParty").SelectedValue = strParty;
                        DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
                        dgv.Rows.Add();
                        dgv.Rows[0].Cells["productCode"].Value = strCode;
                        dgv.Rows[0].Cells["quantity"].Value = "3";
                        dgv.Rows[0].Cells["rate"].Value = "5";
                        // SaveOrEdit updates the receipt opened from the register rather than
                        // storing a new one.
                        frm.SaveOrEdit();
                    }
                }).Where(strText => strText != "Updated successfully"));
                DataTable dtblLines = new MaterialReceiptDetails1SP().MaterialReceiptDetails1ViewByReceiptMasterId(strReceipt);
                // Exactly one line is expected to remain, the one typed by hand.
                Assert.Equal(new[] { strCode }, dtblLines.Rows.Cast<DataRow>().Select(dr => dr["productCode"].ToString()).ToArray());
            }
            finally
            {
                // The product and party are removed even if an assertion above fails.
                new ProductSP().ProductDelete(strCode, true);
                new AccountLedgerSP().AccountLedgerDelete(strParty);
            }
        }

        /// <summary>
        /// A receipt's go-down pop-up, with go-downs kept: Remove on its empty row leaves the row its go-down and unit
        /// lists.
        /// </summary>
        [Fact]
        public void ReceiptGodownPopUpKeepsTheGodownListOfARemovedEmptyRow()
        {
            // Go-downs are kept, so the pop-up has a go-down and a unit list for each row.
            OnNewReceiptLine(true, (frm, dgv) =>
            {
                typeof(frmMaterialReceipt).GetMethod("dgvProduct_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["godownOrBatch"].Index, 0) });
                frmGodownAndBatchPopUp popUp = Application.OpenForms.OfType<frmGodownAndBatchPopUp>().Single();
                DataGridView dgvDetails = Ui.Find<DataGridView>(popUp, "dgvDetails");
                // NewRowIndex is the grid's blank row for new entries. Remove is run with that
                // row's qty cell current.
                dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.NewRowIndex].Cells["qty"];
                popUp.RemoveRow();
                DataGridViewRow row = dgvDetails.Rows[dgvDetails.NewRowIndex];
                // Assert.Same requires the very same data source objects as the columns, not
                // copies, for both the go-down and unit cells.
                Assert.Same(((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource, ((DataGridViewComboBoxCell)row.Cells["godown"]).DataSource);
                Assert.Same(((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource, ((DataGridViewComboBoxCell)row.Cells["unitPerQty"]).DataSource);
                popUp.Close();
            });
        }

        /// <summary>
        /// A receipt's unit cells, each given the product's own unit list, show the unit's name and keep its id (Mono),
        /// and the grid still paints with them.
        /// </summary>
        [Fact]
        public void ReceiptUnitCellsShowUnitNames()
        {
            // Go-downs are not kept, so only the product's own unit lists are tested.
            OnNewReceiptLine(false, (frm, dgv) =>
            {
                // Invoking the private CellEndEdit handler on the product code cell acts as
                // leaving that cell after typing, which fills the line's unit cells.
                typeof(frmMaterialReceipt).GetMethod("dgvProduct_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["productCode"].Index, 0) });
                // Refresh and DoEvents let the grid paint, so a cell that cannot format its value
                // would surface here.
                dgv.Refresh();
                Application.DoEvents();
                // The quantity unit cell keeps id "1" as its value, and the rate unit cell must
                // display that unit's name.
                Assert.Equal("1", dgv.Rows[0].Cells["unitPerQty"].Value.ToString());
                Assert.Equal(new UnitSP().UnitViewAll().Select("unitId = 1")[0]["unitName"].ToString(), dgv.Rows[0].Cells["unitPerRate"].FormattedValue);
            });
        }

        /// <summary>
        /// A new receipt whose save fails (its narration is longer than the 500 characters kept) stays on screen with
        /// its line and narration, so that it can be mended and saved.
        /// </summary>
        [Fact]
        public void ReceiptThatFailsToSaveStaysOnScreen()
        {
            // _closed is reset so that the form is open and ready to save at the start of the
            // test.
            SettingsInfo._messageBox = true;
            PublicVariables._closed = false;
            // The last argument expects messages, so OnNewReceiptLine returns them instead of
            // asserting that there are none.
            List<string> shown = OnNewReceiptLine(false, (frm, dgv) =>
            {
                typeof(frmMaterialReceipt).GetMethod("dgvProduct_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["productCode"].Index, 0) });
                string strCode = dgv.Rows[0].Cells["productCode"].Value.ToString();
                dgv.Rows[0].Cells["quantity"].Value = "2";
                dgv.Rows[0].Cells["rate"].Value = "5";
                // 501 characters, one more than the 500 kept, makes the save fail.
                Ui.Find<TextBox>(frm, "txtNarration").Text = new string('n', 501);
                Ui.Find<Button>(frm, "btnSave").PerformClick();
                // After the failed save the narration is still all 501 characters and the line
                // still holds its product.
                Assert.Equal(501, Ui.Find<TextBox>(frm, "txtNarration").Text.Length);
                Assert.Equal(strCode, dgv.Rows[0].Cells["productCode"].Value.ToString());
            }, true);
            // The failure message is expected among those shown, picked out by its "MR9:" prefix.
            Assert.Contains(shown, strText => strText.StartsWith("MR9:"));
        }

        /// <summary>
        /// A purchase invoice whose save fails (its narration is longer than the 500 characters kept) keeps its line and
        /// narration (before: the screen was cleared as if saved).
        /// </summary>
        [Fact]
        public void InvoiceThatFailsToSaveStaysOnScreen()
        {
            // SalesTests.NewProduct supplies the product, and ProductDetailsAdd gives it a
            // purchase rate of 5 for branch 1.
            string strCode = SalesTests.NewProduct();
            new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", PurchaseRate = 5, TaxId = "1", TaxType = "NA", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            PublicVariables._closed = false;
            using (frmPurchaseInvoice frm = new frmPurchaseInvoice())
            {
                frm.Show();
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
                dgv.Rows.Add();
                // PickLineProduct returns the messages shown while it picks the product, and none
                // are expected.
                Assert.Empty(SalesTests.PickLineProduct(frm, 0, strCode));
                dgv.Rows[0].Cells["quantity"].Value = "2";
                // An invoice number is filled in so that the save goes ahead to the failing
                // narration.
                Ui.Find<TextBox>(frm, "txtInvoiceNo").Text = "PT1";
                Ui.Find<TextBox>(frm, "txtNarration").Text = new string('n', 501);
                // The save must show a message starting with "PI9:".
                Assert.Contains(Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()), strText => strText.StartsWith("PI9:"));
                Assert.Equal(501, Ui.Find<TextBox>(frm, "txtNarration").Text.Length);
                Assert.Equal(strCode, dgv.Rows[0].Cells["productCode"].Value.ToString());
            }
            // The product delete is expected to return true once the form is disposed.
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// A new product's code typed on the first line of a receipt opened as an MDI child, as from the menu, with
        /// go-downs kept or not; no message may show unless isMessageExpected, and the product goes afterwards. Returns
        /// the messages shown.
        /// </summary>
        static List<string> OnNewReceiptLine(bool isGodownKept, Action<frmMaterialReceipt, DataGridView> act, bool isMessageExpected = false)
        {
            // A unique product is stored so that typing its code on a new line finds it.
            string strCode = "PT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            // The caller's go-down setting is kept here and restored in finally, whatever the
            // action does.
            bool isGodown = SettingsInfo._maintainGodown;
            SettingsInfo._maintainGodown = isGodownKept;
            // A financial year with the current date inside it is set for the receipt form.
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 4, 5);
            PublicVariables._currencyId = "72";
            try
            {
                List<string> shown = Ui.Messages(() =>
                {
                    // The container is disposed at the end of the block, after the action has run
                    // and the receipt has been closed.
                    using (Form mdi = new Form { IsMdiContainer = true })
                    {
                        mdi.Show();
                        frmMaterialReceipt frm = new frmMaterialReceipt { MdiParent = mdi };
                        frm.Show();
                        DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
                        dgv.Rows.Add();
                        // Only the product code is set. Any handler that should follow the typing
                        // is left to the action.
                        dgv.Rows[0].Cells["productCode"].Value = strCode;
                        act(frm, dgv);
                        frm.Close();
                    }
                });
                // The check sits inside try, so the product is still deleted when it fails.
                if (!isMessageExpected)
                    Assert.Empty(shown);
                return shown;
            }
            finally
            {
                SettingsInfo._maintainGodown = isGodown;
                new ProductSP().ProductDelete(strCode, true);
            }
        }

        /// <summary>
        /// A rejection out that cannot be stored (its narration is longer than the 500 characters kept) tells its caller
        /// so after its message, in place of handing back an empty table.
        /// </summary>
        [Fact]
        public void RejectionOutThatFailsToSaveTellsItsCaller()
        {
            // All text fields are empty except the narration, which is one character over the 500
            // kept.
            RejectionOutMasterInfo master = new RejectionOutMasterInfo();
            master.RejectionOutNo = master.ReceiptMasterId = master.LrNo = master.TransportCompany = master.Extra1 = master.Extra2 = "";
            master.Narration = new string('n', 501);
            master.Date = Day;
            master.LedgerId = "1";
            master.CurrecyConversionId = "1";
            master.UserId = "1";
            // RejectionOutMasterAdd must throw a SqlException, and exactly one message containing
            // "Data too long" must be shown before it does.
            List<string> shown = Ui.Messages(() =>
                Assert.Throws<System.Data.SqlClient.SqlException>(() => new RejectionOutMasterSP().RejectionOutMasterAdd(master)));
            Assert.Contains("Data too long", Assert.Single(shown));
        }

        /// <summary>
        /// A rejection out with free goods, opened from its register and updated while the free quantity setting is
        /// off: the form shows the Free column and keeps the 2 free on update.
        /// </summary>
        [Fact]
        public void RejectionOutUpdateKeepsTheFreeQuantityItShows()
        {
            // A unique product for the rejection out line, deleted in finally.
            string strCode = "PT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            RejectionOutMasterInfo master = new RejectionOutMasterInfo();
            master.RejectionOutNo = master.ReceiptMasterId = master.Narration = master.LrNo = master.TransportCompany = master.Extra1 = master.Extra2 = "";
            master.Date = Day;
            master.LedgerId = "1";
            master.CurrecyConversionId = "1";
            master.TotalAmount = 20;
            master.UserId = "1";
            // The stored master's id is the first cell of the returned table, and the update and
            // delete below use it.
            string strId = new RejectionOutMasterSP().RejectionOutMasterAdd(master).Rows[0][0].ToString();
            RejectionOutDetails1Info line = new RejectionOutDetails1Info();
            line.RejectionOutMasterId = strId;
            line.ReceiptDetails1Id = line.Extra1 = line.Extra2 = "";
            line.ProductCode = strCode;
            line.Qty = 4;
            // The line carries 4 units plus 2 free. The free quantity must survive the update even
            // with the setting off.
            line.FreeQty = 2;
            line.Rate = 5;
            line.UnitId = "1";
            line.Amount = 20;
            new RejectionOutDetails1SP().RejectionOutDetails1Add(line);
            // The caller's free quantity setting is saved, turned off for the test, and restored
            // in finally.
            bool isFree = SettingsInfo._freeQuantity;
            SettingsInfo._freeQuantity = false;
            PublicVariables._fromDate = new DateTime(2031, 4, 1);
            PublicVariables._toDate = new DateTime(2032, 3, 31);
            PublicVariables._currentDate = Day;
            PublicVariables._currencyId = "72";
            try
            {
                Assert.Empty(Ui.Messages(() =>
                {
                    using (Form mdi = new Form { IsMdiContainer = true })
                    {
                        mdi.Show();
                        frmRejectionOut frm = new frmRejectionOut { MdiParent = mdi };
                        frm.Show();
                        // The stored rejection out is loaded as its register would open it.
                        frm.CallFromRejectionOutRegister(null, strId);
                        // With the setting off, the Free column must still be visible because the
                        // loaded line has free goods.
                        Assert.True(Ui.Find<DataGridView>(frm, "dgvProduct").Columns["freeQty"].Visible);
                        frm.SaveOrEdit();
                    }
                }).Where(strText => strText != "Updated successfully"));
                // The stored line must still have 2 free after the update.
                Assert.Equal(2m, decimal.Parse(new RejectionOutDetails1SP().RejectionOutDetails1ViewByRejectionOutMasterId(strId).Rows[0]["freeQty"].ToString()));
            }
            finally
            {
                SettingsInfo._freeQuantity = isFree;
                // The rejection out is deleted before its product.
                new RejectionOutMasterSP().RejectionOutMasterDelete(strId);
                new ProductSP().ProductDelete(strCode, true);
            }
        }

        /// <summary>
        /// A purchase invoice line given its 4 in the Details pop-up and then another product drops the first
        /// product's go-down rows (before: the new product's rows were dropped and the old 4 stayed).
        /// </summary>
        [Fact]
        public void InvoiceLineGivenAnotherProductDropsTheOldGodownRows()
        {
            // Two products from SalesTests, each given a purchase rate of 10 for branch 1.
            string strFirst = SalesTests.NewProduct(), strSecond = SalesTests.NewProduct();
            foreach (string strCode in new[] { strFirst, strSecond })
                new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", PurchaseRate = 10, TaxId = "1", TaxType = "NA", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            // SalesTests.WithGodowns runs the block under the "Ignore" go-down option.
            SalesTests.WithGodowns("Ignore", () =>
            {
                using (frmPurchaseInvoice frm = new frmPurchaseInvoice())
                {
                    frm.Show();
                    Ui.Find<DataGridView>(frm, "dgvProduct").Rows.Add();
                    Assert.Empty(SalesTests.PickLineProduct(frm, 0, strFirst));
                    // The pop-up for the first product gets go-down "1" and 4, and its save must
                    // show no message.
                    frmInvoiceGodownAndBatchPopUp popUp = SalesTests.OpenPopUp<frmInvoiceGodownAndBatchPopUp>(frm);
                    SalesTests.FillPopUp(popUp, "1", "4");
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
                    // Picking the second product on the same line must also show no message.
                    Assert.Empty(SalesTests.PickLineProduct(frm, 0, strSecond));
                    // The private go-down and batch table is read by reflection. It must hold no
                    // rows for the first product.
                    DataTable dtbl = (DataTable)typeof(frmPurchaseInvoice).GetField("dtblGdnAndBthDetails", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    Assert.Empty(dtbl.Select("prdCode = '" + strFirst + "'"));
                }
            });
            // Both products must delete cleanly once the form is disposed.
            Assert.True(new ProductSP().ProductDelete(strFirst, true));
            Assert.True(new ProductSP().ProductDelete(strSecond, true));
        }
    }
}
