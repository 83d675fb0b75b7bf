/*
 * Exercises the stock vouchers against a live database and the forms that edit them. Each test
 * takes a fresh product code from NewProduct, which also resets the global company, branch and
 * year ids. It then writes master and detail rows through the data classes, reads stock, registers
 * and detail tables back, and deletes what it wrote. The form tests rely on Ui.Messages to collect
 * the message boxes raised inside the delegate they are given, and on Ui.Find to reach controls by
 * name. Settings and PublicVariables are globals, so each test sets the ones it needs before it
 * opens a form.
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
    /// Stock through its data classes, the stand-in and MariaDB: transfers, damage stock,
    /// physical stock and manufacturing journal, with the stock postings they make.
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// One fixed day used as the date of every voucher here, so each register and report can be
        /// filled from Day to Day.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 6, 9);

        /// <summary>
        /// Sets the company, branch and year globals to "1" before each test, since the data
        /// classes run under them. Returns "ST" plus the first 12 hex digits of a new GUID, a
        /// 14-character code, so the postings a test makes are the only ones under that code and
        /// its stock starts at zero.
        /// </summary>
        static string NewProduct()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._yearId = "1";
            return "ST" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Reads current stock for one product in one go-down of the given branch. It puts
        /// strBranchId into the global branch id for just this call and then restores the previous
        /// value, so later calls still run under branch 1. The last argument is always "1".
        /// </summary>
        static decimal Stock(string strProductCode, string strGodownId, string strBranchId)
        {
            string strBranch = PublicVariables._branchId;
            PublicVariables._branchId = strBranchId;
            decimal decStock = new StockPostingSP().ProductGetCurrentStock(strProductCode, strGodownId, "1");
            PublicVariables._branchId = strBranch;
            return decStock;
        }

        /// <summary>
        /// Writes a transfer as a master row and then a single detail line, always from branch 1
        /// with batch 1, unit 1 and rate 10. The amount is derived as decQty * 10, so 4 units give
        /// 40. isBranch goes into Status, which the registers and the branch checks read back.
        /// Returns the new master id.
        /// </summary>
        static string AddTransfer(string strProductCode, bool isBranch, string strBranchTo, string strGodownFrom, string strGodownTo, decimal decQty)
        {
            TransferMasterInfo infoMaster = new TransferMasterInfo();
            infoMaster.TransferNo = "";
            infoMaster.Date = Day;
            infoMaster.BranchIdFrom = "1";
            infoMaster.BranchIdTo = strBranchTo;
            infoMaster.LrNo = "";
            infoMaster.TransportCompany = "";
            infoMaster.Narration = strProductCode;
            infoMaster.Status = isBranch;
            infoMaster.GrandTotal = decQty * 10;
            infoMaster.UserId = "1";
            infoMaster.BranchId = "1";
            infoMaster.Extra1 = "";
            infoMaster.Extra2 = "";
            DataTable dtbl = new TransferMasterSP().TransferMasterAdd(infoMaster);
            TransferDetailsInfo infoDetails = new TransferDetailsInfo();
            // The master add returns the new id in the first cell of its first row, and the detail
            // line is tied to it through this id.
            infoDetails.TransferMasterId = dtbl.Rows[0][0].ToString();
            infoDetails.ProductCode = strProductCode;
            infoDetails.BatchId = "1";
            infoDetails.Quantity = decQty;
            infoDetails.UnitId = "1";
            infoDetails.Rate = 10;
            infoDetails.Amount = decQty * 10;
            infoDetails.GodownIdFrom = strGodownFrom;
            infoDetails.GodownIdTo = strGodownTo;
            infoDetails.Extra1 = "";
            infoDetails.Extra2 = "";
            // The destination branch is passed along with the line. The tests then find the inward
            // quantity under strBranchTo and the outward quantity under branch 1.
            new TransferDetailsSP().TransferDetailsAdd(infoDetails, "1", strBranchTo);
            return infoDetails.TransferMasterId;
        }

        /// <summary>
        /// 4 units go from go-down 1 of branch 1 to go-down 1 of branch 2. That gives -4 at the
        /// source and +4 at the destination, and deleting the master must bring both back to 0.
        /// </summary>
        [Fact]
        public void BranchTransferMovesStockBetweenBranchesAndDeleteTakesItBack()
        {
            string strProductCode = NewProduct();
            string strId = AddTransfer(strProductCode, true, "2", "1", "1", 4);

            Assert.Equal(-4m, Stock(strProductCode, "1", "1"));
            Assert.Equal(4m, Stock(strProductCode, "1", "2"));
            // Reading the master back checks that the branch flag and the destination branch
            // survive the round trip.
            TransferMasterInfo info = new TransferMasterSP().TransferMasterView(strId);
            Assert.True(info.Status);
            Assert.Equal("2", info.BranchIdTo);

            new TransferMasterSP().TransferMasterDelete(strId);
            Assert.Equal(0m, Stock(strProductCode, "1", "1"));
            Assert.Equal(0m, Stock(strProductCode, "1", "2"));
        }

        [Fact]
        public void GodownTransferStaysInTheBranchAndEachRegisterListsItsOwnKind()
        {
            string strProductCode = NewProduct();
            // A go-down transfer keeps branch 1 at both ends and moves 3 units from go-down 1 to
            // go-down 2.
            string strId = AddTransfer(strProductCode, false, "1", "1", "2", 3);

            Assert.Equal(-3m, Stock(strProductCode, "1", "1"));
            Assert.Equal(3m, Stock(strProductCode, "2", "1"));
            // The last argument chooses the kind of register: false for go-down transfers, true
            // for branch transfers. The new transfer must appear in the first and not in the
            // second.
            DataTable dtblGodown = new TransferMasterSP().TransferRegsiterFill(Day, Day, false, false);
            DataTable dtblBranch = new TransferMasterSP().TransferRegsiterFill(Day, Day, false, true);
            // The filter on the id picks this test's row out of whatever else the same day holds.
            Assert.Single(dtblGodown.Select("transferMasterId = " + strId));
            Assert.Empty(dtblBranch.Select("transferMasterId = " + strId));

            // An update writes the lines again: the old postings go with them.
            new TransferMasterSP().StockTransferDeleteDetails(strId);
            // Only the go-down 2 side is checked after the lines are removed.
            Assert.Equal(0m, Stock(strProductCode, "2", "1"));
        }

        /// <summary>
        /// The same damage stock number is added twice. The first master keeps the number, the
        /// second comes back with a different one, and deleting the details also removes the
        /// master.
        /// </summary>
        [Fact]
        public void DamageStockKeepsItsNumberUnlessTakenAndDeletesWholly()
        {
            string strProductCode = NewProduct();
            DamagelStockMasterInfo infoMaster = new DamagelStockMasterInfo();
            infoMaster.DamageStockNo = "D" + strProductCode;
            infoMaster.Date = Day;
            infoMaster.Narration = "";
            infoMaster.TotalAmount = 20;
            infoMaster.UserId = "1";
            infoMaster.BranchId = "1";
            infoMaster.Extra1 = "";
            infoMaster.Extra2 = "";
            DamagelStockMasterSP spMaster = new DamagelStockMasterSP();
            // Each add returns a row with the new id in column 0 and the number actually stored in
            // column 1.
            DataTable dtblFirst = spMaster.DamagelStockMasterAdd(infoMaster);
            DataTable dtblSecond = spMaster.DamagelStockMasterAdd(infoMaster);
            string strId = dtblFirst.Rows[0][0].ToString();
            Assert.Equal(infoMaster.DamageStockNo, dtblFirst.Rows[0][1].ToString());
            Assert.NotEqual(infoMaster.DamageStockNo, dtblSecond.Rows[0][1].ToString());

            DamageStockDetails1Info infoDetails1 = new DamageStockDetails1Info();
            infoDetails1.DamageStockMasterId = strId;
            infoDetails1.ProductCode = strProductCode;
            infoDetails1.Qty = 2;
            infoDetails1.Rate = 10;
            infoDetails1.UnitId = "1";
            infoDetails1.Amount = 20;
            infoDetails1.Extra1 = "";
            infoDetails1.Extra2 = "";
            DamageStockDetails2Info infoDetails2 = new DamageStockDetails2Info();
            // The first detail add returns the id of the new line, and the second-level row is
            // linked to it through that id.
            infoDetails2.DamageStockDetails1Id = new DamageStockDetails1SP().DamageStockDetails1Add(infoDetails1);
            infoDetails2.BatchId = "1";
            // The go-down is given as text, and the view below must return the same text in its
            // godown column.
            infoDetails2.GodownId = "Primary Location";
            infoDetails2.Qty = 2;
            infoDetails2.Rate = 10;
            infoDetails2.UnitId = "1";
            infoDetails2.Amount = 20;
            infoDetails2.Extra1 = "";
            infoDetails2.Extra2 = "";
            new DamageStockDetails2SP().DamageStockDetails2Add(infoDetails2);

            // frmDamageStock reads these names back into its go-down and batch table.
            DataTable dtbl = new DamageStockDetails2SP().DamageStockDetails2ViewByMasterId(strId);
            Assert.Single(dtbl.Rows);
            // Text columns, as the go-down pop-up's table that the form merges into it on edit.
            Assert.All(dtbl.Columns.Cast<DataColumn>(), c => Assert.Equal(typeof(string), c.DataType));
            Assert.Equal(strProductCode, dtbl.Rows[0]["prdCode"].ToString());
            Assert.Equal("Primary Location", dtbl.Rows[0]["godown"].ToString());
            // The qty column is text, so it is parsed before it is compared with 2.
            Assert.Equal(2m, decimal.Parse(dtbl.Rows[0]["qty"].ToString()));
            // The master is read back by id to confirm that it kept the number it was first given.
            Assert.Equal(infoMaster.DamageStockNo, spMaster.DamagelStockMasterViewByMAsterId(strId).Rows[0]["damageStockNo"].ToString());

            // One call removes both detail levels and the master, as the two empty reads below
            // check.
            spMaster.DamageStockDeleteDetails(strId);
            Assert.Empty(new DamageStockDetails2SP().DamageStockDetails2ViewByMasterId(strId).Rows);
            Assert.Empty(spMaster.DamagelStockMasterViewByMAsterId(strId).Rows);
        }

        [Fact]
        public void PhysicalStockIsListedAndReadBackAsTheFormAddsItsColumns()
        {
            // Physical stock uses the same two-level detail layout as damage stock: a product line
            // with a go-down and batch row under it.
            string strProductCode = NewProduct();
            PhysicalStockMasterInfo infoMaster = new PhysicalStockMasterInfo();
            infoMaster.PhysicalStockNo = "";
            infoMaster.Date = Day;
            infoMaster.Narration = strProductCode;
            infoMaster.TotalAmount = 30;
            infoMaster.UserId = "1";
            infoMaster.BranchId = "1";
            infoMaster.Extra1 = "";
            infoMaster.Extra2 = "";
            PhysicalStockMasterSP spMaster = new PhysicalStockMasterSP();
            // An empty number is passed in, and the new master id is read from the first cell of
            // the result.
            string strId = spMaster.PhysicalStockMasterAdd(infoMaster).Rows[0][0].ToString();
            PhysicalStockDetails1Info infoDetails1 = new PhysicalStockDetails1Info();
            infoDetails1.PhysicalStockMasterId = strId;
            infoDetails1.ProductCode = strProductCode;
            infoDetails1.Qty = 3;
            infoDetails1.Rate = 10;
            infoDetails1.UnitId = "1";
            infoDetails1.Amount = 30;
            infoDetails1.Extra1 = "";
            infoDetails1.Extra2 = "";
            PhysicalStockDetails2Info infoDetails2 = new PhysicalStockDetails2Info();
            infoDetails2.PhysicalStockDetails1Id = new PhysicalStockDetails1SP().PhysicalStockDetails1Add(infoDetails1);
            infoDetails2.BatchId = "1";
            infoDetails2.GodownId = "Primary Location";
            infoDetails2.Qty = 3;
            infoDetails2.Rate = 10;
            infoDetails2.UnitId = "1";
            infoDetails2.Amount = 30;
            infoDetails2.Extra1 = "";
            infoDetails2.Extra2 = "";
            new PhysicalStockDetails2SP().PhysicalStockDetails2Add(infoDetails2);

            // The register for Day, with its third argument false, must list this master exactly
            // once.
            Assert.Single(spMaster.PhysicalStockRegisterFill(Day, Day, false).Select("physicalStockMasterId = " + strId));
            // frmPhysicalStock adds freeQty to this table itself; a second one would throw.
            DataTable dtbl = new PhysicalStockDetails2SP().PhysicalStockDetails2ViewByMasterId(strId);
            Assert.False(dtbl.Columns.Contains("freeQty"));
            Assert.Equal(strProductCode, dtbl.Rows[0]["prdCode"].ToString());
            // The detailed report filtered to this product must show the line's amount, 3 × 10 =
            // 30, which also matches TotalAmount.
            DataTable dtblReport = spMaster.PhyscaiStockReportFill(Day, Day, false, "1", "Detailed", strProductCode);
            Assert.Equal(30m, decimal.Parse(dtblReport.Rows[0]["Amount"].ToString()));

            // Deleting the details takes the master with it, so a view by id returns no rows.
            spMaster.PhysicalStockDeleteDetails(strId);
            Assert.Empty(spMaster.PhysicalStockMasterViewByMAsterId(strId).Rows);
        }

        [Fact]
        public void ManufacturingJournalRegisterShowsTheCostOfItsMaterials()
        {
            // The journal's finished product and both material codes are derived from one fresh
            // code, so the register total counts only this test's lines.
            string strProductCode = NewProduct();
            ManufacturingJournalMasterInfo infoMaster = new ManufacturingJournalMasterInfo();
            infoMaster.JournalNo = "";
            infoMaster.Date = Day;
            infoMaster.ProductCode = strProductCode;
            infoMaster.Quantity = 1;
            infoMaster.UnitId = "1";
            infoMaster.Narration = strProductCode;
            infoMaster.UserId = "1";
            infoMaster.BranchId = "1";
            infoMaster.Extra1 = "";
            infoMaster.Extra2 = "";
            infoMaster.GodownId = "1";
            infoMaster.BatchId = "1";
            string strId = new ManufacturingJournalMasterSP().ManufacturingJournalMasterAdd(infoMaster).Rows[0][0].ToString();
            ManufacturingJournalDetailsInfo infoDetails = new ManufacturingJournalDetailsInfo();
            infoDetails.JournalMasterId = strId;
            infoDetails.UnitId = "1";
            infoDetails.Extra1 = "";
            infoDetails.Extra2 = "";
            // The same info object is reused. Each pass overwrites the code, rate and amount, and
            // the code gets the amount appended (for example "…12.5"), so the two lines never
            // share a product.
            foreach (decimal decAmount in new decimal[] { 12.5m, 7.5m })
            {
                infoDetails.ProductCode = strProductCode + decAmount;
                infoDetails.Quantity = 1;
                infoDetails.Rate = decAmount;
                infoDetails.Amount = decAmount;
                // A non-empty return is taken as the sign that the line was saved.
                Assert.NotEqual("", new ManufacturingJournalDetailsSP().ManufacturingJournalDetailsAdd(infoDetails));
            }

            DataRow[] rows = new ManufacturingJournalMasterSP().ManufacturingJounralRegsiterFill(Day, Day, false).Select("journalMasterId = " + strId);
            Assert.Single(rows);
            // The register's total is the sum of the material amounts: 12.5 + 7.5 = 20.
            Assert.Equal(20m, decimal.Parse(rows[0]["totalAmount"].ToString()));
            // The go-down a material was taken from comes back with its line, for the form's pop-up.
            StockPostingInfo infoPosting = new StockPostingInfo();
            infoPosting.Date = Day;
            infoPosting.VoucherType = "Manufacturing Journal";
            infoPosting.VoucherNo = strId;
            infoPosting.ProductCode = strProductCode + 12.5m;
            // Only the 12.5 material gets an outward posting, from go-down 2. The 7.5 line has
            // none, so its godownId comes back empty.
            infoPosting.GodownId = "2";
            infoPosting.BatchId = "1";
            infoPosting.UnitId = "1";
            infoPosting.OutwardQty = 1;
            infoPosting.Rate = 12.5m;
            infoPosting.Extra1 = "";
            infoPosting.Extra2 = "";
            new StockPostingSP().StockPostingAdd(infoPosting);
            DataTable dtblLines = new ManufacturingJournalDetailsSP().ManufacturingJournalDetails1ViewallbyMasterId(strId);
            Assert.Equal(2, dtblLines.Rows.Count);
            // Row 0 is taken to be the 12.5 line, the first one added.
            Assert.Equal("2", dtblLines.Rows[0]["godownId"].ToString());
            Assert.Equal("", dtblLines.Rows[1]["godownId"].ToString());
            // The test's own posting is removed before the journal itself is deleted.
            new StockPostingSP().StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strId, "Manufacturing Journal", "1");

            new ManufacturingJournalMasterSP().ManufacturingJournalMasterDelete(strId);
            Assert.Empty(new ManufacturingJournalDetailsSP().ManufacturingJournalDetails1ViewallbyMasterId(strId).Rows);
        }

        [Fact]
        public void ManufacturingJournalOpensWithItsGoDownsAndNoMessage()
        {
            NewProduct();
            // The working period spans one year on each side of Day, with Day as the current date,
            // before the form opens.
            PublicVariables._fromDate = Day.AddYears(-1); PublicVariables._toDate = Day.AddYears(1); PublicVariables._currentDate = Day;
            // Opening the form must raise no message at all, and its go-down list must already
            // hold items while it is shown.
            Assert.Empty(Ui.Messages(delegate
            {
                using (frmManufacturingJournal frm = new frmManufacturingJournal())
                {
                    frm.Show();
                    Assert.NotEmpty(Ui.Find<ComboBox>(frm, "cmbGodown").Items);
                }
            }));
        }

        /// <summary>
        /// A journal line saved without a rate does not stop the pop-up's load: the lines after it come too. A row
        /// marked invalid is not saved when the user answers No to going on.
        /// </summary>
        [Fact]
        public void ManufacturingJournalPopUpLoadsEveryLineAndKeepsThemWhenTheUserDeclines()
        {
            string strProductCode = NewProduct();
            // Go-downs are switched on before the pop-up opens, since its go-down column is
            // checked on save.
            SettingsInfo._maintainGodown = true;
            DataTable dtbl = new DataTable();
            // The pop-up is given a table of text columns, like the one its caller passes. The
            // first row has an empty rate.
            foreach (string strColumn in new[] { "prdCode", "id", "godown", "batch", "mfd", "expd", "qty", "rate", "unit" })
                dtbl.Columns.Add(strColumn);
            dtbl.Rows.Add(strProductCode, "", "1", "", "", "", "2", "", "1");
            dtbl.Rows.Add(strProductCode, "", "1", "", "", "", "3", "4", "1");
            using (frmManufacturingJournalpopup frm = new frmManufacturingJournalpopup())
            {
                Assert.Empty(Ui.Messages(() => frm.DoWhenComingFromOtherForm(strProductCode, dtbl)));
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvDetails");
                // Both rows must reach the grid. The blank row kept for new entries is not
                // counted.
                Assert.Equal(2, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Clearing the second row's go-down makes it invalid. The message counts rows from
                // 1, so the second grid row is reported as "Rows 2".
                dgv.Rows[1].Cells["godown"].Value = "";
                Assert.Equal(new[] { "Rows 2 contains invalid entries. Do you want to continue?" },
                    Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.No));
                Assert.True(frm.Visible);
                Assert.Equal("1", dtbl.Rows[1]["godown"].ToString());
            }
        }

        /// <summary>
        /// A manufacturing journal's unit cell shows the unit's name and keeps the id of the unit picked in its list, and
        /// the line's go-down pop-up shows its go-down by name (Mono showed the ids and stored the picked unit's name).
        /// </summary>
        [Fact]
        public void ManufacturingJournalShowsUnitAndGoDownNamesAndKeepsTheirIds()
        {
            string strMaterial = NewProduct();
            // The material is registered as a product with unit 1 so the unit list and the go-down
            // pop-up can resolve it. It is deleted at the end of the test.
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strMaterial, ProductName = strMaterial, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            PublicVariables._fromDate = Day.AddYears(-1); PublicVariables._toDate = Day.AddYears(1); PublicVariables._currentDate = Day;
            using (frmManufacturingJournal frm = new frmManufacturingJournal())
            {
                frm.Show();
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
                DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
                row.Cells["productCode"].Value = strMaterial;
                row.Cells["quantity"].Value = "2";
                // Editing the unit cell opens its combo box. Choosing index 0 then ending the edit
                // must store the unit id "1" while the cell displays that unit's name.
                dgv.CurrentCell = row.Cells["unitPerQty"];
                dgv.BeginEdit(true);
                ((ComboBox)dgv.EditingControl).SelectedIndex = 0;
                dgv.EndEdit();
                Assert.Equal("1", row.Cells["unitPerQty"].Value.ToString());
                Assert.Equal(new UnitSP().UnitViewAll().Select("unitId = 1")[0]["unitName"].ToString(), row.Cells["unitPerQty"].FormattedValue);
                // The private click handler is called directly, with the go-down column and the
                // new row, to open the line's pop-up.
                typeof(frmManufacturingJournal).GetMethod("dgvProduct_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["godownOrBatch"].Index, row.Index) });
                // Exactly one pop-up must be open. Disposing it through using closes it before the
                // journal form goes.
                using (Form popUp = Application.OpenForms.OfType<frmManufacturingJournalpopup>().Single())
                    Assert.Equal(new GodownSP().GodownViewAll().Select("godownId = 1")[0]["godownName"].ToString(),
                        Ui.Find<DataGridView>(popUp, "dgvDetails").Rows[0].Cells["godown"].FormattedValue);
            }
            // ProductDelete must report success once the form is gone.
            Assert.True(new ProductSP().ProductDelete(strMaterial, true));
        }

        /// <summary>
        /// Puts a new product on line 1 of the voucher form made by newForm, with the other cells given as name, value
        /// pairs, and a narration longer than the 500 characters a voucher keeps, then saves: the database refuses it
        /// part way, and the form stays open with the user's entries, to be put right and saved again.
        /// </summary>
        static void KeepsItsEntriesWhenTheSaveFails(Func<Form> newForm, params string[] strCells)
        {
            string strProductCode = NewProduct();
            // Go-downs and the message-box setting are switched off, the user is set and the
            // period is opened around Day before the product is added and the form built.
            SettingsInfo._maintainGodown = false; SettingsInfo._messageBox = false;
            PublicVariables._currentUserId = "1"; PublicVariables._closed = false;
            PublicVariables._fromDate = Day.AddYears(-1); PublicVariables._toDate = Day.AddYears(1); PublicVariables._currentDate = Day;
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strProductCode, ProductName = strProductCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            using (Form frm = newForm())
            {
                frm.Show();
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvProduct");
                DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
                row.Cells["productCode"].Value = strProductCode;
                // strCells is read in pairs, name then value, so it needs an even count: the loop
                // reads index i + 1.
                for (int i = 0; i < strCells.Length; i += 2)
                    row.Cells[strCells[i]].Value = strCells[i + 1];
                TextBox txtNarration = Ui.Find<TextBox>(frm, "txtNarration");
                // 501 characters is one more than a voucher keeps.
                txtNarration.Text = new string('n', 501);
                // Whatever messages the save raises, none may be the success message.
                Assert.DoesNotContain("Saved successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                // The product line and the full 501-character narration must still be in the form
                // after the failed save.
                Assert.Equal(strProductCode, dgv.Rows[0].Cells["productCode"].Value.ToString());
                Assert.Equal(501, txtNarration.Text.Length);
            }
            // The product is removed only after the form is disposed, and the delete must report
            // success.
            Assert.True(new ProductSP().ProductDelete(strProductCode, true));
        }

        [Fact]
        public void PhysicalStockKeepsItsEntriesWhenTheSaveFails()
        {
            // Quantity 3 at rate 10 gives a line the form can save, so the overlong narration is
            // what stops it.
            KeepsItsEntriesWhenTheSaveFails(() => new frmPhysicalStock(), "quantity", "3", "rate", "10");
        }

        /// <summary>
        /// A physical stock update that the database refuses (a narration over 500 characters) tells its caller so after
        /// its message, so the form's save stops in place of going on to "Updated successfully".
        /// </summary>
        [Fact]
        public void PhysicalStockUpdateThatFailsTellsItsCaller()
        {
            NewProduct();
            // Master id "0" and a 501-character narration are sent to the edit.
            PhysicalStockMasterInfo infoMaster = new PhysicalStockMasterInfo { PhysicalStockMasterId = "0", PhysicalStockNo = "", Date = Day, Narration = new string('n', 501), UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" };
            // The edit must throw SqlException after showing exactly one message, and that message
            // must contain "Data too long".
            List<string> shown = Ui.Messages(() =>
                Assert.Throws<System.Data.SqlClient.SqlException>(() => new PhysicalStockMasterSP().PhysicalStockMasterEdit(infoMaster)));
            Assert.Contains("Data too long", Assert.Single(shown));
        }

        [Fact]
        public void DamageStockKeepsItsEntriesWhenTheSaveFails()
        {
            // The same quantity and rate as the physical stock case are used, on the damage stock
            // form.
            KeepsItsEntriesWhenTheSaveFails(() => new frmDamageStock(), "quantity", "3", "rate", "10");
        }

        [Fact]
        public void GodownTransferKeepsItsEntriesWhenTheSaveFails()
        {
            KeepsItsEntriesWhenTheSaveFails(() =>
            {
                // callfromMDI(false) is called before the helper shows the form. The cells then
                // set the unit, the source go-down 1 and the destination go-down 2.
                frmTransfer frm = new frmTransfer();
                frm.callfromMDI(false);
                return frm;
            }, "quantity", "3", "unitPerQty", "1", "godownFrom", "1", "godownTo", "2");
        }
    }
}
