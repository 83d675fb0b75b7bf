/*
 * Adds the entry points used by the payment and receipt vouchers, and the step that opens interest
 * parameters for the current party ledger. Both entry points hand the calling form's
 * DoWhenReturningFromPartyBalanceForm to FillFromVoucher, with the tables and voucher data passed
 * on unchanged. OpenInterestParameters checks that the ledger allows interest, opens the interest
 * form under the same MDI parent and disables this form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The party balance form opened from the payment and receipt vouchers, and the interest
    /// parameter form it opens.
    /// </summary>
    partial class frmPartyBalance : Form
    {
        /// <summary>
        /// The handler is passed as a method group, so FillFromVoucher gets the payment form's
        /// return method rather than the form itself.
        /// </summary>
        public void CallThisFormFromPaymentVoucher(frmPayment frm, DataTable dtblPB, DataTable dtblInPar, int inRowIn, string strLedger, DateTime dtVoucherDate, string strDrOrCr, string strMasterIdForEdit, string strVoucher)
        {
            FillFromVoucher(frm.DoWhenReturningFromPartyBalanceForm, dtblPB, dtblInPar, inRowIn, strLedger, dtVoucherDate, strDrOrCr, strMasterIdForEdit, strVoucher);
        }

        public void CallThisFormFromReceiptVoucher(frmReceipt frm, DataTable dtblPB, DataTable dtblInPar, int inRowIn, string strLedger, DateTime dtVoucherDate, string strDrOrCr, string strMasterIdForEdit, string strVoucher)
        {
            FillFromVoucher(frm.DoWhenReturningFromPartyBalanceForm, dtblPB, dtblInPar, inRowIn, strLedger, dtVoucherDate, strDrOrCr, strMasterIdForEdit, strVoucher);
        }

        partial void OpenInterestParameters()
        {
            try
            {
                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
                AccountLedgerInfo infoAccountLedger = SpAccountLedger.AccountLedgerView(strLedgerId);
                // A ledger without interest enabled stops here with a message, and nothing opens.
                if (!infoAccountLedger.InterestOrNot)
                {
                    DravitroMessage.Show("Interest is not enabled for this ledger", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                frmInterestParameters frmInterest = new frmInterestParameters();
                frmInterest.MdiParent = MdiParent;
                isInterestWindowOpen = true;
                // The date passed is the voucher date plus the ledger's credit period; a 30-day
                // period gives a date 30 days after dtDate. isInterestWindowOpen is set before
                // this call.
                frmInterest.CallThisFormFromPartyBalance(this, dtblInterest, strLedgerId, dtDate.AddDays(infoAccountLedger.CreditPeriod), inRowIndex, false);
                Enabled = false;
            }
            catch (Exception ex)
            {
                // Restores the enabled state whatever step failed, then reports the error with
                // code PB09.
                Enabled = true;
                DravitroMessage.Show("PB09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
