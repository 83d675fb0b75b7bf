/*
 * Drives the master screens and their data classes end to end. Each test makes uniquely named
 * records, fills form controls by name and clicks buttons, then checks the expected message texts
 * in order and reads the stored rows back through the data classes. The constructor sets the
 * company, branch, currency and date-range globals that the forms and data classes read. Each test
 * that creates records deletes them again at its end when its assertions pass. The random suffixes
 * keep leftovers from a failed run from tripping the duplicate-name and duplicate-code refusals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Masters: the master screens and their data classes against the stand-in and
    /// MariaDB (db/ loaded), company 1, branch 1. Message boxes are read and answered by a timer.
    /// </summary>
    public class MastersTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these globals are set again before every
        /// test, whatever an earlier test left in them.
        /// </summary>
        public MastersTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            // Currency 72 is the CurrencyId every ledger below is created with. It is also the
            // currency whose conversion lookup returns id 1, the CurrencyConversionId used by the
            // party balance rows.
            PublicVariables._currencyId = "72";
            // DateTime.Today has no time part, so the price list rows saved and deleted under this
            // date match exactly.
            PublicVariables._currentDate = DateTime.Today;
            // The financial period covers the whole current calendar year.
            PublicVariables._fromDate = new DateTime(DateTime.Today.Year, 1, 1);
            PublicVariables._toDate = new DateTime(DateTime.Today.Year, 12, 31);
        }

        /// <summary>
        /// Format "N" gives 32 hex digits without hyphens, and the first 8 are appended, so "Box"
        /// becomes "Box" plus eight lowercase hex digits. Codes and names therefore differ between
        /// runs.
        /// </summary>
        static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// PerformClick raises the button's Click event, so the form's own save or delete handler
        /// runs as if the user clicked it.
        /// </summary>
        static void Click(Form form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Calls a non-public instance handler by name through reflection, because a cell click or
        /// double-click cannot be raised directly on the grid. The grid is passed as sender, with
        /// an event for column 1 of the first row that matches.
        /// </summary>
        static void DoubleClickRow(DataGridView dgv, Func<DataGridViewRow, bool> match, string handler, Form form)
        {
            // First throws when no row matches, which fails the test at this point instead of
            // acting on a wrong row.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(match);
            // GetMethod returns null if no non-public instance method has this name, and the
            // Invoke then throws.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { dgv, new DataGridViewCellEventArgs(1, row.Index) });
        }

        [Fact]
        public void MasterCreationUnitIsSavedEditedAndDeleted()
        {
            // The edit appends "X" to this name, so the final check uses StartsWith to catch both
            // the original and the renamed row.
            string name = Unique("Box");
            var form = new frmMasterCreation();
            var shown = Ui.Messages(() =>
            {
                // The argument "Unit" picks which master the shared creation screen edits. The
                // last assertion checks that the form caption became "Unit".
                form.CallFromMDI(null, "Unit");
                Ui.Find<TextBox>(form, "txtName").Text = name;
                Click(form, "btnSave");
                var dgv = Ui.Find<DataGridView>(form, "dgvRegister");
                // Double-clicking the saved row loads it into the form. The next save is then an
                // update, as the second expected message shows.
                DoubleClickRow(dgv, r => r.Cells["name"].Value.ToString() == name, "dgvRegister_CellDoubleClick", form);
                Ui.Find<TextBox>(form, "txtName").Text = name + "X";
                Click(form, "btnSave");
                DoubleClickRow(dgv, r => r.Cells["name"].Value.ToString() == name + "X", "dgvRegister_CellDoubleClick", form);
                // Delete first asks for confirmation. Once it is answered, "Deleted successfully"
                // follows and the row leaves the register.
                Click(form, "btnDelete");
                Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => r.Cells["name"].Value.ToString().StartsWith(name));
                form.Close();
            });
            // Exactly four messages, in order: the insert, the update, the delete confirmation and
            // the delete result.
            Assert.Equal(new[] { "Saved successfully", "Updated successfully", "Do you want to delete?", "Deleted successfully" }, shown);
            Assert.Equal("Unit", form.Text);
        }

        [Fact]
        public void MasterCreationRefusesNameInUseAndDeletingTheFixedGoDown()
        {
            var form = new frmMasterCreation();
            var shown = Ui.Messages(() =>
            {
                // "Go-down" switches the same creation screen to go-downs.
                form.CallFromMDI(null, "Go-down");
                // Primary is the name of go-down 1, as the transfer test shows, so this save must
                // be refused with no record added.
                Ui.Find<TextBox>(form, "txtName").Text = "Primary";
                Click(form, "btnSave");
                var dgv = Ui.Find<DataGridView>(form, "dgvRegister");
                // Loads go-down 1 itself for edit, then tries to delete it.
                DoubleClickRow(dgv, r => r.Cells["id"].Value.ToString() == "1", "dgvRegister_CellDoubleClick", form);
                Click(form, "btnDelete");
                form.Close();
            });
            // The confirmation is followed by the reference refusal instead of a deletion, so
            // go-down 1 stays.
            Assert.Equal(new[] { "Name already exists", "Do you want to delete?", "Can't delete,reference exist" }, shown);
        }

        [Fact]
        public void ProductCreationSavesProductFoundBySearchAndPricedByDate()
        {
            string code = Unique("T");
            string boxName = Unique("Box");
            // A second unit is added directly through UnitSP so the multiple-unit grid has a unit
            // other than base unit 1. Its id is kept for the conversion check and the final
            // delete.
            string box = new UnitSP().UnitAdd(new UnitInfo { UnitName = boxName, Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
            var form = new frmProductCreation();
            var shown = Ui.Messages(() =>
            {
                form.Show();
                Ui.Find<TextBox>(form, "txtProductCode").Text = code;
                Ui.Find<TextBox>(form, "txtProductName").Text = "Pencil " + code;
                Ui.Find<TextBox>(form, "txtPurchaseRate").Text = "4";
                Ui.Find<TextBox>(form, "txtSalesRate").Text = "6.5";
                // Unit 1 is the base unit, whose conversion rate is checked below to be 1.
                Ui.Find<ComboBox>(form, "cmbUnit").SelectedValue = "1";
                Ui.Find<TextBox>(form, "txtOpeningStock").Text = "24";
                Ui.Find<CheckBox>(form, "cbxMultipleUnit").Checked = true;
                // Mono's combo cell keeps the unit name the user picked.
                Ui.Find<DataGridView>(form, "dgvUnit").Rows.Add(boxName, "12");
                // Saves the product with base unit 1, an opening stock of 24, and the second unit
                // at 12 base units each.
                Click(form, "btnSave");
                // The same code again is refused.
                Ui.Find<TextBox>(form, "txtProductCode").Text = code;
                // Only the name differs, so the refusal that follows comes from the repeated
                // product code.
                Ui.Find<TextBox>(form, "txtProductName").Text = "Other";
                Click(form, "btnSave");
                form.Close();
            });
            Assert.Equal(new[] { "Saved successfully", "Product code already exists" }, shown);

            // The data-class checks run in a block that must raise no messages.
            Assert.Empty(Ui.Messages(() =>
            {
                var sp = new ProductSP();
                // Searching by the full name and by the code must each find exactly this product.
                DataTable byName = sp.ProductSearch("Product Name", "Pencil " + code, false, "1", true);
                DataTable byCode = sp.ProductSearch("Product Code", code, false, "1", true);
                Assert.Equal(code, byName.Rows.Cast<DataRow>().Single()["productCode"].ToString());
                Assert.Single(byCode.Rows);
                // The purchase rate read back is the 4 typed into the form.
                Assert.Equal(4m, sp.ProductRateForPurchase(code));
                // The base unit converts at 1. The second unit converts at 12, the value entered
                // in its grid row.
                Assert.Equal(1m, new UnitConversionSP().UnitConversionRateView(code, "1"));
                Assert.Equal(12m, new UnitConversionSP().UnitConversionRateView(code, box));
                // The opening stock is stock of the product, and does not keep it from being deleted.
                Assert.Equal(24m, sp.ProductViewActiveWithStock("Sales Invoice", "", code));

                // Without a price list the sales rate is used; from a price list's date on, its rate.
                string level = new PricingLevelSP().PricingLevelAdd(new PricingLevelInfo { PricingLevelName = Unique("L"), Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
                var day = new DateTime(2030, 3, 10);
                // With the level having no price list row yet, the sale rate is the product's
                // sales rate 6.5.
                Assert.Equal(6.5m, sp.ProductRateForSale(code, level, day));
                new PriceListSP().PriceListAdd(new PriceListInfo { ApplicableFrom = day, ProductCode = code, PricingLevelId = level, Quantity = 1, Rate = 5.75m, UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
                // One day before the price list starts, the rate is still 6.5. Five days after, it
                // is the list's 5.75, so a list row applies from its ApplicableFrom onward.
                Assert.Equal(6.5m, sp.ProductRateForSale(code, level, day.AddDays(-1)));
                Assert.Equal(5.75m, sp.ProductRateForSale(code, level, day.AddDays(5)));

                // Cleanup runs in reverse order of creation: the price list row, its level, the
                // product, then the unit.
                new PriceListSP().PriceListDelete(code, day);
                new PricingLevelSP().PricingLevelDelete(level);
                // ProductDelete returns true although the product has opening stock. Afterwards
                // the stock lookup gives 0.
                Assert.True(sp.ProductDelete(code, true));
                Assert.Equal(0m, sp.ProductViewActiveWithStock("Sales Invoice", "", code));
                new UnitSP().UnitDelete(box);
            }));
        }

        [Fact]
        public void PriceListOpenedFromProductCreationSavesTheLevelRateOfThatProduct()
        {
            string code = Unique("P");
            string level = new PricingLevelSP().PricingLevelAdd(new PricingLevelInfo { PricingLevelName = Unique("L"), Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
            // Set inside the message block and asserted after it.
            string selected = null;
            var shown = Ui.Messages(() =>
            {
                var product = new frmProductCreation();
                product.Show();
                Ui.Find<TextBox>(product, "txtProductCode").Text = code;
                Ui.Find<TextBox>(product, "txtProductName").Text = code;
                Ui.Find<TextBox>(product, "txtSalesRate").Text = "10";
                Click(product, "btnSave");
                // Loads the just-saved product into the form so that the price list button opens
                // for this code.
                product.FillControlsForEdit(code);
                Click(product, "btnPriceList");
                // Single fails if the button opened no price list form or more than one is open.
                var priceList = Application.OpenForms.OfType<frmPriceList>().Single();
                // Read now and compared with the code after the block. This shows the price list
                // opened with this product selected.
                selected = (string)Ui.Find<ComboBox>(priceList, "cmbProduct").SelectedValue;
                var dgv = Ui.Find<DataGridView>(priceList, "dgvPriceList");
                // One row is added and filled by column name: the level id, quantity 1 in unit 1,
                // and rate 8.5 per unit 1.
                dgv.Rows.Add();
                dgv.Rows[0].Cells["cmbPricingLevel"].Value = level;
                dgv.Rows[0].Cells["Quantity"].Value = "1";
                dgv.Rows[0].Cells["unitPerQty"].Value = "1";
                dgv.Rows[0].Cells["Rate"].Value = "8.5";
                dgv.Rows[0].Cells["unitPerRate"].Value = "1";
                // SavePriceList is called directly rather than through a button.
                priceList.SavePriceList();
                product.Close();
            });
            // One save message from the product screen and one from the price list.
            Assert.Equal(new[] { "Saved successfully", "Saved successfully" }, shown);
            Assert.Equal(code, selected);

            Assert.Empty(Ui.Messages(() =>
            {                // The rate keeps the currency's decimals.
                // The sale rate for the level on the current date is the 8.5 entered in the grid,
                // not the product's sales rate 10.
                Assert.Equal(8.5m, new ProductSP().ProductRateForSale(code, level, PublicVariables._currentDate));

                // The row is removed by code and the current date, the same date the rate was just
                // found under.
                new PriceListSP().PriceListDelete(code, PublicVariables._currentDate);
                new PricingLevelSP().PricingLevelDelete(level);
                new ProductSP().ProductDelete(code, true);
            }));
        }

        [Fact]
        public void PriceListEntryInAnotherUnitReopensAndUpdatesWithItsStoredRate()
        {
            string code = Unique("Q");
            string boxName = Unique("Box");
            // The second unit and the pricing level are made through the data classes before any
            // screen opens.
            string box = new UnitSP().UnitAdd(new UnitInfo { UnitName = boxName, Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
            string level = new PricingLevelSP().PricingLevelAdd(new PricingLevelInfo { PricingLevelName = Unique("L"), Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
            // The day the price list row is stored and later looked up by.
            var day = PublicVariables._currentDate.Date;
            object shownRate = null;
            var shown = Ui.Messages(() =>
            {
                var product = new frmProductCreation();
                product.Show();
                Ui.Find<TextBox>(product, "txtProductCode").Text = code;
                Ui.Find<TextBox>(product, "txtProductName").Text = code;
                Ui.Find<ComboBox>(product, "cmbUnit").SelectedValue = "1";
                Ui.Find<CheckBox>(product, "cbxMultipleUnit").Checked = true;
                Ui.Find<DataGridView>(product, "dgvUnit").Rows.Add(boxName, "12");
                Click(product, "btnSave");
                product.Close();
                // Stored as the grid saves it: the rate in the base unit, the unit of the quantity.
                new PriceListSP().PriceListAdd(new PriceListInfo { ApplicableFrom = day, ProductCode = code, PricingLevelId = level, Quantity = 1, Rate = 60m, UnitId = box, BranchId = "1", Extra1 = "", Extra2 = "" });
                // The using block disposes the price list form when it ends.
                using (var priceList = new frmPriceList())
                {
                    priceList.Show();
                    // Selecting the product fills the register. The click handler is then called
                    // on its first row (the match accepts any row) to load that entry into the
                    // editing grid.
                    Ui.Find<ComboBox>(priceList, "cmbProduct").SelectedValue = code;
                    DoubleClickRow(Ui.Find<DataGridView>(priceList, "dgvRegister"), r => true, "dgvRegister_CellClick", priceList);
                    // The Rate cell's value is kept to compare with the stored 60 once the block
                    // ends.
                    shownRate = Ui.Find<DataGridView>(priceList, "dgvPriceList").Rows[0].Cells["Rate"].Value;
                    // Saving the loaded entry again updates it, as the second expected message
                    // shows.
                    priceList.SavePriceList();
                }
            });
            Assert.Equal(new[] { "Saved successfully", "Updated successfully" }, shown);
            // The cell value is parsed from its text under the current culture.
            Assert.Equal(60m, decimal.Parse(shownRate.ToString()));

            Assert.Empty(Ui.Messages(() =>
            {
                // Single also proves that the update did not add a second row for that day.
                DataRow row = new PriceListSP().PriceListViewByPrdCodeAndDate(code, day).Rows.Cast<DataRow>().Single();
                Assert.Equal(60m, (decimal)row["rate"]);
                Assert.Equal(box, row["unitId"].ToString());

                new PriceListSP().PriceListDelete(code, day);
                new PricingLevelSP().PricingLevelDelete(level);
                new ProductSP().ProductDelete(code, true);
                new UnitSP().UnitDelete(box);
            }));
        }

        [Fact]
        public void AccountGroupUnderAnotherTakesItsNatureAndFixedGroupsStay()
        {
            // The prefix ends in a space, so the random suffix forms a separate word in the name.
            string name = Unique("Local Debtors ");
            var form = new frmAccountGroup();
            bool fixedSavable = true;
            var shown = Ui.Messages(() =>
            {
                form.Show();
                Ui.Find<TextBox>(form, "txtGroupName").Text = name;
                // Group 28 is the parent.
                Ui.Find<ComboBox>(form, "cmbUnder").SelectedValue = "28";
                // The nature typed here is Income, but the stored group gets Assets, as checked
                // below.
                Ui.Find<ComboBox>(form, "cmbNature").Text = "Income";
                Click(form, "btnSave");
                // Loads fixed group 28 for edit.
                form.FillControlsForEdit("28");
                // The flag becomes true if either save or delete is still enabled. The assertion
                // below requires both to be disabled for a fixed group.
                fixedSavable = Ui.Find<Button>(form, "btnSave").Enabled || Ui.Find<Button>(form, "btnDelete").Enabled;
                form.Close();
            });
            Assert.Equal(new[] { "Saved successfully" }, shown);
            Assert.False(fixedSavable);
            var sp = new AccountGroupSP();
            DataRow group = sp.AccountGroupViewAll().Rows.Cast<DataRow>().Single(r => r["accountGroupName"].ToString() == name);
            // The stored parent is 28 and the stored nature is Assets, not the Income chosen on
            // screen.
            Assert.Equal(new[] { "28", "Assets" }, new[] { group["groupUnder"].ToString(), group["nature"].ToString() });
            // The chain returned for the new group runs upward: its own id, then 28, then 6, taken
            // from column 0 of each row in order.
            Assert.Equal(new[] { group["groupId"].ToString(), "28", "6" }, sp.AccountLedgerGetGroupUnder(group["groupId"].ToString()).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            sp.AccountGroupDelete(group["groupId"].ToString());
        }

        [Fact]
        public void AccountLedgerIsAddedReadEditedAndDeletedButDefaultLedgerStays()
        {
            // Errors reach a message box, which fails the test instead of waiting.
            Assert.Empty(Ui.Messages(() =>
            {
                var sp = new AccountLedgerSP();
                string name = Unique("Party ");
                // Every string field is given a value, empty where unused.
                var info = new AccountLedgerInfo
                {
                    LedgerName = name, GroupId = "28", BillByBill = true, OpeningBalance = 150m, CrOrDr = "Cr", Narration = "", Name = "Mr X",
                    AccountNo = "", Address = "Main St", PhoneNo = "", FaxNo = "", Email = "", CreditPeriod = 30, CreditLimit = 5000m,
                    PricingLevelId = "", CurrencyId = "72", InterestOrNot = false, BranchId = "1", Extra1 = "", Extra2 = "", Default = false, MarketId = ""
                };
                string id = sp.AccountLedgerAdd(info);
                Assert.True(sp.AccountLedgerCheckExistanceOfName(name));
                AccountLedgerInfo view = sp.AccountLedgerView(id);
                // The elements are compared with object equality, so the literal types must match
                // the property types as well: decimal 150m and 5000m, and int 30.
                Assert.Equal(new object[] { name, "28", true, 150m, "Cr", 30, 5000m, "Main St" },
                    new object[] { view.LedgerName, view.GroupId, view.BillByBill, view.OpeningBalance, view.CrOrDr, view.CreditPeriod, view.CreditLimit, view.Address });
                // The conditional listing for group 28 filtered by this name must include the new
                // ledger's id.
                Assert.Contains(sp.AccountLedgerViewAllByCondition("28", name, "1").Rows.Cast<DataRow>(), r => r["ledgerId"].ToString() == id);

                view.LedgerId = id;
                view.CreditPeriod = 45;
                // Only the credit period changes, from 30 to 45, and reading the ledger again
                // shows 45.
                sp.AccountLedgerEdit(view);
                Assert.Equal(45, sp.AccountLedgerView(id).CreditPeriod);
                // A new ledger with no vouchers has no references, so the delete goes through and
                // its name no longer exists.
                Assert.False(sp.LedgerReferenceCheck(id));
                sp.AccountLedgerDelete(id);
                Assert.False(sp.AccountLedgerCheckExistanceOfName(name));

                // Ledgers the vouchers look up by name are default ledgers: referenced, never deleted.
                string cashId = sp.AccountLedgerViewByName("Cash").LedgerId;
                Assert.True(sp.LedgerReferenceCheck(cashId));
                // The delete is attempted on Cash anyway. No message is raised, and the next line
                // shows Cash still exists.
                sp.AccountLedgerDelete(cashId);
                Assert.Equal("Cash", sp.AccountLedgerView(cashId).LedgerName);
            }));
        }

        [Fact]
        public void LedgerInAGroupTwoLevelsUnderSundryCreditorsIsAParty()
        {
            Assert.Empty(Ui.Messages(() =>
            {
                var spGroup = new AccountGroupSP();
                // Adds a uniquely named Liabilities group under the given parent and returns its
                // id.
                Func<string, string> group = under => spGroup.AccountGroupAdd(new AccountGroupInfo { AccountGroupName = Unique("Creditors "), GroupUnder = under, Nature = "Liabilities", Narration = "", Extra1 = "", Extra2 = "" });
                string local = group("29");
                // local sits under group 29 and town sits under local, so the supplier's ledger
                // ends up two levels below 29.
                string town = group(local);
                var sp = new AccountLedgerSP();
                // InterestOrNot is true, and PartyandInterestCheck must hold for this ledger
                // below.
                string ledger = sp.AccountLedgerAdd(new AccountLedgerInfo { LedgerName = Unique("Supplier "), GroupId = town, InterestOrNot = true, CrOrDr = "Cr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
                using (var market = new frmMarket())
                {
                    market.Show();
                    // The market screen's party grid must hold a row whose ledgerId cell is this
                    // ledger.
                    Assert.Contains(Ui.Find<DataGridView>(market, "dgvParty").Rows.Cast<DataGridViewRow>(), r => r.Cells["ledgerId"].Value.ToString() == ledger);
                }
                Assert.True(sp.PartyandInterestCheck(ledger));
                // Children go before parents: the ledger, then town, then local.
                sp.AccountLedgerDelete(ledger);
                spGroup.AccountGroupDelete(town);
                spGroup.AccountGroupDelete(local);
            }));
        }

        [Fact]
        public void LedgersInGroupsUnderSundryDebtorsAndBankAccountAreInTheInvoiceCashOrPartyList()
        {
            Assert.Empty(Ui.Messages(() =>
            {
                var spGroup = new AccountGroupSP();
                var sp = new AccountLedgerSP();
                // Makes one Assets group under 28 and one under 5, in that order.
                string[] groups = new[] { "28", "5" }.Select(under => spGroup.AccountGroupAdd(new AccountGroupInfo { AccountGroupName = Unique("Group "), GroupUnder = under, Nature = "Assets", Narration = "", Extra1 = "", Extra2 = "" })).ToArray();
                // One ledger is added in each of the two groups.
                string[] ledgers = groups.Select(group => sp.AccountLedgerAdd(new AccountLedgerInfo { LedgerName = Unique("Ledger "), GroupId = group, CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" })).ToArray();
                using (var invoice = new frmSalesInvoice())
                {
                    invoice.Show();
                    // The combo's DataSource is cast to DataTable so that Select can look up each
                    // ledger id.
                    var list = (DataTable)Ui.Find<ComboBox>(invoice, "cmbCashOrParty").DataSource;
                    // Each of the two ledgers must appear exactly once in the cash-or-party list.
                    Assert.All(ledgers, id => Assert.Single(list.Select("ledgerId = '" + id + "'")));
                }
                // Ledgers are deleted before the groups that hold them.
                Array.ForEach(ledgers, sp.AccountLedgerDelete);
                Array.ForEach(groups, spGroup.AccountGroupDelete);
            }));
        }

        [Fact]
        public void VouchersTakeTheLatestExchangeRateOnOrBeforeTheirDate()
        {
            // Errors reach a message box, which fails the test instead of waiting.
            Assert.Empty(Ui.Messages(() =>
            {
                var spCurrency = new CurrencySP();
                var sp = new CurrencyConversionSP();
                string currency = spCurrency.CurrencyAdd(new CurrencyInfo { CurrencyName = Unique("Dollar "), CurrencySymbol = "$", NoOfDecimalPlace = 2, Narration = "", Extra1 = "", Extra2 = "" });
                // Adds a rate of the given value for the new currency on the given day and returns
                // its conversion id.
                Func<DateTime, decimal, string> rate = (day, value) => sp.CurrencyConversionAdd(new CurrencyConversionInfo { Date = day, CurrencyId = currency, Rate = value, Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" });
                // Two rates: 80 from the March day and 82.5 from the June day.
                string march = rate(new DateTime(2030, 3, 1), 80m);
                string june = rate(new DateTime(2030, 6, 1), 82.5m);

                // On a day before the first rate, the lookup returns an empty string.
                Assert.Equal("", sp.CurrencyConversionRateIdViewByCurrencyId(currency, new DateTime(2030, 2, 28), "1"));
                // On the last day before June's rate begins, March's rate id is still the latest.
                Assert.Equal(march, sp.CurrencyConversionRateIdViewByCurrencyId(currency, new DateTime(2030, 5, 31), "1"));
                // On its own start day the newer rate applies, so the lookup is on-or-before, not
                // strictly before.
                Assert.Equal(june, sp.CurrencyConversionRateIdViewByCurrencyId(currency, new DateTime(2030, 6, 1), "1"));
                // The June id reads back with its rate of 82.5.
                Assert.Equal(82.5m, sp.CurrencyConversionView(june).Rate);
                Assert.Equal("1", sp.CurrencyConversionRateIdViewByCurrencyId("72", new DateTime(2030, 6, 1), "1"));
                // One rate a currency a day; a currency with rates stays.
                Assert.True(sp.CurrencyConversionCheckExistance(currency, new DateTime(2030, 6, 1), ""));
                // With June's own id passed as the third argument, that row is left out, so the
                // same day shows no other rate.
                Assert.False(sp.CurrencyConversionCheckExistance(currency, new DateTime(2030, 6, 1), june));
                // While the currency has conversion rates it is referenced. Once both rates are
                // deleted it is not, and the currency itself can be deleted.
                Assert.True(spCurrency.CurrencyReferenceCheck(currency));

                sp.CurrencyConversionDelete(march);
                sp.CurrencyConversionDelete(june);
                Assert.False(spCurrency.CurrencyReferenceCheck(currency));
                spCurrency.CurrencyDelete(currency);
            }));
        }

        [Fact]
        public void PendingBillsOfAPartyLeaveOutWhatTheEditedVoucherSettled()
        {
            // Errors reach a message box, which fails the test instead of waiting.
            Assert.Empty(Ui.Messages(() =>
            {
                var sp = new PartyBalanceSP();
                string ledger = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = Unique("Supplier "), GroupId = "29", CrOrDr = "Cr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
                string bill = Unique("PI");
                string payment = Unique("PV");
                // Builds a party balance row for the new supplier. The arguments are the reference
                // type, the voucher type and number, the against voucher type and number, the
                // debit and the credit.
                Func<string, string, string, string, string, decimal, decimal, PartyBalanceInfo> row = (type, vt, vn, avt, avn, dr, cr) => new PartyBalanceInfo
                {
                    Date = new DateTime(2030, 1, 5), LedgerId = ledger, ReferenceType = type, VoucherType = vt, VoucherNo = vn, AgainstVoucherType = avt,
                    AgainstvoucherNo = avn, Debit = dr, Credit = cr, CreditPeriod = 0, CurrencyConversionId = "1", Optional = false, BranchId = "1", Extra1 = "", Extra2 = ""
                };
                // A new bill of 1000 on the credit side of the supplier.
                sp.PartyBalanceAdd(row("New", "Purchase Invoice", bill, "NA", "NA", 0m, 1000m));
                // A payment of 400 recorded against that bill.
                sp.PartyBalanceAdd(row("Against", "Purchase Invoice", bill, "Payment Voucher", payment, 400m, 0m));

                // For a new payment on the Dr side, the bill is pending at 1000 - 400 = 600.
                DataTable pending = sp.PartyBalanceViewPendingByLedgerId(ledger, "Dr", "Payment Voucher", "", "1");
                // With this payment's number passed as the voucher being edited, its 400 is left
                // out, so the full 1000 is pending again.
                DataTable whileEditing = sp.PartyBalanceViewPendingByLedgerId(ledger, "Dr", "Payment Voucher", payment, "1");
                // For a receipt on the Cr side the bill is not listed at all.
                DataTable forReceipt = sp.PartyBalanceViewPendingByLedgerId(ledger, "Cr", "Receipt Voucher", "", "1");

                Assert.Equal(600m, (decimal)pending.Rows.Cast<DataRow>().Single()["balance"]);
                Assert.Equal(1000m, (decimal)whileEditing.Rows.Cast<DataRow>().Single()["balance"]);
                Assert.Empty(forReceipt.Rows);
                // The bill now has a row against it, so the check returns true.
                Assert.True(sp.PartyBalanceAgainstReferenceCheck(bill, "Purchase Invoice"));

                // The payment rows are deleted before the bill rows, and the ledger goes last.
                sp.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(payment, "Payment Voucher");
                sp.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(bill, "Purchase Invoice");
                new AccountLedgerSP().AccountLedgerDelete(ledger);
            }));
        }

        [Fact]
        public void TaxScreenSavesABillTaxCalculatedOnAProductTax()
        {
            string vat = Unique("VAT ");
            string cess = Unique("Cess ");
            var form = new frmTax();
            var shown = Ui.Messages(() =>
            {
                form.Show();
                Ui.Find<TextBox>(form, "txtTaxName").Text = vat;
                Ui.Find<TextBox>(form, "txtRate").Text = "10";
                // The first save makes a product tax at rate 10 with the screen's default
                // applicable-on and mode. It is later found among the Product taxes.
                Click(form, "btnSave");
                Ui.Find<TextBox>(form, "txtTaxName").Text = cess;
                Ui.Find<ComboBox>(form, "cmbApplicableOn").Text = "Bill";
                Ui.Find<TextBox>(form, "txtRate").Text = "1";
                Ui.Find<ComboBox>(form, "cmbCalculatingMode").Text = "Bill-Tax";
                // A Bill-Tax with no taxes checked is refused, which gives the second expected
                // message.
                Click(form, "btnSave");
                var taxes = Ui.Find<CheckedListBox>(form, "clbTaxes");
                // The list items are DataRowView rows. The VAT row's index is found by taxName and
                // checked, so the third save succeeds.
                taxes.SetItemChecked(taxes.Items.Cast<DataRowView>().ToList().FindIndex(r => r["taxName"].ToString() == vat), true);
                Click(form, "btnSave");
                form.Close();
            });
            Assert.Equal(new[] { "Saved successfully", "Select the taxes it is calculated on", "Saved successfully" }, shown);

            var sp = new TaxMasterSP();
            // Bill taxes for a sales invoice must include the cess with its Bill-Tax mode.
            DataTable billTaxes = sp.TaxGetByCondition("Bill", true, "Sales Invoice", "");
            DataRow cessRow = billTaxes.Rows.Cast<DataRow>().Single(r => r["taxName"].ToString() == cess);
            string vatId = sp.TaxGetByCondition("Product", true, "", "").Rows.Cast<DataRow>().Single(r => r["taxName"].ToString() == vat)["taxId"].ToString();
            Assert.Equal("Bill-Tax", cessRow["calculatingMode"].ToString());
            // Tax id 1 must not appear among these bill taxes.
            Assert.DoesNotContain(billTaxes.Rows.Cast<DataRow>(), r => r["taxId"].ToString() == "1");
            // The cess's details hold exactly one selected tax, the VAT.
            Assert.Equal(new[] { vatId }, new TaxDetailsSP().TaxDetailsViewByTaxId(cessRow["taxId"].ToString()).Rows.Cast<DataRow>().Select(r => r["selectedTaxId"].ToString()));
            // The product tax is used by the bill tax, so it stays.
            Assert.True(sp.TaxMasterReferenceCheck(vatId));

            // The cess goes first because its detail row references the VAT.
            sp.TaxMasterDelete(cessRow["taxId"].ToString());
            sp.TaxMasterDelete(vatId);
        }

        [Fact]
        public void TaxOpensItsLedgerAndCannotBeDeletedWhileAProductUsesIt()
        {
            // Errors reach a message box, which fails the test instead of waiting.
            Assert.Empty(Ui.Messages(() =>
            {
                var sp = new TaxMasterSP();
                string name = Unique("VAT ");
                // LedgerId is left empty. The add creates a ledger named after the tax, which the
                // read-back below finds through the tax's LedgerId.
                string taxId = sp.TaxMasterAdd(new TaxMasterInfo { TaxName = name, ApplicableOn = "Product", Rate = 12.5m, CalculatingMode = "Bill Amount", LedgerId = "", Narration = "", IsActive = true, Extra1 = "", Extra2 = "" });
                TaxMasterInfo view = sp.TaxMasterViewForEdit(taxId);
                Assert.Equal(12.5m, view.Rate);
                Assert.Equal(name, new AccountLedgerSP().AccountLedgerView(view.LedgerId).LedgerName);
                Assert.Contains(sp.TaxGetByCondition("Product", true, "", "").Rows.Cast<DataRow>(), r => r["taxId"].ToString() == taxId);
                Assert.True(sp.TaxMasterCheckExistanceOfName(name, ""));

                string code = Unique("T");
                // A bare product whose details row below uses this tax.
                new ProductSP().ProductAdd(new ProductInfo { ProductCode = code, ProductName = code, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
                new ProductDetailsSP().ProductDetailsAdd(new ProductDetailsInfo { ProductCode = code, BranchId = "1", TaxId = taxId, TaxType = "Exclusive", Narration = "", Active = true, Extra1 = "", Extra2 = "" });
                Assert.True(sp.TaxMasterReferenceCheck(taxId));

                // Deleting the product removes the only reference to the tax, so the tax can be
                // deleted next.
                new ProductSP().ProductDelete(code, true);
                Assert.False(sp.TaxMasterReferenceCheck(taxId));
                sp.TaxMasterDelete(taxId);
                // After the tax delete, viewing its ledger returns no id. The ?? turns a null id
                // into an empty string for the comparison.
                Assert.Equal("", new AccountLedgerSP().AccountLedgerView(view.LedgerId).LedgerId ?? "");
            }));
        }

        /// <summary>
        /// On a machine that writes dates day first, deleting the standard rates of a period deletes that period's rates.
        /// </summary>
        [Fact]
        public void StandardRatesOfAPeriodAreDeletedOnADayFirstMachine()
        {
            string code = Unique("R");
            // Both day numbers are 12 or less, so either bound written day first also parses as a
            // valid date when read month first.
            var from = new DateTime(2033, 2, 11);
            var to = new DateTime(2033, 3, 12);
            // The thread's culture is saved here and restored in the finally block, so later code
            // runs under the original culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Assert.Empty(Ui.Messages(() =>
            {
                new ProductSP().ProductAdd(new ProductInfo { ProductCode = code, ProductName = code, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
                var sp = new StandardRateSP();
                string id = sp.StandardRateAdd(new StandardRateInfo { ApplicableFrom = from, ApplicableTo = to, ProductCode = code, Quantity = 1, Rate = 3, UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
                // en-GB writes the day before the month. Only the delete runs under it, while the
                // add and view run in the original culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                try
                {
                    sp.StandardRateDelete("1", from, to);
                }
                finally
                {
                    // Runs even when the delete throws, so a failure here does not leave en-GB on
                    // the thread.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                // Viewing the deleted id returns no id. The ?? treats null as empty.
                Assert.Equal("", sp.StandardRateView(id).StandaredRateId ?? "");
                new ProductSP().ProductDelete(code, true);
            }));
        }

        [Fact]
        public void PriceListOpensWithOnlyItsComboColumnsAsDropDowns()
        {
            Assert.Empty(Ui.Messages(() =>
            {
                using (var priceList = new frmPriceList())
                {
                    priceList.Show();
                    var dgv = Ui.Find<DataGridView>(priceList, "dgvPriceList");
                    // The grid opens with a row already present, and Rows[0] would throw
                    // otherwise.
                    DataGridViewRow row = dgv.Rows[0];
                    // The row must have one cell per column.
                    Assert.Equal(dgv.Columns.Count, row.Cells.Count);
                    // Each cell is a combo cell exactly when its column is a combo column.
                    foreach (DataGridViewColumn column in dgv.Columns)
                        Assert.Equal(column is DataGridViewComboBoxColumn, row.Cells[column.Index] is DataGridViewComboBoxCell);
                }
            }));
        }

        [Fact]
        public void GoDownCellsOfATransferShowTheNameOfTheGoDownTheyHold()
        {
            Assert.Empty(Ui.Messages(() =>
            {
                using (var transfer = new frmTransfer())
                {
                    // callfromMDI(false) is called before Show.
                    transfer.callfromMDI(false);
                    transfer.Show();
                    var dgv = Ui.Find<DataGridView>(transfer, "dgvProduct");
                    // Adds the one row whose godownTo cell is checked.
                    dgv.Rows.Add();
                    DataGridViewCell cell = dgv.Rows[0].Cells["godownTo"];
                    // Stores go-down id 1 in the cell. Its formatted value must be that go-down's
                    // name, Primary.
                    cell.Value = "1";
                    Assert.Equal("Primary", cell.FormattedValue);
                }
            }));
        }
    }
}
