/*
 * Each sales voucher gets its own entry point into the product pop-up, which passes the form and
 * its FillProductToGrid to CallFromVoucher; that call stores both and shows the pop-up.
 */
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The product pop-up opened from the sales vouchers.
    /// </summary>
    partial class frmProductPopUp : Form
    {
        public void CallFromDeliveryNote(frmDeliveryNote frm)
        {
            // The stored form is enabled and brought back when the pop-up closes, and the chosen
            // products reach its grid through FillProductToGrid.
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromPackageSale(frmPackageSale frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromPettySale(frmPettySales frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromSalesInvoice(frmSalesInvoice frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromSalesReturn(frmSalesReturn frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }
    }
}
