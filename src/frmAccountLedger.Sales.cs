/*
 * Gives each sales voucher a typed entry into the ledger form. Each method stores the voucher and
 * its return method through CallFromVoucher, so that closing the ledger form passes the saved
 * ledger's id back to that same voucher.
 */
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The account ledger form opened from the sales vouchers.
    /// </summary>
    partial class frmAccountLedger : Form
    {
        public void CallThisFormFromDeliveryNote(frmDeliveryNote frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromPackageSale(frmPackageSale frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromSalesInvoice(frmSalesInvoice frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }

        public void CallThisFormFromSalesReturn(frmSalesReturn frm)
        {
            CallFromVoucher(frm, frm.DoWhenReturningFromAccountLedgerForm);
        }
    }
}
