/*
 * Gives each account voucher form its own entry point into this ledger form. Every entry hands the
 * calling form and its DoWhenReturningFromAccountLedgerForm method to the shared CallFromVoucher,
 * so the five entry points differ only in the form type they accept.
 */
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The account ledger form opened from the account vouchers.
    /// </summary>
    partial class frmAccountLedger : Form
    {
        public void CallThisFormFromContraVoucher(frmContraVoucher frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromInterestReceivale(frmInterestReceivable frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromIntrestPayable(frmIntrestPayable frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromPaymentVoucher(frmPayment frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromReceiptVoucher(frmReceipt frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }
    }
}
