using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Shows the program's name, version and copyright from the assembly.
    /// </summary>
    internal partial class frmAboutUs : Form
    {
        public frmAboutUs()
        {
            InitializeComponent();
        }

        #region Events
        private void frmAboutUs_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Version " + Application.ProductVersion;
            object[] attributes = typeof(frmAboutUs).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (attributes.Length > 0)
            {
                lblCopyright.Text = ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAboutUs_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler whichever control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
