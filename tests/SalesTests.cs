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
    /// Sales through its SP classes, the stand-in and MariaDB (db/ loaded into valtatra_1).
    /// Each test makes its own party id, so rows of earlier runs do not count.
    /// </summary>
    public class SalesTests
    {
        static readonly DateTime Day = new DateTime(2026, 12, 13);
        const string DemoNotice = "Thank you for using Account Suit-Demo.To gain access please buy full version";

        static string NewParty()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        static string AddOrder(string strParty, string strNo, decimal dQty, out string strLineId)
        {
            SalesOrderMasterInfo info = new SalesOrderMasterInfo();
            info.OrderNo = strNo; info.Date = Day; info.DueDate = Day; info.LedgerId = strParty;
            info.PricingLevelId = "1"; info.EmployeeId = "7"; info.Narration = strParty; info.CurrecyConversionId = "1";
            info.TotalAmount = dQty * 5; info.Extra1 = ""; info.Extra2 = "";
            string strId = new SalesOrderMasterSP().SalesOrderMasterAdd(info).Rows[0][0].ToString();
            SalesOrderDetails1Info line = new SalesOrderDetails1Info();
            line.OrderMasterId = strId; line.ProductCode = "P1"; line.Qty = dQty; line.FreeQty = 0; line.Rate = 5;
            line.UnitId = "1"; line.Amount = dQty * 5; line.Extra1 = ""; line.Extra2 = "";
            new SalesOrderDetails1SP().SalesOrderDetails1Add(line);
            strLineId = new SalesOrderDetails1SP().SalesOrderDetails1ViewByOrderMasterId(strId).Rows[0]["orderDetails1Id"].ToString();
            return strId;
        }

        static string AddDeliveryNote(string strParty, string strOrderId, string strOrderLineId, decimal dQty, out string strLineId)
        {
            DeliveryNoteMasterInfo info = new DeliveryNoteMasterInfo();
            info.DeliverNoteNo = ""; info.Date = Day; info.LedgerId = strParty; info.OrderMasterId = strOrderId;
            info.PricingLevelId = "1"; info.EmployeeId = ""; info.Narration = strParty; info.CurrecyConversionId = "1";
            info.TotalAmount = dQty * 5; info.LrNo = ""; info.TransportCompany = ""; info.Extra1 = ""; info.Extra2 = "";
            string strId = new DeliveryNoteMasterSP().DeliveryNoteMasterAdd(info).Rows[0][0].ToString();
            DeliveryNoteDetails1Info line = new DeliveryNoteDetails1Info();
            line.DeliveryNoteMasterId = strId; line.ProductCode = "P1"; line.OrderDetails1Id = strOrderLineId;
            line.Qty = dQty; line.FreeQty = 0; line.Rate = 5; line.UnitId = "1"; line.Amount = dQty * 5;
            line.Extra1 = ""; line.Extra2 = "";
            strLineId = new DeliveryNoteDetails1SP().DeliveryNoteDetails1Add(line);
            return strId;
        }

        [Fact]
        public void SalesOrderIsReadBackForTheDeliveryNoteForm()
        {
            string strParty = NewParty();
            string strLineId;
            string strId = AddOrder(strParty, "", 10, out strLineId);

            DataTable dtbl = new SalesOrderMasterSP().SalesOrderMasterViewByOrderMasterId(strId);
            // frmDeliveryNote reads the currency by position 17, the rest by name.
            Assert.Equal("1", dtbl.Rows[0]["pricingLevelId"].ToString());
            Assert.Equal("7", dtbl.Rows[0]["employeeId"].ToString());
            Assert.Equal(17, dtbl.Columns.IndexOf("currencyId"));
            DataTable dtblReg = new SalesOrderMasterSP().SalesOrderRegisterFill(Day, Day, false, "All", Day, strParty);
            Assert.Single(dtblReg.Rows);
            Assert.Equal(50m, decimal.Parse(dtblReg.Rows[0]["totalAmount"].ToString()));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strId));
        }

        [Fact]
        public void DeliveredOrderLinesShrinkWhatIsLeftAndBlockDelete()
        {
            string strParty = NewParty();
            string strOrderLineId, strDnLineId;
            string strOrderId = AddOrder(strParty, "", 10, out strOrderLineId);
            string strDnId = AddDeliveryNote(strParty, strOrderId, strOrderLineId, 4, out strDnLineId);

            // A new delivery note sees 6 left; the note being edited still sees its own 4.
            DataTable dtblNew = new SalesOrderDetails1SP().SalesOrderDetails1ViewByOrderMasterIdWithRemaining(strOrderId, "");
            DataTable dtblEdit = new SalesOrderDetails1SP().SalesOrderDetails1ViewByOrderMasterIdWithRemaining(strOrderId, strDnId);
            Assert.Equal(6m, decimal.Parse(dtblNew.Rows[0].ItemArray[3].ToString()));
            Assert.Equal(10m, decimal.Parse(dtblEdit.Rows[0].ItemArray[3].ToString()));
            Assert.True(new SalesOrderDetails1SP().SalesOrderDetails1ReferenceCheck(strOrderLineId));
            Assert.False(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));

            // Once the whole order is delivered it is no longer offered to a new delivery note.
            string strDn2Line;
            string strDn2Id = AddDeliveryNote(strParty, strOrderId, strOrderLineId, 6, out strDn2Line);
            DataTable dtblOrders = new SalesOrderMasterSP().GetOrderNoCorrespondingtoLedgerAndBranch(strParty, "");
            Assert.Empty(dtblOrders.Rows);
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDn2Id));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));
        }

        static string AddRejectionIn(string strParty, string strDnId, string strDnLineId)
        {
            RejectionInMasterInfo info = new RejectionInMasterInfo();
            info.RejectionInNo = ""; info.DeliveryNoteMasterId = strDnId; info.Date = Day; info.LedgerId = strParty;
            info.PricingLevelId = "1"; info.EmployeeId = ""; info.Narration = strParty; info.CurrecyConversionId = "1";
            info.TotalAmount = 20; info.LrNo = ""; info.TransportCompany = ""; info.Extra1 = ""; info.Extra2 = "";
            string strRiId = new RejectionInMasterSP().RejectionInMasterAdd(info).Rows[0][0].ToString();
            RejectionInDetails1Info line = new RejectionInDetails1Info();
            line.RejectionInMasterId = strRiId; line.DeliveryNoteDetails1Id = strDnLineId; line.ProductCode = "P1";
            line.Qty = 4; line.FreeQty = 0; line.Rate = 5; line.UnitId = "1"; line.Amount = 20; line.Extra1 = ""; line.Extra2 = "";
            new RejectionInDetails1SP().RejectionInDetails1Add(line);
            return strRiId;
        }

        [Fact]
        public void RejectionInTakesFromWhatTheDeliveryNoteLeft()
        {
            string strParty = NewParty();
            string strDnLineId;
            string strDnId = AddDeliveryNote(strParty, "", "", 10, out strDnLineId);
            string strRiId = AddRejectionIn(strParty, strDnId, strDnLineId);

            Assert.Equal(6m, new DeliveryNoteDetails1SP().DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(strDnLineId, "").Qty);
            Assert.Equal(10m, new DeliveryNoteDetails1SP().DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(strDnLineId, strRiId).Qty);
            Assert.False(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.Single(new RejectionInMasterSP().RejectionInRegisterFill(Day, Day, false, strParty).Rows);

            new RejectionInMasterSP().RejectionInMasterDelete(strRiId);
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
        }

        [Fact]
        public void SalesInvoiceKeepsItsNumberUniqueAndAReturnBlocksDelete()
        {
            string strParty = NewParty();
            string strNo = "SI" + strParty;
            SalesMasterInfo info = new SalesMasterInfo();
            info.InvoiceNo = strNo; info.Date = Day; info.CreditPeriod = 0; info.LedgerId = strParty; info.PricingLevelId = "1";
            info.EmployeeId = ""; info.SalesAccount = "10"; info.DeliveryNoteMasterId = "NA"; info.OrderMasterId = "NA";
            info.Narration = ""; info.CustomerName = "Ann"; info.CurrecyConversionId = "1"; info.TaxType = "NA";
            info.TaxId1 = ""; info.TaxId2 = ""; info.TotalAmount = 100; info.LrNo = ""; info.TransportCompany = "";
            info.Extra1 = ""; info.Extra2 = "";
            DataTable dtblFirst = new SalesMasterSP().SalesMasterAdd(info);
            DataTable dtblSecond = new SalesMasterSP().SalesMasterAdd(info);
            string strId = dtblFirst.Rows[0][0].ToString();

            // The form shows "Invoice number has been changed" when column 1 differs from what it sent.
            Assert.Equal(strNo, dtblFirst.Rows[0][1].ToString());
            Assert.NotEqual(strNo, dtblSecond.Rows[0][1].ToString());
            DataTable dtbl = new SalesMasterSP().SalesMasterViewBySalesMasterId(strId);
            Assert.Equal("Ann", dtbl.Rows[0]["customerName"].ToString());
            Assert.Equal("n", dtbl.Rows[0]["Refer"].ToString());

            string strReturnId = AddReturn(strParty, strId);
            Assert.False(new SalesMasterSP().SalesMasterDelete(strId));
            Assert.True(new SalesMasterSP().SalesMasterDelete(dtblSecond.Rows[0][0].ToString()));
            // Leaves no invoice behind: the demo's 30-invoice limit counts every saved one.
            new SalesReturnMasterSP().SalesReturnMasterDelete(strReturnId);
            Assert.True(new SalesMasterSP().SalesMasterDelete(strId));
        }

        static string AddReturn(string strParty, string strSiId)
        {
            SalesReturnMasterInfo ret = new SalesReturnMasterInfo();
            ret.ReturnNo = ""; ret.Date = Day; ret.SalesMasterId = strSiId; ret.LedgerId = strParty; ret.SalesAccount = "10";
            ret.PricingLevelId = "1"; ret.EmployeeId = ""; ret.Narration = strParty; ret.CurrecyConversionId = "1"; ret.TaxType = "NA";
            ret.TaxId1 = ""; ret.TaxId2 = ""; ret.LrNo = ""; ret.TransportCompany = ""; ret.Extra1 = ""; ret.Extra2 = "";
            return new SalesReturnMasterSP().SalesReturnMasterAdd(ret).Rows[0][0].ToString();
        }

        static string AddInvoice(string strParty, string strDnId, string strDnLineId, decimal dQty, bool isOptional, out string strLineId)
        {
            SalesMasterInfo info = new SalesMasterInfo();
            info.InvoiceNo = ""; info.Date = Day; info.CreditPeriod = 0; info.LedgerId = strParty; info.PricingLevelId = "1";
            info.EmployeeId = ""; info.SalesAccount = "10"; info.DeliveryNoteMasterId = strDnId; info.OrderMasterId = "NA";
            info.Optional = isOptional; info.Narration = ""; info.CustomerName = ""; info.CurrecyConversionId = "1"; info.TaxType = "NA";
            info.TaxId1 = ""; info.TaxId2 = ""; info.TotalAmount = dQty * 5; info.LrNo = ""; info.TransportCompany = "";
            info.Extra1 = ""; info.Extra2 = "";
            string strId = new SalesMasterSP().SalesMasterAdd(info).Rows[0][0].ToString();
            SalesDetails1Info line = new SalesDetails1Info();
            line.SalesMasterId = strId; line.DeliveryNoteDetails1Id = strDnLineId; line.OrderDetails1Id = ""; line.ProductCode = "P1";
            line.Qty = dQty; line.Rate = 5; line.UnitId = "1"; line.TaxId = "1"; line.TaxType = "Excluded"; line.Amount = dQty * 5;
            line.PackageSaleId = ""; line.Extra1 = ""; line.Extra2 = "";
            strLineId = new SalesDetails1SP().SalesDetails1Add(line);
            return strId;
        }

        [Fact]
        public void InvoiceAgainstDeliveryNoteAndReturnTakeWhatIsLeft()
        {
            string strParty = NewParty();
            string strDnLineId, strSiLineId;
            string strDnId = AddDeliveryNote(strParty, "", "", 10, out strDnLineId);
            string strSiId = AddInvoice(strParty, strDnId, strDnLineId, 10, false, out strSiLineId);

            // Fully invoiced: a new invoice is offered nothing, the invoice being edited sees its 10 again.
            Assert.Empty(new DeliveryNoteMasterSP().GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(strParty, "").Rows);
            Assert.Single(new DeliveryNoteMasterSP().GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(strParty, strSiId).Rows);
            DataTable dtblEdit = new DeliveryNoteDetails1SP().DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(strDnId, strSiId);
            Assert.Equal(10m, decimal.Parse(dtblEdit.Rows[0].ItemArray[3].ToString()));

            string strSrId = AddReturn(strParty, strSiId);
            SalesReturnDetails1Info rline = new SalesReturnDetails1Info();
            rline.ReturnMasterId = strSrId; rline.SalesDetails1Id = strSiLineId; rline.ProductCode = "P1"; rline.Qty = 3; rline.Rate = 5;
            rline.UnitId = "1"; rline.TaxId = "1"; rline.TaxType = "Excluded"; rline.Amount = 15; rline.Extra1 = ""; rline.Extra2 = "";
            new SalesReturnDetails1SP().SalesReturnDetails1Add(rline);

            Assert.Equal(7m, decimal.Parse(new SalesDetails1SP().SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(strSiId, "").Rows[0]["qty"].ToString()));
            Assert.Equal(10m, decimal.Parse(new SalesDetails1SP().SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(strSiId, strSrId).Rows[0]["qty"].ToString()));
            Assert.True(new SalesDetails1SP().SalesDetails1ReferenceCheck(strSiLineId));
            new SalesReturnMasterSP().SalesReturnMasterDelete(strSrId);
            Assert.True(new SalesMasterSP().SalesMasterDelete(strSiId));
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
        }

        [Fact]
        public void OptionalInvoicesShowOnlyWhenAskedFor()
        {
            string strParty = NewParty();
            string strLine;
            string strOptional = AddInvoice(strParty, "NA", "", 2, true, out strLine);
            string strRegular = AddInvoice(strParty, "NA", "", 4, false, out strLine);

            Assert.Single(new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, false, strParty, "", "").Rows);
            DataTable dtbl = new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, true, strParty, "", "");
            Assert.Equal(2, dtbl.Rows.Count);
            Assert.Equal("NA", dtbl.Rows[0]["salesMode"].ToString());
            new SalesMasterSP().SalesMasterDelete(strOptional);
            new SalesMasterSP().SalesMasterDelete(strRegular);
        }

        /// <summary>The screens' settings: year 2026-27, today = Day.</summary>
        static string Screens()
        {
            string strParty = NewParty();
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = Day;
            PublicVariables._currencyId = "72";
            SettingsInfo._messageBox = true;
            return strParty;
        }

        /// <summary>A new product with no stock.</summary>
        internal static string NewProduct()
        {
            Screens();
            string strCode = "ST" + Guid.NewGuid().ToString("N").Substring(0, 10);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            return strCode;
        }

        /// <summary>
        /// Types 3 of the product at 10 into a new grid row after the lines there (freeQty where the grid has it) and
        /// the product code as narration.
        /// </summary>
        static void FillLine(Form frm, string strCode, string strFree)
        {
            Ui.Find<TextBox>(frm, "txtNarration").Text = strCode;
            DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
            DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
            row.Cells["productCode"].Value = strCode;
            if (strFree != null)
                row.Cells["freeQty"].Value = strFree;
            row.Cells["quantity"].Value = "3";
            row.Cells["rate"].Value = "10";
        }

        /// <summary>Opens screen TScreen (Cash, no pricing level picked), runs steps and saves.</summary>
        static void SaveOnScreen<TScreen>(Action<TScreen> steps) where TScreen : Form, new()
        {
            using (TScreen frm = new TScreen())
            {
                frm.Show();
                steps(frm);
                Assert.Contains("Saved successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            }
        }

        /// <summary>
        /// Opens register TRegister as the menu does, double-clicks the row whose strColumn is strId,
        /// and hands the voucher form this opened to check; no message may show on the way.
        /// </summary>
        static void OpenFromRegister<TRegister, TVoucher>(string strColumn, string strId, Action<TVoucher> check)
            where TRegister : Form, new() where TVoucher : Form
        {
            using (TRegister register = new TRegister())
            {
                Assert.Empty(Ui.Messages(() =>
                {
                    register.Show();
                    DataGridView dgv = Ui.Find<DataGridView>(register, "dgvRegister");
                    DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[strColumn].Value) == strId);
                    typeof(TRegister).GetMethod("dgvRegister_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(register, new object[] { dgv, new DataGridViewCellEventArgs(0, row.Index) });
                }));
                using (TVoucher frm = Application.OpenForms.OfType<TVoucher>().Single())
                {
                    Assert.Equal("Update", Ui.Find<Button>(frm, "btnSave").Text);
                    check(frm);
                }
            }
        }

        [Fact]
        public void VoucherRegistersOpenTheVoucherTheyList()
        {
            string strParty = Screens();
            string strOrderLine, strDnLine;
            string strOrderId = AddOrder(strParty, "", 10, out strOrderLine);
            OpenFromRegister<frmSalesOrderRegister, frmSalesOrder>("orderMasterId", strOrderId, frm => Assert.Equal(strParty, Ui.Find<TextBox>(frm, "txtNarration").Text));
            string strDnId = AddDeliveryNote(strParty, "", "", 4, out strDnLine);
            OpenFromRegister<frmDeliveryNoteRegister, frmDeliveryNote>("deliveryNoteMasterId", strDnId, frm => Assert.Equal(strParty, Ui.Find<TextBox>(frm, "txtNarration").Text));
            string strRiId = AddRejectionIn(strParty, strDnId, strDnLine);
            OpenFromRegister<frmRejectionInRegister, frmRejectionIn>("rejectionInMasterId", strRiId, frm => Assert.Equal(strParty, Ui.Find<TextBox>(frm, "txtNarration").Text));
            string strSiLine;
            string strSiId = AddInvoice(strParty, "NA", "", 2, false, out strSiLine);
            string strSrId = AddReturn(strParty, strSiId);
            OpenFromRegister<frmSalesReturnRegister, frmSalesReturn>("returnMasterId", strSrId, frm => Assert.Equal(strParty, Ui.Find<TextBox>(frm, "txtNarration").Text));
            new SalesReturnMasterSP().SalesReturnMasterDelete(strSrId);
            Assert.True(new SalesMasterSP().SalesMasterDelete(strSiId));
            new RejectionInMasterSP().RejectionInMasterDelete(strRiId);
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));
        }

        /// <summary>
        /// A return of 3 of an invoice line of 10, opened from its register (no message; "String was not
        /// recognized as a valid DateTime." before), takes no more than the 10 the invoice leaves it.
        /// </summary>
        [Fact]
        public void SalesReturnFromItsRegisterTakesNoMoreThanTheInvoiceLeft()
        {
            string strParty = Screens();
            string strSiLine;
            string strSiId = AddInvoice(strParty, "NA", "", 10, false, out strSiLine);
            string strSrId = AddReturn(strParty, strSiId);
            new SalesReturnDetails1SP().SalesReturnDetails1Add(new SalesReturnDetails1Info { ReturnMasterId = strSrId, SalesDetails1Id = strSiLine, ProductCode = "P1", Qty = 3, Rate = 5, UnitId = "1", TaxId = "1", TaxType = "Excluded", Amount = 15, Extra1 = "", Extra2 = "" });
            OpenFromRegister<frmSalesReturnRegister, frmSalesReturn>("returnMasterId", strSrId, frm =>
            {
                DataGridViewRow row = Ui.Find<DataGridView>(frm, "dgvProduct").Rows[0];
                row.Cells["quantity"].Value = "12";
                Assert.Equal(10m, decimal.Parse(row.Cells["quantity"].Value.ToString()));
            });
            new SalesReturnMasterSP().SalesReturnMasterDelete(strSrId);
            Assert.True(new SalesMasterSP().SalesMasterDelete(strSiId));
        }

        /// <summary>
        /// The sales invoice screen: an empty grid is refused; a cash sale of 3 at 10 is saved with its
        /// stock going out and the sales account credited; the register reopens it for deleting,
        /// which takes the postings away again.
        /// </summary>
        [Fact]
        public void SalesInvoiceScreenPostsStockAndLedgerAndDeletes()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmSalesInvoice>(frm =>
            {
                Assert.Contains("Can't save sales invoice without atleast one product with complete details", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                FillLine(frm, strCode, "0");
            });
            DataRow[] rows = new SalesMasterSP().SalesInvoiceRegisterFill(PublicVariables._currentDate, PublicVariables._currentDate, false, "", "", "").Select("narration = '" + strCode + "'");
            Assert.Single(rows);
            string strId = rows[0]["salesMasterId"].ToString();
            Assert.Equal(30m, decimal.Parse(rows[0]["totalAmount"].ToString()));
            Assert.Equal(-3m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));

            OpenFromRegister<frmSalesInvoiceRegister, frmSalesInvoice>("salesMasterId", strId, frm =>
            {
                Assert.Equal(strCode, Ui.Find<TextBox>(frm, "txtNarration").Text);
                Assert.Contains("Deleted successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnDelete").PerformClick()));
            });
            Assert.Empty(new SalesMasterSP().SalesInvoiceRegisterFill(PublicVariables._currentDate, PublicVariables._currentDate, false, "", "", "").Select("narration = '" + strCode + "'"));
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// Picks the product in a new invoice's first line as a user does: the cell's CellBeginEdit lays the
        /// product combo over it, the product is picked there and CellEndEdit takes it; returns the line's rate.
        /// </summary>
        static string PickProduct(frmSalesInvoice frm, string strCode)
        {
            DataGridView grid = Ui.Find<DataGridView>(frm, "dgvProduct");
            grid.Rows.Add();
            Assert.Empty(PickLineProduct(frm, 0, strCode));
            return grid.Rows[0].Cells["rate"].Value.ToString();
        }

        /// <summary>
        /// Cash and a party saved without a pricing level take the seed level: the product's own rate (PI45
        /// before); a party with its own level gets that level's price-list rate.
        /// </summary>
        [Fact]
        public void InvoiceProductTakesTheRateOfTheLedgersPricingLevel()
        {
            string strCode = NewProduct();
            new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", SalesRate = 4, TaxId = "1", TaxType = "Exclusive", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            string strLevel = new PricingLevelSP().PricingLevelAdd(new PricingLevelInfo { PricingLevelName = strCode, Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
            new PriceListSP().PriceListAdd(new PriceListInfo { ApplicableFrom = Day, ProductCode = strCode, PricingLevelId = strLevel, Quantity = 1, Rate = 7, UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            string[] parties = new[] { "", strLevel }.Select(strId => new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strCode + strId, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = strId, Extra1 = "", Extra2 = "", MarketId = "" })).ToArray();
            // Cash (as the screen opens), the party with no level, the party with its own level.
            foreach (Tuple<string, decimal> sale in new[] { Tuple.Create("", 4m), Tuple.Create(parties[0], 4m), Tuple.Create(parties[1], 7m) })
                using (frmSalesInvoice frm = new frmSalesInvoice())
                {
                    frm.Show();
                    if (sale.Item1 != "")
                        Ui.Find<ComboBox>(frm, "cmbCashOrParty").SelectedValue = sale.Item1;
                    Assert.Equal(sale.Item2, decimal.Parse(PickProduct(frm, strCode)));
                }
            Array.ForEach(parties, strId => new AccountLedgerSP().AccountLedgerDelete(strId));
            new PricingLevelSP().PricingLevelDelete(strLevel);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// The petty sales screen: 3 at 10 is saved with the stock going out and the cash ledger debited (Post ticked);
        /// the register reopens it and its Delete takes both away.
        /// </summary>
        [Fact]
        public void PettySalesScreenPostsStockAndCash()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmPettySales>(frm =>
            {
                FillLine(frm, strCode, null);
                Ui.Find<CheckBox>(frm, "cbxPost").Checked = true;
            });
            DataRow[] rows = new CounterSaleMasterSP().CounterSaleRegisterFill(Day, Day, false).Select("narration = '" + strCode + "'");
            string strId = rows.Single()["counterMasterId"].ToString();
            Assert.Equal(30m, decimal.Parse(rows[0]["totalAmount"].ToString()));
            Assert.Equal(-3m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            Assert.Equal(new AccountLedgerSP().AccountLedgerViewByName("Cash").LedgerId, new LedgerPostingSP().LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strId, "Petty Sales"));

            OpenFromRegister<frmPettySaleRegister, frmPettySales>("counterMasterId", strId, frm =>
                Assert.Contains("Deleted successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnDelete").PerformClick())));
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            Assert.Equal("", new LedgerPostingSP().LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strId, "Petty Sales"));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>Runs body with godowns kept and negative stock set to strNegative.</summary>
        internal static void WithGodowns(string strNegative, Action body)
        {
            bool isGodown = SettingsInfo._maintainGodown;
            string strOld = SettingsInfo._negativeStockStatus;
            SettingsInfo._maintainGodown = true;
            SettingsInfo._negativeStockStatus = strNegative;
            try
            {
                body();
            }
            finally
            {
                SettingsInfo._maintainGodown = isGodown;
                SettingsInfo._negativeStockStatus = strOld;
            }
        }

        /// <summary>Opens the Details pop-up of the screen's line inRow (the first by default), as a click on its godownOrBatch cell does.</summary>
        internal static TPopUp OpenPopUp<TPopUp>(Form frm, int inRow = 0) where TPopUp : Form
        {
            DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
            Assert.Empty(Ui.Messages(() => frm.GetType().GetMethod("dgvProduct_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["godownOrBatch"].Index, inRow) })));
            return Application.OpenForms.OfType<TPopUp>().Single();
        }

        /// <summary>Types strQty at 10 from godown strGodown into the pop-up's first row.</summary>
        internal static DataGridViewRow FillPopUp(Form popUp, string strGodown, string strQty)
        {
            DataGridView dgvDetails = Ui.Find<DataGridView>(popUp, "dgvDetails");
            dgvDetails.Rows.Add();
            dgvDetails.Rows[0].Cells["godown"].Value = strGodown;
            dgvDetails.Rows[0].Cells["qty"].Value = strQty;
            dgvDetails.Rows[0].Cells["rate"].Value = "10";
            return dgvDetails.Rows[0];
        }

        /// <summary>
        /// Types a line of product strCode after the inRow lines of the screen, its 4 at 10 taken from its Details pop-up
        /// (godown strGodown), which the line's godownOrBatch cell opens; no message may show.
        /// </summary>
        static void LineThroughPopUp<TPopUp>(Form frm, string strCode, string strGodown, int inRow) where TPopUp : Form
        {
            FillLine(frm, strCode, frm is frmPettySales ? null : "0");
            TPopUp popUp = OpenPopUp<TPopUp>(frm, inRow);
            FillPopUp(popUp, strGodown, "4");
            Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
            Assert.Equal("4", Ui.Find<DataGridView>(frm, "dgvProduct").Rows[inRow].Cells["quantity"].Value.ToString());
        }

        /// <summary>
        /// With godowns kept (and negative stock let through), saves 4 at 10 of a new product through screen TScreen, the quantity taken from
        /// its Details pop-up (godown strGodown); returns the product.
        /// </summary>
        static string SaveThroughGodownPopUp<TScreen, TPopUp>(string strGodown = "1") where TScreen : Form, new() where TPopUp : Form
        {
            string strCode = NewProduct();
            WithGodowns("Ignore", () => SaveOnScreen<TScreen>(frm => LineThroughPopUp<TPopUp>(frm, strCode, strGodown, 0)));
            Assert.Equal(-4m, new StockPostingSP().ProductGetCurrentStock(strCode, strGodown, "1"));
            return strCode;
        }

        static string NewGodown()
        {
            return new GodownSP().GodownAdd(new GodownInfo { GodownName = "G" + Guid.NewGuid().ToString("N").Substring(0, 10), Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
        }

        /// <summary>
        /// Opens voucher strId, one line saved through its pop-up, from register TRegister, adds a line of a new product through
        /// its pop-up from a new godown and updates: the 4 leave that godown. Returns the product and the godown.
        /// </summary>
        static string[] LineOnRegisterVoucher<TRegister, TScreen, TPopUp>(string strColumn, string strId) where TRegister : Form, new() where TScreen : Form where TPopUp : Form
        {
            string[] added = { NewProduct(), NewGodown() };
            WithGodowns("Ignore", () => OpenFromRegister<TRegister, TScreen>(strColumn, strId, frm =>
            {
                LineThroughPopUp<TPopUp>(frm, added[0], added[1], 1);
                Assert.Contains("Updated successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            }));
            Assert.Equal(-4m, new StockPostingSP().ProductGetCurrentStock(added[0], added[1], "1"));
            return added;
        }

        /// <summary>Deletes products strCodes and godown strGodown.</summary>
        static void DropProducts(string strGodown, params string[] strCodes)
        {
            Array.ForEach(strCodes, strCode => Assert.True(new ProductSP().ProductDelete(strCode, true)));
            new GodownSP().GodownDelete(strGodown);
        }

        /// <summary>
        /// An invoice opened from its register takes a new line through its pop-up (PI21 'DataType property mismatch'
        /// before, and the line got no quantity: the stored go-down rows came back with numbers, the pop-up's are text).
        /// </summary>
        [Fact]
        public void InvoiceFromItsRegisterTakesANewLineThroughItsPopUp()
        {
            string strFirst = SaveThroughGodownPopUp<frmSalesInvoice, frmInvoiceGodownAndBatchPopUp>();
            string strId = new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, false, "", "", "").Select("narration = '" + strFirst + "'").Single()["salesMasterId"].ToString();
            string[] added = LineOnRegisterVoucher<frmSalesInvoiceRegister, frmSalesInvoice, frmInvoiceGodownAndBatchPopUp>("salesMasterId", strId);
            DropPostings(strId, "Sales Invoice");
            Assert.True(new SalesMasterSP().SalesMasterDelete(strId));
            DropProducts(added[1], added[0], strFirst);
        }

        /// <summary>The same for a delivery note (DN21 before).</summary>
        [Fact]
        public void DeliveryNoteFromItsRegisterTakesANewLineThroughItsPopUp()
        {
            string strFirst = SaveThroughGodownPopUp<frmDeliveryNote, frmGodownAndBatchPopUp>();
            string strId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strFirst + "'").Single()["deliveryNoteMasterId"].ToString();
            string[] added = LineOnRegisterVoucher<frmDeliveryNoteRegister, frmDeliveryNote, frmGodownAndBatchPopUp>("deliveryNoteMasterId", strId);
            DropPostings(strId, "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strId));
            DropProducts(added[1], added[0], strFirst);
        }

        /// <summary>The same for a petty sale (PI21 before).</summary>
        [Fact]
        public void PettySaleFromItsRegisterTakesANewLineThroughItsPopUp()
        {
            string strFirst = SaveThroughGodownPopUp<frmPettySales, frmPettyGodownAndBatchPopUp>();
            string strId = new CounterSaleMasterSP().CounterSaleRegisterFill(Day, Day, false).Select("narration = '" + strFirst + "'").Single()["counterMasterId"].ToString();
            string[] added = LineOnRegisterVoucher<frmPettySaleRegister, frmPettySales, frmPettyGodownAndBatchPopUp>("counterMasterId", strId);
            DropPostings(strId, "Petty Sales");
            new CounterSaleMasterSP().CounterSaleMasterDelete(strId);
            DropProducts(added[1], added[0], strFirst);
        }

        /// <summary>
        /// An invoice against a delivery note takes a new line through its pop-up from the godown picked there (PI21 before:
        /// the note's go-down rows came back with numbers).
        /// </summary>
        [Fact]
        public void InvoiceAgainstADeliveryNoteTakesANewLineThroughItsPopUp()
        {
            string strFirst = SaveThroughGodownPopUp<frmDeliveryNote, frmGodownAndBatchPopUp>();
            string strDnId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strFirst + "'").Single()["deliveryNoteMasterId"].ToString();
            string strCode = NewProduct(), strGodown = NewGodown();
            WithGodowns("Ignore", () => SaveOnScreen<frmSalesInvoice>(frm =>
            {
                Ui.Find<ComboBox>(frm, "cmbSalesMode").SelectedItem = "Against Delivery Note";
                Ui.Find<ComboBox>(frm, "cmbOrderorDeliveryNo").SelectedValue = strDnId;
                LineThroughPopUp<frmInvoiceGodownAndBatchPopUp>(frm, strCode, strGodown, 1);
            }));
            Assert.Equal(-4m, new StockPostingSP().ProductGetCurrentStock(strCode, strGodown, "1"));
            DropInvoice(strCode);
            DropPostings(strDnId, "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            DropProducts(strGodown, strCode, strFirst);
        }

        [Fact]
        public void GodownPopUpsPickTheGodownTheStockLeaves()
        {
            string strCode = SaveThroughGodownPopUp<frmPettySales, frmPettyGodownAndBatchPopUp>();
            string strId = new CounterSaleMasterSP().CounterSaleRegisterFill(Day, Day, false).Select("narration = '" + strCode + "'").Single()["counterMasterId"].ToString();
            DropPostings(strId, "Petty Sales");
            new CounterSaleMasterSP().CounterSaleMasterDelete(strId);
            Assert.True(new ProductSP().ProductDelete(strCode, true));

            strCode = SaveThroughGodownPopUp<frmSalesInvoice, frmInvoiceGodownAndBatchPopUp>();
            DropInvoice(strCode);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// With two godowns, the first godown picked in the grid's own list of the invoice pop-up's empty go-down cell (Mono
        /// drops it on the click that begins the edit) stays when the user goes on to the quantity (lost before: the pop-up
        /// stores its own go-down list's value, which followed a pick there only when it moved off the first item).
        /// </summary>
        [Fact]
        public void GodownPickedInTheCellsOwnListStays()
        {
            string strCode = NewProduct(), strGodown = NewGodown();
            WithGodowns("Ignore", () =>
            {
                using (frmSalesInvoice frm = new frmSalesInvoice())
                {
                    frm.Show();
                    FillLine(frm, strCode, "0");
                    using (Form popUp = OpenPopUp<frmInvoiceGodownAndBatchPopUp>(frm))
                    {
                        DataGridView dgvDetails = Ui.Find<DataGridView>(popUp, "dgvDetails");
                        dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["godown"];
                        dgvDetails.BeginEdit(true);
                        ComboBox cmb = (ComboBox)dgvDetails.EditingControl;
                        string strPicked = cmb.SelectedValue.ToString();
                        // The user's pick of the item the list is on: Mono's list raises these for it.
                        foreach (string strEvent in new[] { "OnSelectionChangeCommitted", "OnSelectedValueChanged", "OnSelectedIndexChanged" })
                            typeof(ComboBox).GetMethod(strEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmb, new object[] { EventArgs.Empty });
                        dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["qty"];
                        Application.DoEvents();
                        Assert.Equal(strPicked, dgvDetails.Rows[0].Cells["godown"].Value);
                    }
                }
            });
            DropProducts(strGodown, strCode);
        }

        /// <summary>
        /// The invoice's pop-up (seed settings: negative stock "Warn") for a product without batches that has 87 in
        /// godown 1: 90 warns, 5 does not (warned before: the blank batch id matched no stock).
        /// </summary>
        [Fact]
        public void InvoicePopUpWarnsOnlyWhenTheGodownIsShort()
        {
            string strCode = NewProduct();
            new StockPostingSP().StockPostingAdd(new StockPostingInfo { Date = Day, VoucherType = "Opening Stock", VoucherNo = strCode, ProductCode = strCode, BatchId = "1", UnitId = "1", GodownId = "1", InwardQty = 87, Extra1 = "", Extra2 = "" });
            WithGodowns("Warn", () =>
            {
                using (frmSalesInvoice frm = new frmSalesInvoice())
                {
                    frm.Show();
                    FillLine(frm, strCode, "0");
                    frmInvoiceGodownAndBatchPopUp popUp = OpenPopUp<frmInvoiceGodownAndBatchPopUp>(frm);
                    DataGridViewRow row = FillPopUp(popUp, "1", "90");
                    Assert.Equal(new[] { "Negative stock product exists,Do you want to continue?" }, Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick(), DialogResult.No));
                    row.Cells["qty"].Value = "5";
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
                }
            });
            new StockPostingSP().StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strCode, "Opening Stock", "1");
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// With two godowns: a delivery note of 4 of a new product from the second (set in its pop-up) taken back by a
        /// rejection in through the rejection's pop-up; returns the godown, the product, the note and the rejection.
        /// </summary>
        static string[] RejectThroughPopUp()
        {
            Screens();
            string strGodown = NewGodown();
            string strCode = SaveThroughGodownPopUp<frmDeliveryNote, frmGodownAndBatchPopUp>(strGodown);
            string strDnId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["deliveryNoteMasterId"].ToString();
            WithGodowns("Ignore", () => SaveOnScreen<frmRejectionIn>(frm =>
            {
                PickFrom(frm, "cmbDeliveryNoteNo", strDnId, strCode);
                frmRejectionGodownAndBatchPopUp popUp = OpenPopUp<frmRejectionGodownAndBatchPopUp>(frm);
                Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
            }));
            return new[] { strGodown, strCode, strDnId, new RejectionInMasterSP().RejectionInRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["rejectionInMasterId"].ToString() };
        }

        static void DropRejection(string[] ids)
        {
            DropPostings(ids[3], "Rejection In");
            new RejectionInMasterSP().RejectionInMasterDelete(ids[3]);
            DropPostings(ids[2], "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(ids[2]));
            DropProducts(ids[0], ids[1]);
        }

        /// <summary>The rejection's 4 come back into the note's godown (RI21 before, and nothing came back).</summary>
        [Fact]
        public void RejectionInPopUpTakesTheStockBackIntoTheDeliveryNotesGodown()
        {
            string[] ids = RejectThroughPopUp();
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(ids[1], ids[0], "1"));
            DropRejection(ids);
        }

        /// <summary>
        /// The rejection opened from its register keeps the rows of its pop-up (RI21 before: its stored go-down rows came
        /// back with numbers, and the Update dropped its stock posting).
        /// </summary>
        [Fact]
        public void RejectionInFromItsRegisterKeepsItsPopUpRows()
        {
            string[] ids = RejectThroughPopUp();
            WithGodowns("Ignore", () => OpenFromRegister<frmRejectionInRegister, frmRejectionIn>("rejectionInMasterId", ids[3], frm =>
            {
                frmRejectionGodownAndBatchPopUp popUp = OpenPopUp<frmRejectionGodownAndBatchPopUp>(frm);
                Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
                Assert.Contains("Updated successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            }));
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(ids[1], ids[0], "1"));
            DropRejection(ids);
        }

        /// <summary>Removes a voucher's stock and ledger postings, as its screen's Delete does.</summary>
        static void DropPostings(string strId, string strType)
        {
            new StockPostingSP().StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strId, strType, "1");
            new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strId, strType);
        }

        static void DropInvoice(string strNarration)
        {
            string strId = new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, false, "", "", "").Select("narration = '" + strNarration + "'").Single()["salesMasterId"].ToString();
            DropPostings(strId, "Sales Invoice");
            Assert.True(new SalesMasterSP().SalesMasterDelete(strId));
        }

        /// <summary>
        /// Picks voucher strId in combo strCombo of a screen after picking its party (Cash) again: Mono
        /// raises no SelectedValueChanged for the default pick, so the list fills only when the party is chosen.
        /// </summary>
        static void PickFrom(Form frm, string strCombo, string strId, string strNarration)
        {
            ComboBox cmbParty = Ui.Find<ComboBox>(frm, "cmbCashOrParty");
            string strCash = cmbParty.SelectedValue.ToString();
            cmbParty.SelectedIndex = -1;
            cmbParty.SelectedValue = strCash;
            Ui.Find<ComboBox>(frm, strCombo).SelectedValue = strId;
            Ui.Find<TextBox>(frm, "txtNarration").Text = strNarration;
        }

        /// <summary>
        /// The sales return screen: picking a cash invoice of 3 fills its line, and saving brings
        /// the 3 back into stock.
        /// </summary>
        [Fact]
        public void SalesReturnScreenTakesTheInvoiceLineBackIntoStock()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmSalesInvoice>(frm => FillLine(frm, strCode, "0"));
            string strSiId = new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, false, "", "", "").Select("narration = '" + strCode + "'").Single()["salesMasterId"].ToString();
            SaveOnScreen<frmSalesReturn>(frm =>
            {
                PickFrom(frm, "cmbInvoiceNo", strSiId, strCode);
                Assert.Equal(3m, decimal.Parse(Ui.Find<DataGridView>(frm, "dgvProduct").Rows[0].Cells["quantity"].Value.ToString()));
            });
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            string strSrId = new SalesReturnMasterSP().SalesReturnRegisterFill(Day, Day, false, "", "").Select("narration = '" + strCode + "'").Single()["returnMasterId"].ToString();
            DropPostings(strSrId, "Sales Return");
            new SalesReturnMasterSP().SalesReturnMasterDelete(strSrId);
            DropInvoice(strCode);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        [Fact]
        public void PackageSaleSaveShowsTheDemoNotice()
        {
            Screens();
            using (frmPackageSale frm = new frmPackageSale())
            {
                frm.Show();
                Assert.Equal(new[] { DemoNotice },
                    Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            }
        }

        /// <summary>
        /// The order chain on its screens: an order of 3 is saved; the delivery note screen picks it
        /// and sends the 3 out of stock; the rejection in screen picks the note and takes them back.
        /// </summary>
        [Fact]
        public void OrderDeliveryAndRejectionScreensMoveTheStock()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmSalesOrder>(frm =>
            {
                FillLine(frm, strCode, "0");
                Ui.Find<TextBox>(frm, "txtDueDate").Text = Day.ToString("dd-MMM-yyyy");
            });
            string strOrderId = new SalesOrderMasterSP().SalesOrderRegisterFill(Day, Day, false, "All", Day, "").Select("narration = '" + strCode + "'").Single()["orderMasterId"].ToString();
            SaveOnScreen<frmDeliveryNote>(frm => PickFrom(frm, "cmbOrderNo", strOrderId, strCode));
            Assert.Equal(-3m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            string strDnId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["deliveryNoteMasterId"].ToString();
            SaveOnScreen<frmRejectionIn>(frm => PickFrom(frm, "cmbDeliveryNoteNo", strDnId, strCode));
            Assert.Equal(0m, new StockPostingSP().ProductGetCurrentStock(strCode, "Primary Location", "1"));
            string strRiId = new RejectionInMasterSP().RejectionInRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["rejectionInMasterId"].ToString();

            DropPostings(strRiId, "Rejection In");
            new RejectionInMasterSP().RejectionInMasterDelete(strRiId);
            DropPostings(strDnId, "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// A delivery note saved from an order, reopened from its register and given another party and a new line,
        /// keeps only the new line: the order's line, cleared with the party change, is deleted.
        /// </summary>
        [Fact]
        public void DeliveryNoteGivenAnotherPartyDropsItsOrderLines()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmSalesOrder>(frm =>
            {
                FillLine(frm, strCode, "0");
                Ui.Find<TextBox>(frm, "txtDueDate").Text = Day.ToString("dd-MMM-yyyy");
            });
            string strOrderId = new SalesOrderMasterSP().SalesOrderRegisterFill(Day, Day, false, "All", Day, "").Select("narration = '" + strCode + "'").Single()["orderMasterId"].ToString();
            SaveOnScreen<frmDeliveryNote>(frm => PickFrom(frm, "cmbOrderNo", strOrderId, strCode));
            string strDnId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["deliveryNoteMasterId"].ToString();
            string strParty = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strCode, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            OpenFromRegister<frmDeliveryNoteRegister, frmDeliveryNote>("deliveryNoteMasterId", strDnId, frm =>
            {
                Ui.Find<ComboBox>(frm, "cmbCashOrParty").SelectedValue = strParty;
                FillLine(frm, strCode, "0");
                Assert.Contains("Updated successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            });
            Assert.Single(new DeliveryNoteDetails1SP().DeliveryNoteDetails1ViewByDeliveryNoteMasterId(strDnId).Rows);

            DropPostings(strDnId, "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));
            new AccountLedgerSP().AccountLedgerDelete(strParty);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        [Fact]
        public void InvoiceGivenAnotherPartyDropsItsOrderLines()
        {
            string strCode = NewProduct();
            SaveOnScreen<frmSalesOrder>(frm =>
            {
                FillLine(frm, strCode, "0");
                Ui.Find<TextBox>(frm, "txtDueDate").Text = Day.ToString("dd-MMM-yyyy");
            });
            string strOrderId = new SalesOrderMasterSP().SalesOrderRegisterFill(Day, Day, false, "All", Day, "").Select("narration = '" + strCode + "'").Single()["orderMasterId"].ToString();
            SaveOnScreen<frmSalesInvoice>(frm =>
            {
                Ui.Find<ComboBox>(frm, "cmbSalesMode").SelectedItem = "Against Order";
                PickFrom(frm, "cmbOrderorDeliveryNo", strOrderId, strCode);
            });
            string strSiId = new SalesMasterSP().SalesInvoiceRegisterFill(Day, Day, false, "", "", "").Select("narration = '" + strCode + "'").Single()["salesMasterId"].ToString();
            string strParty = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strCode, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            OpenFromRegister<frmSalesInvoiceRegister, frmSalesInvoice>("salesMasterId", strSiId, frm =>
            {
                Assert.Single(Ui.Find<DataGridView>(frm, "dgvProduct").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
                Ui.Find<ComboBox>(frm, "cmbCashOrParty").SelectedValue = strParty;
                Ui.Find<ComboBox>(frm, "cmbSalesMode").SelectedItem = "NA";
                FillLine(frm, strCode, "0");
                Assert.Contains("Updated successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            });
            Assert.Single(new SalesDetails1SP().SalesDetails1ViewBySalesMasterId(strSiId).Rows);

            DropPostings(strSiId, "Sales Invoice");
            Assert.True(new SalesMasterSP().SalesMasterDelete(strSiId));
            Assert.True(new SalesOrderMasterSP().SalesOrderMasterDelete(strOrderId));
            new AccountLedgerSP().AccountLedgerDelete(strParty);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>The demo keeps 30 petty sales: with 30 stored, Save shows the notice and stores nothing.</summary>
        [Fact]
        public void PettySalesStopsAtThirtyInTheDemo()
        {
            string strCode = NewProduct();
            List<string> added = new List<string>();
            for (int i = new CounterSaleMasterSP().CounterSaleMasterViewAll().Rows.Count; i < 30; i++)
                added.Add(new CounterSaleMasterSP().CounterSaleMasterAdd(new CounterSaleMasterInfo { CounterSaleNo = "", Date = Day, Narration = "", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString());
            try
            {
                using (frmPettySales frm = new frmPettySales())
                {
                    frm.Show();
                    FillLine(frm, strCode, null);
                    Assert.Equal(new[] { DemoNotice }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                }
            }
            finally
            {
                added.ForEach(strId => new CounterSaleMasterSP().CounterSaleMasterDelete(strId));
            }
            Assert.Empty(new CounterSaleMasterSP().CounterSaleRegisterFill(Day, Day, false).Select("narration = '" + strCode + "'"));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        [Fact]
        public void PettySaleSumsAProductOverItsGodowns()
        {
            NewParty();
            CounterSaleMasterInfo info = new CounterSaleMasterInfo();
            info.CounterSaleNo = ""; info.Date = Day; info.Narration = "petty"; info.TotalAmount = 35; info.PostedAccount = true;
            info.Extra1 = ""; info.Extra2 = "";
            string strId = new CounterSaleMasterSP().CounterSaleMasterAdd(info).Rows[0][0].ToString();
            foreach (string strGodown in new[] { "Primary Location", "G2" })
            {
                CounterSaleDetails1Info line = new CounterSaleDetails1Info();
                line.CounterMasterId = strId; line.ProductCode = "P1"; line.BatchId = "1"; line.GodownId = strGodown;
                line.Qty = strGodown == "G2" ? 2 : 5; line.Rate = 5; line.UnitId = "1"; line.Amount = line.Qty * 5;
                line.Extra1 = ""; line.Extra2 = "";
                new CounterSaleDetails1SP().CounterSaleDetails1Add(line);
            }

            DataTable dtblSum = new CounterSaleDetails1SP().CounterSaleDetails1ViewByCounterMasterIdWithSum(strId);
            Assert.Single(dtblSum.Rows);
            Assert.Equal(7m, decimal.Parse(dtblSum.Rows[0]["qty"].ToString()));
            Assert.Equal("y", dtblSum.Rows[0]["batch"].ToString());
            Assert.Equal(2, new CounterSaleDetails1SP().CounterSaleDetails1ViewByCounterMasterId(strId).Rows.Count);
            Assert.True(bool.Parse(new CounterSaleMasterSP().CounterSaleMasterViewByCounterMasterId(strId).Rows[0]["postedAccount"].ToString()));

            new CounterSaleMasterSP().CounterSaleMasterDelete(strId);
            Assert.Empty(new CounterSaleDetails1SP().CounterSaleDetails1ViewByCounterMasterId(strId).Rows);
        }

        /// <summary>
        /// A new petty sale's first product cell goes into edit with its product list (Mono made the window's
        /// BindingContext at that first list and remade the row being edited: PI46, then the program ended).
        /// </summary>
        [Fact]
        public void PettySaleFirstProductCellEdits()
        {
            Screens();
            using (frmPettySales frm = new frmPettySales())
            {
                frm.Show();
                DataGridView grid = Ui.Find<DataGridView>(frm, "dgvProduct");
                Assert.Empty(Ui.Messages(() =>
                {
                    grid.Focus();
                    grid.CurrentCell = grid.Rows[0].Cells["productCode"];
                    grid.BeginEdit(true);
                }));
                Assert.True(grid.IsCurrentCellInEditMode);
            }
        }

        /// <summary>
        /// With interest calculation on, the package sale's Interest button for a party that carries interest shows the
        /// interest form from the due date, and closing it gives the sale back (before: nothing showed and the sale stayed
        /// disabled).
        /// </summary>
        [Fact]
        public void PackageSaleInterestButtonShowsTheInterestForm()
        {
            Screens();
            string strParty = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = "I" + Guid.NewGuid().ToString("N").Substring(0, 12), GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", InterestOrNot = true, Extra1 = "", Extra2 = "", MarketId = "" });
            bool isInterest = SettingsInfo._interestCalculation;
            SettingsInfo._interestCalculation = true;
            try
            {
                using (frmPackageSale frm = new frmPackageSale())
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbCashOrParty").SelectedValue = strParty;
                    Ui.Find<TextBox>(frm, "txtCreditPeriod").Text = "30";
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(frm, "btnInterest").PerformClick()));
                    using (frmInterestParameters interest = Application.OpenForms.OfType<frmInterestParameters>().Single())
                    {
                        Assert.Equal(Day.AddDays(30).ToString("dd-MMM-yyyy"), Ui.Find<DataGridView>(interest, "dgvIntPar").Rows[0].Cells["fromDate"].Value);
                        interest.Close();
                    }
                    Assert.True(frm.Enabled);
                }
            }
            finally
            {
                SettingsInfo._interestCalculation = isInterest;
                new AccountLedgerSP().AccountLedgerDelete(strParty);
            }
        }

        /// <summary>A new active product of branch 1 with no stock, a package (sold as its components) where isPackage.</summary>
        static string NewActiveProduct(bool isPackage)
        {
            string strCode = NewProduct();
            new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", SalesRate = 4, TaxId = "1", TaxType = "NA", Narration = "", AllowComponentSale = isPackage, Active = true, Extra1 = "", Extra2 = "" });
            return strCode;
        }

        /// <summary>
        /// The package sale's product search shows the pop-up, and the product picked there comes to the grid with the
        /// sale enabled again (before: the pop-up never showed and the sale stayed disabled).
        /// </summary>
        [Fact]
        public void PackageSaleProductSearchFillsTheGrid()
        {
            string strCode = NewActiveProduct(false);
            using (frmPackageSale frm = new frmPackageSale())
            {
                frm.Show();
                frm.SearchProduct();
                frmProductPopUp popUp = Application.OpenForms.OfType<frmProductPopUp>().Single();
                Ui.Find<TextBox>(popUp, "txtSearch").Text = strCode;
                Assert.Empty(Ui.Messages(() => popUp.SelectProducts()));
                Assert.True(frm.Enabled);
                Assert.Equal(strCode, Ui.Find<DataGridView>(frm, "dgvProduct").Rows[0].Cells["productCode"].Value);
            }
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// A package sale line whose product gets its godown details and is then replaced by a package drops the old
        /// product's details (before: the package's were dropped and the old product's kept).
        /// </summary>
        [Fact]
        public void PackageSaleLineGivenAnotherProductDropsTheOldDetails()
        {
            string strCode = NewProduct(), strPackage = NewActiveProduct(true);
            WithGodowns("Ignore", () =>
            {
                using (frmPackageSale frm = new frmPackageSale())
                {
                    frm.Show();
                    FillLine(frm, strCode, "0");
                    frmInvoiceGodownAndBatchPopUp popUp = OpenPopUp<frmInvoiceGodownAndBatchPopUp>(frm);
                    FillPopUp(popUp, "1", "4");
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
                    FieldInfo details = typeof(frmPackageSale).GetField("dtblGdnAndBthDetails", BindingFlags.NonPublic | BindingFlags.Instance);
                    Assert.Single(((DataTable)details.GetValue(frm)).Select("prdCode = '" + strCode + "'"));
                    Assert.Empty(PickLineProduct(frm, 0, strPackage));
                    Assert.Empty(((DataTable)details.GetValue(frm)).Select("prdCode = '" + strCode + "'"));
                }
            });
            Array.ForEach(new[] { strPackage, strCode }, strCode1 => Assert.True(new ProductSP().ProductDelete(strCode1, true)));
        }

        /// <summary>
        /// A line whose product is picked by pick while the voucher date of frm does not parse shows PI45; the next line's
        /// quantity and rate (strCode) still make its amount (before: the grid's recalculation stayed off).
        /// </summary>
        static void RecalculatesAfterABadDate(Form frm, string strCode, Func<List<string>> pick)
        {
            using (frm)
            {
                frm.Show();
                DataGridView grid = Ui.Find<DataGridView>(frm, "dgvProduct");
                grid.Rows.Add();
                grid.Focus();
                // Set while the grid has focus: the date box's Leave would put a date back.
                TextBox txtDate = Ui.Find<TextBox>(frm, "txtVoucherDate");
                string strDate = txtDate.Text;
                txtDate.Text = "x";
                Assert.Contains(pick(), strMessage => strMessage.StartsWith("PI45:"));
                txtDate.Text = strDate;
                FillLine(frm, strCode, "0");
                Assert.Equal(30m, decimal.Parse(grid.Rows[1].Cells["amount"].Value.ToString()));
            }
        }

        [Fact]
        public void PackageSaleRecalculatesAfterABadDate()
        {
            string strPackage = NewActiveProduct(true), strCode = NewProduct();
            frmPackageSale frm = new frmPackageSale();
            RecalculatesAfterABadDate(frm, strCode, () => PickLineProduct(frm, 0, strPackage));
            Array.ForEach(new[] { strPackage, strCode }, strCode1 => Assert.True(new ProductSP().ProductDelete(strCode1, true)));
        }

        /// <summary>Removes the return saved with narration strCode: its postings, then the return.</summary>
        static void DropReturn(string strCode)
        {
            string strId = new SalesReturnMasterSP().SalesReturnRegisterFill(Day, Day, false, "", "").Select("narration = '" + strCode + "'").Single()["returnMasterId"].ToString();
            DropPostings(strId, "Sales Return");
            new SalesReturnMasterSP().SalesReturnMasterDelete(strId);
        }

        /// <summary>
        /// A return with no invoice, 3 at 10 of a product sold at 4, gives the product the rate 10 (0 before: the
        /// line's rate was read before it was set).
        /// </summary>
        [Fact]
        public void ReturnWithoutInvoiceGivesTheProductTheLinesRate()
        {
            string strCode = NewProduct();
            new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", SalesRate = 4, TaxId = "1", TaxType = "Exclusive", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            SaveOnScreen<frmSalesReturn>(frm => FillLine(frm, strCode, "0"));
            Assert.Equal(10m, new ProductDetailsSP().ProductDetailsViewByBranch(strCode).SalesRate);
            DropReturn(strCode);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// A return whose connection is lost before its go-down line is stored is not reported saved, and its
        /// screen keeps the line (before: "Saved successfully" and a cleared screen, with no stock posting).
        /// </summary>
        [Fact]
        public void ReturnWhoseGodownLineFailsIsNotReportedSaved()
        {
            string strCode = NewProduct();
            GodownLineFailsIsNotReportedSaved<frmSalesReturn>(strCode, new SalesReturnDetails2SP(), "SPSalesReturnDetails2");
            DropReturn(strCode);
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// Fills one line on a new TScreen, gives its go-down rows' data class (the form's field strField) a
        /// connection that can't be made, saves, and asserts no success is reported and the line stays.
        /// </summary>
        static void GodownLineFailsIsNotReportedSaved<TScreen>(string strCode, DBConnection spLost, string strField) where TScreen : Form, new()
        {
            using (TScreen frm = new TScreen())
            {
                frm.Show();
                FillLine(frm, strCode, "0");
                typeof(DBConnection).GetField("sqlcon", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(spLost, new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1,1;User ID=valtatra;Password=valtatra;Connect Timeout=5"));
                typeof(TScreen).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, spLost);
                Assert.DoesNotContain("Saved successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                Assert.Equal(strCode, Ui.Find<DataGridView>(frm, "dgvProduct").Rows[0].Cells["productCode"].Value);
            }
        }

        /// <summary>Picks strCode (null clears it) in line inRow of a voucher's product cell as a user does; returns the messages.</summary>
        internal static List<string> PickLineProduct(Form frm, int inRow, string strCode)
        {
            DataGridView grid = Ui.Find<DataGridView>(frm, "dgvProduct");
            grid.Focus();
            grid.CurrentCell = grid.Rows[inRow].Cells["productCode"];
            int inColumn = grid.CurrentCell.ColumnIndex;
            return Ui.Messages(() =>
            {
                frm.GetType().GetMethod("dgvProduct_CellBeginEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { grid, new DataGridViewCellCancelEventArgs(inColumn, inRow) });
                MultiColumnComboBox cmb = grid.Controls.OfType<MultiColumnComboBox>().Single();
                if (strCode == null)
                    cmb.SelectedIndex = -1;
                else
                    cmb.SelectedValue = strCode;
                frm.GetType().GetMethod("dgvProduct_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { grid, new DataGridViewCellEventArgs(inColumn, inRow) });
            });
        }

        /// <summary>
        /// A return line given its 4 in the Details pop-up and then another product drops the first product's
        /// go-down rows, and clearing its product shows nothing (before: the new product's rows were dropped,
        /// the old 4 stayed and clearing gave PI45).
        /// </summary>
        [Fact]
        public void ReturnLineGivenAnotherProductDropsTheOldGodownRows()
        {
            string strFirst = NewProduct(), strSecond = NewProduct();
            foreach (string strCode in new[] { strFirst, strSecond })
                new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = strCode, BranchId = "1", SalesRate = 10, TaxId = "1", TaxType = "Exclusive", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
            WithGodowns("Ignore", () =>
            {
                using (frmSalesReturn frm = new frmSalesReturn())
                {
                    frm.Show();
                    Ui.Find<DataGridView>(frm, "dgvProduct").Rows.Add();
                    Assert.Empty(PickLineProduct(frm, 0, strFirst));
                    frmInvoiceGodownAndBatchPopUp popUp = OpenPopUp<frmInvoiceGodownAndBatchPopUp>(frm);
                    FillPopUp(popUp, "1", "4");
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(popUp, "btnSave").PerformClick()));
                    Assert.Empty(PickLineProduct(frm, 0, strSecond));
                    DataTable dtbl = (DataTable)typeof(frmSalesReturn).GetField("dtblGdnAndBthDetails", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    Assert.Empty(dtbl.Select("prdCode = '" + strFirst + "'"));
                    Assert.Empty(PickLineProduct(frm, 0, null));
                }
            });
            Assert.True(new ProductSP().ProductDelete(strFirst, true));
            Assert.True(new ProductSP().ProductDelete(strSecond, true));
        }

        [Fact]
        public void InvoiceRecalculatesAfterABadDate()
        {
            string strCode = NewActiveProduct(false);
            frmSalesInvoice frm = new frmSalesInvoice();
            RecalculatesAfterABadDate(frm, strCode, () => PickLineProduct(frm, 0, strCode));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }

        /// <summary>
        /// A delivery note whose connection is lost before its go-down line is stored is not reported saved, and its
        /// screen keeps the line (before: "Saved successfully" and a cleared screen, the line stored without its go-down row).
        /// </summary>
        [Fact]
        public void DeliveryNoteWhoseGodownLineFailsIsNotReportedSaved()
        {
            string strCode = NewProduct();
            GodownLineFailsIsNotReportedSaved<frmDeliveryNote>(strCode, new DeliveryNoteDetails2SP(), "SPDeliveryNoteDetails2");
            string strDnId = new DeliveryNoteMasterSP().DeliveryNoteRegisterFill(Day, Day, false, "").Select("narration = '" + strCode + "'").Single()["deliveryNoteMasterId"].ToString();
            DropPostings(strDnId, "Delivery Note");
            Assert.True(new DeliveryNoteMasterSP().DeliveryNoteMasterDelete(strDnId));
            Assert.True(new ProductSP().ProductDelete(strCode, true));
        }
    }
}
