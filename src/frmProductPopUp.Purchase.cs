/*
 * Each purchase voucher passes itself and its FillProductToGrid to CallFromVoucher, which stores
 * both and shows the pop-up, so the chosen products come back through that method.
 */
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The product pop-up opened from the purchase vouchers.
    /// </summary>
    partial class frmProductPopUp : Form
    {
        public void CallFromMaterialReceipt(frmMaterialReceipt frm)
        {
            // The voucher is enabled again when the pop-up closes, even if nothing was chosen.
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromPurchaseInvoice(frmPurchaseInvoice frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromPurchaseReturn(frmPurchaseReturn frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }
    }
}
