/*
 * Gives each purchase voucher a typed way to open the ledger form for creating a ledger. Each
 * method passes the voucher and its return method to CallFromVoucher, which keeps both until the
 * form closes and then hands back the saved ledger's id.
 */
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The account ledger form opened from the purchase vouchers.
    /// </summary>
    partial class frmAccountLedger : Form
    {
        public void CallThisFormFromAdditionalcost(frmAdditionalcost frm)
        {
            // The method group is bound to this voucher instance, so the id goes back to the
            // voucher that asked for it.
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromMaterialReceipt(frmMaterialReceipt frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromPurchaseInvoice(frmPurchaseInvoice frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromPurchaseReturn(frmPurchaseReturn frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromRejectionOut(frmRejectionOut frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }
    }
}
