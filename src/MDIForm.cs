/*
 * Fills a scrolling panel with one button per quick-launch row, ties each button to the main menu
 * leaf with the same text, and runs that item on click. The buttons are rebuilt from an empty
 * panel at load and on each AssignAndEnableMenuItems call, so their enabled state matches the menu
 * only as of the last build. The search reads MDIValtaTra.MDIObj.MainMenuStrip, which must exist
 * by then.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Quick launch panel: one button a selected quick-launch item, each running the main
    /// window's menu item of the same text and enabled only while that item is. Its Name and
    /// Text stay "MDIForm", by which the main window finds it. Close switches quick launch off
    /// until Show Quick Launch turns it on again.
    /// </summary>
    internal partial class MDIForm : Form
    {
        public MDIForm()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Rebuilds the buttons from the selected quick-launch items and the current menu state.
        /// </summary>
        public void AssignAndEnableMenuItems()
        {
            try
            {
                pnlItems.Controls.Clear();
                QuickLaunchItemsSP quickLaunchItemsSp = new QuickLaunchItemsSP();
                DataTable dtbl = quickLaunchItemsSp.QuickLaunchItemsSelectedViewAll(true);
                // Rows stack 42 pixels apart, a 40-pixel button plus a 2-pixel gap, giving tops of
                // 0, 42, 84 and so on.
                int top = 0;
                foreach (DataRow dr in dtbl.Rows)
                {
                    // A null result is kept: the button is still added, but it stays disabled.
                    ToolStripMenuItem menuItem = FindMenuItem(MDIValtaTra.MDIObj.MainMenuStrip.Items, dr["itemName"].ToString());
                    Button btnItem = new Button();
                    btnItem.Text = dr["itemName"].ToString();
                    btnItem.Tag = menuItem;
                    btnItem.Location = new Point(2, top);
                    // With pnlItems 170 wide from the designer, each button is 148 wide and starts
                    // 2 pixels in.
                    btnItem.Size = new Size(pnlItems.Width - 22, 40);
                    btnItem.FlatStyle = FlatStyle.Flat;
                    btnItem.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // A NULL or zero-length image leaves the button with text only. Bytes that are
                    // not a readable image make Image.FromStream throw, which ends the loop at
                    // that row; buttons added before it stay.
                    if (dr["image"] != DBNull.Value)
                    {
                        byte[] image = (byte[])dr["image"];
                        if (image.Length > 0)
                        {
                            btnItem.Image = Image.FromStream(new MemoryStream(image));
                        }
                    }
                    // Enabled is copied once here; later menu changes show only after another
                    // call.
                    btnItem.Enabled = menuItem != null && menuItem.Enabled && menuItem.Available;
                    btnItem.Click += new EventHandler(btnItem_Click);
                    pnlItems.Controls.Add(btnItem);
                    top += 42;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("QL1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Searches depth-first for the first menu item whose Text equals the given text exactly,
        /// case and any &amp; included, and that has no submenu. Items that are not menu items,
        /// such as separators, are skipped, and a parent with the matching text is searched into
        /// rather than returned.
        /// </summary>
        private ToolStripMenuItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.Text == text && menuItem.DropDownItems.Count == 0)
                {
                    return menuItem;
                }
                ToolStripMenuItem found = FindMenuItem(menuItem.DropDownItems, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
        #endregion

        #region Events
        private void MDIForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(0, 0);
            AssignAndEnableMenuItems();
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = ((Button)sender).Tag as ToolStripMenuItem;
            // Checked again at click time, because the menu item may have been disabled after the
            // buttons were built.
            if (menuItem != null && menuItem.Enabled)
            {
                menuItem.PerformClick();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                QuickLaunchSP quickLaunchSp = new QuickLaunchSP();
                // The setting is written before closing, so if writing throws, the form stays open
                // and the QL2 message shows.
                quickLaunchSp.QuickLaunchEdit(false);
                this.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("QL2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    }
}
