/*
 * Checks voucher numbering and the product unit fill against a live database, with company, branch
 * and user set once for the whole class. Boxes runs a call under a Forms timer that closes and
 * counts any DravitroMessage dialogs, so a test can assert none appeared. The invoice test
 * generates a number into a TextBox, stores an invoice with that number, then checks that the next
 * generated number differs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Foundation helpers (General, TransactionsGeneralFill) through the stand-in and MariaDB.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// The static constructor runs once before the first test in this class, so every test sees
        /// company, branch and user "1".
        /// </summary>
        static CoreTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
        }

        /// <summary>Runs the action while a timer closes any message box (none is expected); returns their count.</summary>
        static int Boxes(Action action)
        {
            int count = 0;
            using (Timer timer = new Timer())
            {
                // A Forms timer only ticks while a message loop is pumping, such as the one a
                // modal dialog starts, so a blocking box gets closed and counted instead of
                // hanging the test.
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // ToList takes a copy first because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (DravitroMessage box in Application.OpenForms.OfType<DravitroMessage>().ToList())
                    {
                        count++;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return count;
        }

        /// <summary>
        /// Fills a fresh TextBox through GenerateVoucherNumber for the given voucher type, asserts
        /// that no dialog came up, and returns the generated text.
        /// </summary>
        static string Shown(string strVoucherType)
        {
            TextBox txtVoucherNo = new TextBox();
            Assert.Equal(0, Boxes(delegate { new General().GenerateVoucherNumber(txtVoucherNo, strVoucherType); }));
            return txtVoucherNo.Text;
        }

        [Fact]
        public void PurchaseInvoiceStoresTheNumberShownAndTheNextNumberMovesOn()
        {
            // A year of its own: its count starts at 0, while branch 1 already holds numbers like "1".
            PublicVariables._yearId = new Random().Next(100000, 999999).ToString();
            string strShown = Shown("Purchase Invoice");

            PurchaseMasterInfo invoice = new PurchaseMasterInfo();
            invoice.InvoiceNo = strShown;
            invoice.VendorInvoiceNo = invoice.Narration = invoice.LrNo = invoice.TransportCompany = invoice.Extra1 = invoice.Extra2 = "";
            invoice.Date = invoice.InvoiceDate = new DateTime(2031, 6, 11);
            invoice.LedgerId = "1";
            invoice.PurchaseAccount = "4";
            invoice.ReceiptMasterId = invoice.OrderMasterId = "NA";
            invoice.CurrecyConversionId = "1";
            invoice.TaxType = "NA";
            invoice.TaxId1 = invoice.TaxId2 = "1";
            // Reads invoiceNo back from the first row the add returns, so it can be compared with
            // the number that was shown.
            string strStored = new PurchaseMasterSP().PurchaseMasterAdd(invoice).Rows[0]["invoiceNo"].ToString();
            string strNext = Shown("Purchase Invoice");

            Assert.Equal(strShown, strStored);
            // Once the shown number is stored, generating again for the same year must give a
            // different number.
            Assert.NotEqual(strShown, strNext);
        }

        [Fact]
        public void ChoosingAProductSelectsItsOwnUnitInTheRow()
        {
            string strCode = "CT" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new ProductSP().ProductAdd(new ProductInfo { ProductCode = strCode, ProductName = strCode, GroupId = "1", BrandId = "1", UnitId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            DataGridView dgv = new DataGridView();
            dgv.Columns.Add(new DataGridViewComboBoxColumn { Name = "unitPerQty" });
            dgv.Columns.Add(new DataGridViewComboBoxColumn { Name = "unitPerRate" });
            dgv.Rows.Add();

            // Fills the unit combos for the new product in row 0, the row added above.
            Assert.Equal(0, Boxes(delegate { new TransactionsGeneralFill().FillUnitPerQtyComboForGrid(dgv, strCode, 0); }));

            // The product was added with UnitId "1", so both unit cells should hold that id.
            Assert.Equal("1", dgv.Rows[0].Cells["unitPerQty"].Value.ToString());
            Assert.Equal("1", dgv.Rows[0].Cells["unitPerRate"].Value.ToString());
        }
    }
}
