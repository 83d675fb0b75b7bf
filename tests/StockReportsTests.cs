/*
 * These tests add products, stock postings, price lists, vouchers and ledgers through the data
 * classes. They then read them back through the report fills or by opening report forms under a
 * test MDI parent. Each product gets a fresh random code, so its report row is found by that code
 * among whatever rows earlier runs left behind. The static constructor sets company, branch, user
 * and year once. Tests that open forms also set the financial year and current date. Form work
 * runs inside Ui.Messages and must raise no message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Reports through the data classes the report forms call, the stand-in and MariaDB:
    /// the stock report's modes, the price list in force on a date, the tax report's voucher
    /// filter, the address book's party types and the payroll reports.
    /// </summary>
    public class StockReportsTests
    {
        /// <summary>
        /// This single day is both ends of the stock report's range in Row and the posting date in
        /// most tests.
        /// </summary>
        static readonly DateTime Day = new DateTime(2032, 3, 10);

        /// <summary>
        /// A static constructor runs once, before the class is first used, so these globals hold
        /// for every test here unless a test changes them.
        /// </summary>
        static StockReportsTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._yearId = "1";
        }

        /// <summary>
        /// Adds a product and its branch details with the given minimum, maximum and reorder
        /// levels, while tax, group, brand and unit are fixed. Returns the random code that
        /// identifies the product in report rows.
        /// </summary>
        static string NewProduct(decimal decMinimum, decimal decMaximum, decimal decReorder)
        {
            string code = "SR" + Guid.NewGuid().ToString("N").Substring(0, 10);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = code, ProductName = code, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = code, BranchId = "1", TaxId = "1", TaxType = "Exclusive", MinimumStock = decMinimum, MaximunStock = decMaximum, ReorderLevel = decReorder, Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            return code;
        }

        static void Post(string code, DateTime date, decimal decIn, decimal decOut)
        {
            // Each posting is an Opening Stock row at rate 1 in batch, unit and godown 1. Only the
            // date and the inward and outward quantities vary.
            new StockPostingSP().StockPostingAdd(new StockPostingInfo { Date = date, VoucherType = "Opening Stock", VoucherNo = "SR", ProductCode = code, BatchId = "1", UnitId = "1", GodownId = "1", InwardQty = decIn, OutwardQty = decOut, Rate = 1, Extra1 = "", Extra2 = "" });
        }

        /// <summary>
        /// Runs the stock report in the given mode from Day to Day and returns this product's row,
        /// or null when the mode leaves the product out.
        /// </summary>
        static DataRow Row(string strMode, string code)
        {
            return new ProductSP().StockReportFill(strMode, Day, Day, "1").Rows.Cast<DataRow>().FirstOrDefault(r => r["Product Code"].ToString() == code);
        }

        static DataGridView Grid(Form form)
        {
            return (DataGridView)form.Controls.Find("dgvReport", true)[0];
        }

        /// <summary>
        /// The Stock Reports menu hands the item's text to the open report: its grid then shows that mode.
        /// </summary>
        [Fact]
        public void StockReportFormShowsTheModeTheMenuNames()
        {
            PublicVariables._fromDate = Day.AddDays(-30);
            PublicVariables._toDate = Day;
            PublicVariables._currentDate = Day;
            string code = NewProduct(0, 0, 0);
            // Three out and none in leaves stock at -3. That should list the product under
            // Negative Stock but not under Unused.
            Post(code, Day, 0, 3);
            Form mdi = new Form { IsMdiContainer = true };
            rptStockReport report = new rptStockReport();
            List<string> messages = Ui.Messages(delegate
            {
                mdi.Show();
                report.MdiParent = mdi;
                report.Show();
                // CallFromMDI receives the menu item's text. The first call checks that Unused
                // leaves out a product that has moved, and the second switches the grid to
                // Negative Stock.
                report.CallFromMDI("Unused");
                Assert.DoesNotContain(Grid(report).Rows.Cast<DataGridViewRow>(), r => r.Cells["Product Code"].Value.ToString() == code);
                report.CallFromMDI("Negative Stock");
            });
            Assert.Empty(messages);
            Assert.Equal("Negative Stock", report.Controls.Find("lblHeading", true)[0].Text);
            // The Stock cell is formatted with two decimals, so it reads -3.00.
            Assert.Contains(Grid(report).Rows.Cast<DataGridViewRow>(), r => r.Cells["Product Code"].Value.ToString() == code && r.Cells["Stock"].Value.ToString() == "-3.00");
            mdi.Close();
        }

        /// <summary>
        /// A double-clicked advance opens in its voucher form with the report disabled; closing the voucher
        /// gives the report back.
        /// </summary>
        [Fact]
        public void AdvancePaymentReportOpensTheVoucherAndGetsItBack()
        {
            PublicVariables._fromDate = Day.AddDays(-30);
            PublicVariables._toDate = Day;
            PublicVariables._currentDate = Day;
            AdvancePaymentInfo info = new AdvancePaymentInfo { VoucherNo = "", AdvanceNo = "SR", Date = Day, EmployeeId = "1", LedgerId = "1", Amount = 75m, Month = Day, ChequeNo = "", ChequeDate = Day, Narration = "SR form", BranchId = "1", Extra1 = "", Extra2 = "" };
            string strId = new AdvancePaymentSP().AdvancePaymentAdd(info);
            Form mdi = new Form { IsMdiContainer = true };
            rptAdvancePayment report = new rptAdvancePayment();
            bool isDisabled = false;
            List<string> messages = Ui.Messages(delegate
            {
                mdi.Show();
                report.MdiParent = mdi;
                report.Show();
                DataGridView dgv = Grid(report);
                DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["advanceMasterId"].Value.ToString() == strId);
                dgv.CurrentCell = row.Cells["Amount"];
                // The handler is non-public, so reflection calls it with the arguments a
                // double-click on the Amount cell would produce.
                typeof(rptAdvancePayment).GetMethod("dgvReport_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(report, new object[] { dgv, new DataGridViewCellEventArgs(row.Cells["Amount"].ColumnIndex, row.Index) });
                // DoEvents lets the voucher form open and the report's Enabled change take effect
                // before Enabled is read.
                Application.DoEvents();
                isDisabled = !report.Enabled;
                // The voucher form is found by name among the open forms. Closing it must
                // re-enable the report, which is checked after the delegate returns.
                Application.OpenForms["frmAdvancePayment"].Close();
            });
            Assert.Empty(messages);
            Assert.True(isDisabled);
            Assert.True(report.Enabled);
            mdi.Close();
            // Deleting the advance keeps it out of later advance reports.
            new AdvancePaymentSP().AdvancePaymentDelete(strId);
        }

        [Fact]
        public void StockReportModesFollowTheStockAndTheProductsLevels()
        {
            // The levels are minimum 5, maximum 20 and reorder 10. With 8 in, stock is below the
            // reorder level but above the minimum, not negative, and it has had no outward
            // movement, so it appears under Unused and Slow Moving.
            string code = NewProduct(5, 20, 10);
            Post(code, Day.AddDays(-1), 8, 0);

            Assert.NotNull(Row("Reorder Level", code));
            Assert.Null(Row("Minimum Level", code));
            Assert.Null(Row("Negative Stock", code));
            Assert.NotNull(Row("Unused", code));
            Assert.NotNull(Row("Slow Moving", code));

            // Twelve go out on Day. Stock counts the earlier 8 too (8 - 12 = -4), which is below
            // the minimum and not above the maximum. Outward counts only the range's 12, so Fast
            // Moving shows 12 and Unused drops the product.
            Post(code, Day, 0, 12);
            Assert.Equal(-4m, decimal.Parse(Row("Negative Stock", code)["Stock"].ToString()));
            Assert.NotNull(Row("Minimum Level", code));
            Assert.Equal(12m, decimal.Parse(Row("Fast Moving", code)["Outward"].ToString()));
            Assert.Null(Row("Unused", code));
            Assert.Null(Row("Maximum Level", code));

            // Thirty more in brings stock to 26, above the maximum of 20.
            Post(code, Day, 30, 0);
            Assert.NotNull(Row("Maximum Level", code));
        }

        [Fact]
        public void PriceListShowsTheRateInForceOnTheDate()
        {
            string code = NewProduct(0, 0, 0);
            // Two rates are set at pricing level 1: 5 from ten days before Day, and 7 from Day
            // itself.
            new PriceListSP().PriceListAdd(new PriceListInfo { ApplicableFrom = Day.AddDays(-10), ProductCode = code, PricingLevelId = "1", Quantity = 1, Rate = 5m, UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            new PriceListSP().PriceListAdd(new PriceListInfo { ApplicableFrom = Day, ProductCode = code, PricingLevelId = "1", Quantity = 1, Rate = 7m, UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });

            // The day before Day falls under the first rate only, so the fill gives one row at 5,
            // while on Day the newer rate of 7 is in force. Eleven days before Day, neither rate
            // has started and the fill returns no rows.
            DataTable dtblBefore = new PriceListSP().PriceListReportFillByProductCode(code, Day.AddDays(-1), "1", "72");
            DataTable dtblOn = new PriceListSP().PriceListReportFill("All", Day, "1", "72");

            Assert.Single(dtblBefore.Rows);
            Assert.Equal(5m, decimal.Parse(dtblBefore.Rows[0]["Rate"].ToString()));
            Assert.Equal(7m, decimal.Parse(dtblOn.Rows.Cast<DataRow>().Single(r => r["Product Code"].ToString() == code)["Rate"].ToString()));
            Assert.Empty(new PriceListSP().PriceListReportFillByProductCode(code, Day.AddDays(-11), "1", "72").Rows);
        }

        [Fact]
        public void TaxReportListsTaxedVouchersOfTheChosenType()
        {
            // A minimal purchase invoice dated Day with a total tax of 2.5. PurchaseMasterAdd
            // returns a table whose first cell holds the new master id.
            PurchaseMasterInfo invoice = new PurchaseMasterInfo();
            invoice.InvoiceNo = invoice.VendorInvoiceNo = "SR";
            invoice.Date = invoice.InvoiceDate = Day;
            invoice.LedgerId = invoice.PurchaseAccount = "1";
            invoice.ReceiptMasterId = invoice.OrderMasterId = "NA";
            invoice.Narration = invoice.LrNo = invoice.TransportCompany = invoice.Extra1 = invoice.Extra2 = "";
            invoice.CurrecyConversionId = "1";
            invoice.TaxType = "NA";
            invoice.TaxId1 = invoice.TaxId2 = "1";
            invoice.TotalTax = 2.5m;
            invoice.TotalAmount = 27.5m;
            invoice.UserId = invoice.BranchId = "1";
            string strId = new PurchaseMasterSP().PurchaseMasterAdd(invoice).Rows[0][0].ToString();

            DataTable dtblPurchase = new TaxMasterSP().TaxReportFill(Day, Day, false, "Purchase Invoice", "1", "72");
            DataTable dtblSales = new TaxMasterSP().TaxReportFill(Day, Day, false, "Sales Invoice", "1", "72");

            DataRow row = dtblPurchase.Rows.Cast<DataRow>().Single(r => r["masterId"].ToString() == strId);
            Assert.Equal(2.5m, decimal.Parse(row["Tax Amount"].ToString()));
            // Sales vouchers may share master ids with purchases, so the test only requires that
            // no row matches both this id and the Purchase Invoice type.
            Assert.DoesNotContain(dtblSales.Rows.Cast<DataRow>(), r => r["masterId"].ToString() == strId && r["Voucher Type"].ToString() == "Purchase Invoice");
        }

        [Fact]
        public void AddressBookListsCustomersOrSuppliers()
        {
            string name = "SR Customer " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A ledger under group "28" with an address is expected under Customers, with that
            // address, and not under Suppliers.
            new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = name, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "Main Road 4", PhoneNo = "555", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });

            DataTable dtblCustomers = new AccountLedgerSP().AddressBookFill("Customers", "1").Tables[0];
            DataTable dtblSuppliers = new AccountLedgerSP().AddressBookFill("Suppliers", "1").Tables[0];

            Assert.Equal("Main Road 4", dtblCustomers.Rows.Cast<DataRow>().Single(r => r["Name"].ToString() == name)["Address"].ToString());
            Assert.DoesNotContain(dtblSuppliers.Rows.Cast<DataRow>(), r => r["Name"].ToString() == name);
        }

        [Fact]
        public void AdvancePaymentReportListsThePeriodsAdvances()
        {
            AdvancePaymentInfo info = new AdvancePaymentInfo { VoucherNo = "", AdvanceNo = "SR", Date = Day, EmployeeId = "1", LedgerId = "1", Amount = 150m, Month = Day, ChequeNo = "", ChequeDate = Day, Narration = "SR advance", BranchId = "1", Extra1 = "", Extra2 = "" };
            string strId = new AdvancePaymentSP().AdvancePaymentAdd(info);

            DataTable dtbl = new AdvancePaymentSP().AdvancePaymentReportFill(Day, Day, "1");

            Assert.Equal(150m, decimal.Parse(dtbl.Rows.Cast<DataRow>().Single(r => r["advanceMasterId"].ToString() == strId)["Amount"].ToString()));
            // The two days after Day leave out the advance dated Day, which shows the fill filters
            // by date.
            Assert.DoesNotContain(new AdvancePaymentSP().AdvancePaymentReportFill(Day.AddDays(1), Day.AddDays(2), "1").Rows.Cast<DataRow>(), r => r["advanceMasterId"].ToString() == strId);
            new AdvancePaymentSP().AdvancePaymentDelete(strId);
        }
    

        [Fact]
        public void TransferReportsTotalTheAmountsTheyList()
        {
            // The forms opened below run with this one-day year and current date, the same day the
            // transfers carry.
            PublicVariables._fromDate = PublicVariables._toDate = PublicVariables._currentDate = Day;
            foreach (bool isBranch in new[] { false, true })
            {
                // Two transfers are added. One stays in branch 1, from godown 1 to godown 2, with
                // Status false. The other goes from branch 1 to branch 2 with Status true. Each
                // has one detail line with an amount of 25.
                string strId = new TransferMasterSP().TransferMasterAdd(new TransferMasterInfo { TransferNo = "", Date = Day, BranchIdFrom = "1", BranchIdTo = isBranch ? "2" : "1", LrNo = "", TransportCompany = "", Narration = "SR", Status = isBranch, GrandTotal = 25m, UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
                new TransferDetailsSP().TransferDetailsAdd(new TransferDetailsInfo { TransferMasterId = strId, ProductCode = "SR", BatchId = "1", Quantity = 1, UnitId = "1", Rate = 25m, Amount = 25m, GodownIdFrom = "1", GodownIdTo = isBranch ? "1" : "2", Extra1 = "", Extra2 = "" }, "1", isBranch ? "2" : "1");
            }
            foreach (ReportForm report in new ReportForm[] { new rptGodownTransfer(), new rptBranchTransfer() })
            {
                // Show is passed as the delegate, so any message raised while the report loads is
                // captured.
                Assert.Empty(Ui.Messages(report.Show));
                Label lblSum = Ui.Find<Label>(report, "lblSum");
                Assert.True(lblSum.Visible);
                // The label must equal the grid's Amount column summed and formatted with two
                // decimals. It must also not read 0.00, which means at least one listed amount is
                // nonzero.
                Assert.Equal(Grid(report).Rows.Cast<DataGridViewRow>().Sum(r => decimal.Parse(r.Cells["Amount"].Value.ToString())).ToString("0.00"), lblSum.Text);
                Assert.NotEqual("0.00", lblSum.Text);
                report.Close();
            }
        }
    }
}
