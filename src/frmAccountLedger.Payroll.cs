using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The account ledger form opened from the advance payment voucher.
    /// </summary>
    partial class frmAccountLedger : Form
    {
        public void CallThisFormFromAdvancePaymentVoucher(frmAdvancePayment frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }
    }
}
