/*
 * Builds and shows a modal message form entirely in code. The constructor lays out an optional
 * system icon, a label measured to wrap at 400 pixels and a right-aligned row of 80-by-26 buttons,
 * then sizes the window around them. Each shorter Show overload fills in defaults and calls the
 * five-argument one. A single closeResult, fixed in the constructor, is the value the FormClosing
 * and Esc handlers fall back to, so every way of closing yields the result of one of the offered
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// The program's own message box. Show builds a small modal form with the text, an icon and the
    /// buttons asked for, and returns the DialogResult of the button pressed (closing the box by its
    /// title bar gives Cancel, or No where there is no Cancel button). Buttons, Icons, DefaultButton
    /// and Result name the WinForms values the callers pass and compare with.
    /// </summary>
    public class DravitroMessage : Form
    {
        public static class Buttons
        {
            public const MessageBoxButtons OK = MessageBoxButtons.OK;
            public const MessageBoxButtons OKCancel = MessageBoxButtons.OKCancel;
            public const MessageBoxButtons YesNo = MessageBoxButtons.YesNo;
            public const MessageBoxButtons YesNoCancel = MessageBoxButtons.YesNoCancel;
        }

        public static class Icons
        {
            public const MessageBoxIcon Information = MessageBoxIcon.Information;
            public const MessageBoxIcon Question = MessageBoxIcon.Question;
            public const MessageBoxIcon Warning = MessageBoxIcon.Warning;
            public const MessageBoxIcon Error = MessageBoxIcon.Error;
            /// <summary>
            /// MessageBoxIcon.Stop shares its value with Error, so the constructor's Error case
            /// draws it with the error icon.
            /// </summary>
            public const MessageBoxIcon Stop = MessageBoxIcon.Stop;
        }

        public static class DefaultButton
        {
            public const MessageBoxDefaultButton Button1 = MessageBoxDefaultButton.Button1;
            public const MessageBoxDefaultButton Button2 = MessageBoxDefaultButton.Button2;
        }

        public static class Result
        {
            public const DialogResult OK = DialogResult.OK;
            public const DialogResult Cancel = DialogResult.Cancel;
            public const DialogResult Yes = DialogResult.Yes;
            public const DialogResult No = DialogResult.No;
        }

        public static DialogResult Show(string text)
        {
            // Empty caption, a single OK button and no icon.
            return Show(text, "", Buttons.OK, MessageBoxIcon.None, DefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, Buttons.OK, MessageBoxIcon.None, DefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, DefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // ShowDialog blocks until the form closes; the using block then disposes the form
            // before the result is returned.
            using (DravitroMessage frm = new DravitroMessage(text, caption, buttons, icon, defaultButton))
            {
                return frm.ShowDialog();
            }
        }

        DialogResult closeResult;

        DravitroMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;

            Icon sysIcon = null;
            // None, and any icon not listed below, leaves sysIcon null, so no picture is added and
            // the text starts at 12.
            switch (icon)
            {
                case MessageBoxIcon.Information: sysIcon = SystemIcons.Information; break;
                case MessageBoxIcon.Question: sysIcon = SystemIcons.Question; break;
                case MessageBoxIcon.Warning: sysIcon = SystemIcons.Warning; break;
                case MessageBoxIcon.Error: sysIcon = SystemIcons.Error; break;
            }
            int left = 12;
            if (sysIcon != null)
            {
                PictureBox pbxIcon = new PictureBox();
                pbxIcon.Image = sysIcon.ToBitmap();
                pbxIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                pbxIcon.Location = new Point(12, 12);
                this.Controls.Add(pbxIcon);
                // Moves the text to the right of the icon, which sits at 12.
                left = 56;
            }
            Label lblText = new Label();
            lblText.Name = "lblText";
            lblText.Text = text;
            // Mono does not wrap an AutoSize label at its MaximumSize: the text is measured wrapped
            // at 400 pixels and the label given that size.
            lblText.AutoSize = false;
            lblText.Size = TextRenderer.MeasureText(text, lblText.Font, new Size(400, 0), TextFormatFlags.WordBreak);
            lblText.Location = new Point(left, 16);
            this.Controls.Add(lblText);

            DialogResult[] results;
            string[] labels;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; labels = new[] { "OK", "Cancel" }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; labels = new[] { "Yes", "No" }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; labels = new[] { "Yes", "No", "Cancel" }; break;
                // Any other MessageBoxButtons value, such as RetryCancel, falls here and gets a
                // single OK button.
                default: results = new[] { DialogResult.OK }; labels = new[] { "OK" }; break;
            }
            Size textSize = lblText.Size;
            // Buttons go 16 pixels below the taller of the text and the icon. With an icon and
            // text 30 high: max(46, 44) + 16 = 62, and the client height becomes 102.
            int top = Math.Max(16 + textSize.Height, sysIcon != null ? 44 : 0) + 16;
            // Wide enough for the text plus margin or for the button row. With left 56 and text
            // 300 wide and three buttons: max(380, 282) = 380.
            int width = Math.Max(left + textSize.Width + 24, results.Length * 86 + 24);
            this.ClientSize = new Size(Math.Max(width, 200), top + 40);
            // Right-aligns the row: buttons step by 86 and are 80 wide, so the last one ends 12
            // pixels from the right edge. For width 380 and three buttons, x = 116.
            int x = this.ClientSize.Width - results.Length * 86 - 6;
            Button[] btns = new Button[results.Length];
            for (int i = 0; i < results.Length; i++)
            {
                btns[i] = new Button();
                btns[i].Name = "btn" + labels[i];
                btns[i].Text = labels[i];
                // Clicking a button whose DialogResult is set gives the modal form that result and
                // closes it.
                btns[i].DialogResult = results[i];
                btns[i].Size = new Size(80, 26);
                btns[i].Location = new Point(x + i * 86, top);
                this.Controls.Add(btns[i]);
            }
            // Closing by the title bar or Esc answers Cancel where offered, otherwise the last button (OK or No).
            closeResult = results[results.Length - 1];
            // Button2 is honoured only when there are at least two buttons; any other default,
            // Button3 included, picks the first button.
            Button btnDefault = btns[defaultButton == MessageBoxDefaultButton.Button2 && btns.Length > 1 ? 1 : 0];
            this.AcceptButton = btnDefault;
            this.ActiveControl = btnDefault;
            this.FormClosing += delegate
            {
                // None means no button set a result. A title-bar close of a modal form arrives as
                // Cancel, which is replaced by closeResult when no Cancel button was offered, so a
                // YesNo box closed by its title bar returns No.
                if (this.DialogResult == DialogResult.None || (this.DialogResult == DialogResult.Cancel && Array.IndexOf(results, DialogResult.Cancel) < 0))
                {
                    this.DialogResult = closeResult;
                }
            };
            this.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // KeyPreview lets the form see Esc before the focused button does; setting
                // DialogResult on the modal form closes it.
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = closeResult;
                }
            };
        }
    }
}
