using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Checks the text typed into a combo box against its list. Text that names an item (case does
    /// not matter) selects that item, so the text takes the item's own spelling; any other text
    /// leaves no item selected and an empty box.
    /// </summary>
    class ComboValidation
    {
        public void CheckCollection(ComboBox cmb)
        {
            string text = cmb.Text.Trim();
            int index = -1;
            if (text != "")
            {
                index = cmb.FindStringExact(text);
            }
            if (index != -1)
            {
                if (cmb.SelectedIndex != index)
                {
                    cmb.SelectedIndex = index;
                }
            }
            else
            {
                cmb.SelectedIndex = -1;
                cmb.Text = "";
            }
        }
    }
}
