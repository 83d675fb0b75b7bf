using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The product pop-up opened from the stock vouchers.
    /// </summary>
    partial class frmProductPopUp : Form
    {
        public void CallFromDamageStock(frmDamageStock frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }

        public void CallFromPhysicalStock(frmPhysicalStock frm)
        {
            CallFromVoucher(frm, frm.FillProductToGrid);
        }
    }
}
