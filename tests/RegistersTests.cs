/*
 * Drives the PDC receivable register and its voucher form through Windows Forms and reflection,
 * checking that a voucher opened from the register can be updated, cleared and deleted.
 * OpenFromRegister finds the voucher's row by its first cell and invokes the register's private
 * double-click handler. It then returns the form that opened. The test sets the shared
 * PublicVariables and SettingsInfo statics, creates a ledger and a PDC receivable through the SP
 * classes, and removes both in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// The voucher forms and registers that share one screen (VoucherRegister, frmPDCPayable).
    /// </summary>
    public class RegistersTests
    {
        /// <summary>
        /// Double-clicks the register's row of voucher strId and returns the voucher form it opened.
        /// </summary>
        static T OpenFromRegister<T>(Form register, string strId) where T : Form
        {
            DataGridView dgv = Ui.Find<DataGridView>(register, "dgvRegister");
            // Single throws when no row, or more than one row, carries the id, so the helper fails
            // on a missing or duplicated voucher.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == strId);
            // Moves the current cell onto the row as a click would; the event args below point at
            // the same row and column.
            dgv.CurrentCell = row.Cells[1];
            // The handler is private, so it is reached by reflection. If it is renamed, GetMethod
            // returns null and the call throws.
            register.GetType().GetMethod("dgvRegister_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(register, new object[] { dgv, new DataGridViewCellEventArgs(1, row.Index) });
            // The register disables itself while the voucher form it opened is in use; later steps
            // check that it comes back enabled.
            Assert.False(register.Enabled);
            // OpenForms is looked up by the form's Name, which must equal the class name here; a
            // missing form gives null.
            return (T)Application.OpenForms[typeof(T).Name];
        }

        /// <summary>
        /// A PDC receivable opened from its register and updated on its screen credits the party and
        /// debits "P D C Receivable" under its own voucher type; deleted there, it leaves the register,
        /// which each time comes back enabled; cleared there for a new voucher, it closes the register it came
        /// from, disabled as it is. (Saving a new one is past the demo's 30 in the dev data.)
        /// </summary>
        [Fact]
        public void PdcReceivableIsUpdatedAndDeletedFromItsRegister()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._yearId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._currencyId = "72";
            // The current date, 13 Dec 2026, lies inside the year 1 Apr 2026 to 31 Mar 2027 set by
            // these two dates.
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 12, 13);
            SettingsInfo._messageBox = false;
            // Twelve GUID hex digits make the ledger name and cheque number unique, so rows from
            // earlier runs never match.
            string strCheque = "RegistersTests " + Guid.NewGuid().ToString("N").Substring(0, 12);
            AccountLedgerSP spLedger = new AccountLedgerSP();
            string strParty = spLedger.AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strCheque, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            PDCReceivableInfo info = new PDCReceivableInfo { PdcReceivableNo = "", Date = PublicVariables._currentDate, LedgerId = strParty, Amount = 7, ChequeNo = strCheque, ChequeDate = PublicVariables._currentDate, Narration = "", Status = "Pending", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "", BankId = "" };
            // The add returns a table whose first cell is the new voucher's id.
            string strId = new PDCReceivableSP().PDCReceivableAdd(info).Rows[0][0].ToString();
            try
            {
                using (frmPDCReceivableRegister register = new frmPDCReceivableRegister())
                {
                    register.Show();
                    frmPDCReceivable frm = OpenFromRegister<frmPDCReceivable>(register, strId);
                    Assert.Equal(strCheque, Ui.Find<TextBox>(frm, "txtChequeNo").Text);
                    Ui.Find<TextBox>(frm, "txtAmount").Text = "9";
                    Assert.Contains("Updated successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                    Assert.True(register.Enabled);
                    // Single requires exactly one posting on the new party. That posting must
                    // credit 9 and debit 0 under the voucher's own type and number.
                    DataRow party = new BankReconciliationSP().BankReconciliationFill(strParty, PublicVariables._currentDate).Rows.Cast<DataRow>().Single();
                    Assert.Equal(new object[] { "PDC Receivable", strId, 0m, 9m }, new object[] { party["voucherType"], party["voucherNo"].ToString(), decimal.Parse(party["debit"].ToString()), decimal.Parse(party["credit"].ToString()) });
                    // Ledger 8 must hold the matching debit of 9, found by voucher type and number
                    // among its other rows.
                    DataRow pdc = new BankReconciliationSP().BankReconciliationFill("8", PublicVariables._currentDate).Select("voucherType = 'PDC Receivable' AND voucherNo = '" + strId + "'").Single();
                    Assert.Equal(9m, decimal.Parse(pdc["debit"].ToString()));

                    frm = OpenFromRegister<frmPDCReceivable>(register, strId);
                    // Clear on a voucher opened from a register closes that register. DoEvents
                    // lets the pending close run before IsDisposed is checked.
                    Ui.Find<Button>(frm, "btnClear").PerformClick();
                    Application.DoEvents();
                    Assert.True(register.IsDisposed);
                    // The using block only disposes the register, so the voucher form is closed
                    // here.
                    frm.Close();
                }
                // A fresh register is needed because the previous one was disposed by Clear.
                using (frmPDCReceivableRegister register = new frmPDCReceivableRegister())
                {
                    register.Show();
                    frmPDCReceivable frm = OpenFromRegister<frmPDCReceivable>(register, strId);
                    Assert.Contains("Deleted successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnDelete").PerformClick()));
                    Assert.True(register.Enabled);
                    Assert.DoesNotContain(Ui.Find<DataGridView>(register, "dgvRegister").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == strId);
                    // After the delete, the party ledger has no postings left.
                    Assert.Empty(new BankReconciliationSP().BankReconciliationFill(strParty, PublicVariables._currentDate).Rows);
                }
            }
            finally
            {
                // This runs whether the test passed or not, removing the voucher before the ledger
                // it points to.
                new PDCReceivableSP().PDCReceivableDeleteDetails(strId);
                spLedger.AccountLedgerDelete(strParty);
            }
        }
    }
}
