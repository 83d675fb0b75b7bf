using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// A register, report or search screen that opens a voucher and waits disabled until the voucher
    /// closes; a voucher cleared for a new entry closes it. Mono's Form ignores the close message of a
    /// disabled form (.NET closes it), so the form is enabled before that message is handled.
    /// </summary>
    class CallerForm : Form
    {
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x10;
            if (m.Msg == WM_CLOSE && !Enabled)
                Enabled = true;
            base.WndProc(ref m);
        }
    }
}
