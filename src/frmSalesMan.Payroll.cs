using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The salesman form opened from the advance payment voucher.
    /// </summary>
    partial class frmSalesMan : Form
    {
        public void DoWhenComingFromAdvancePayment(frmAdvancePayment frm)
        {
            CallFromVoucher(frm.DowhenReturningFromSalesmanForm);
        }
    }
}
