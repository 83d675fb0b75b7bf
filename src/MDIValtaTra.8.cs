using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// Mdi container form.
    /// </summary>
    internal partial class MDIValtaTra : Form
    {
        public static bool FormClose = false;
        private void marketVsSalesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptMarketwiseSales MarketwiseSales = new rptMarketwiseSales();
            // Application.OpenForms looks up by the form's Name, so this string must equal the
            // Name of rptMarketwiseSales. If it doesn't, the lookup never finds the open window
            // and each click opens another copy. The other single-instance handlers follow the
            // same rule with their own names.
            rptMarketwiseSales nameExistsOrNot = Application.OpenForms["rptMarketwiseSales"] as rptMarketwiseSales;
            if (nameExistsOrNot == null)
            {
                MarketwiseSales.WindowState = FormWindowState.Normal;
                MarketwiseSales.MdiParent = this;
                MarketwiseSales.Show();
            }
            else
            {
                // Reassigning MdiParent keeps a reused window inside this container.
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                // A disabled window is restored but not activated or brought forward.
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void stockAndSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptStockAndSale StockAndSales = new rptStockAndSale();
            rptStockAndSale nameExistsOrNot = Application.OpenForms["rptStockAndSale"] as rptStockAndSale;
            if (nameExistsOrNot == null)
            {
                StockAndSales.WindowState = FormWindowState.Normal;
                StockAndSales.MdiParent = this;
                StockAndSales.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void salesmanVsSalesOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSalesManwiseSalesOrder SalesManVsSalesOrder = new rptSalesManwiseSalesOrder();
            rptSalesManwiseSalesOrder nameExistsOrNot = Application.OpenForms["rptSalesManwiseSalesOrder"] as rptSalesManwiseSalesOrder;
            if (nameExistsOrNot == null)
            {
                SalesManVsSalesOrder.WindowState = FormWindowState.Normal;
                SalesManVsSalesOrder.MdiParent = this;
                SalesManVsSalesOrder.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        /// <summary>
        /// One class, rptBillPayable, serves Bills Payable, Bills Receivable and Party Balance.
        /// Open windows are therefore matched by caption (Text), not by Name. The match holds only
        /// while the window's Text is exactly this string; otherwise each click opens another copy.
        /// </summary>
        private void partyBillsPayableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBillPayable billsPayable = new rptBillPayable();
            // True means no matching window has been found yet, so a new one must be shown after
            // the loop.
            bool nameExistsOrNot = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Bills Payable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    // The as-cast yields null if a form of any other type carries this caption.
                    // Only rptBillPayable windows may use it.
                    billsPayable = Application.OpenForms[i] as rptBillPayable;
                    // The mode string is passed again on reuse, and the grid is refilled so the
                    // existing window shows current data.
                    billsPayable.CallFromMDI("Bills Payable");
                    billsPayable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    nameExistsOrNot = false;
                    break;
                }
            }
            if (nameExistsOrNot)
            {
                billsPayable.WindowState = FormWindowState.Normal;
                billsPayable.MdiParent = this;
                // The mode is set before Show, so it is already in place when Show raises the
                // form's Load.
                billsPayable.CallFromMDI("Bills Payable");
                billsPayable.Show();
            }
        }

        /// <summary>
        /// This works like Bills Payable but matches and passes "Bills Receivable". The caption
        /// string must match the one used when the window was created.
        /// </summary>
        private void partyBillsReceivableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBillPayable billsReceiveable = new rptBillPayable();
            bool nameExistsOrNot = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Bills Receivable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    billsReceiveable = Application.OpenForms[i] as rptBillPayable;
                    billsReceiveable.CallFromMDI("Bills Receivable");
                    billsReceiveable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    nameExistsOrNot = false;
                    break;
                }
            }
            if (nameExistsOrNot)
            {
                billsReceiveable.WindowState = FormWindowState.Normal;
                billsReceiveable.MdiParent = this;
                billsReceiveable.CallFromMDI("Bills Receivable");
                billsReceiveable.Show();
            }
        }

        /// <summary>
        /// This works like Bills Payable but matches and passes "Party Balance".
        /// </summary>
        private void partyBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBillPayable PartyBalance = new rptBillPayable();
            bool nameExistsOrNot = true;
            int i;
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Text == "Party Balance")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    PartyBalance = Application.OpenForms[i] as rptBillPayable;
                    PartyBalance.CallFromMDI("Party Balance");
                    PartyBalance.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    nameExistsOrNot = false;
                    break;
                }
            }
            if (nameExistsOrNot)
            {
                PartyBalance.WindowState = FormWindowState.Normal;
                PartyBalance.MdiParent = this;
                PartyBalance.CallFromMDI("Party Balance");
                PartyBalance.Show();
            }
        }

        private void salesmanVsSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptSalesManwiseSales SalesManVsSales = new rptSalesManwiseSales();
            rptSalesManwiseSales nameExistsOrNot = Application.OpenForms["rptSalesManwiseSales"] as rptSalesManwiseSales;
            if (nameExistsOrNot == null)
            {
                SalesManVsSales.WindowState = FormWindowState.Normal;
                SalesManVsSales.MdiParent = this;
                SalesManVsSales.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void productVsSalesmanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptProductVsSalesMan ProductVsSalesMan = new rptProductVsSalesMan();
            rptProductVsSalesMan nameExistsOrNot = Application.OpenForms["rptProductVsSalesMan"] as rptProductVsSalesMan;
            if (nameExistsOrNot == null)
            {
                ProductVsSalesMan.WindowState = FormWindowState.Normal;
                ProductVsSalesMan.MdiParent = this;
                ProductVsSalesMan.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void paySlipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalarySlip frmSalaray = new frmSalarySlip();
            frmSalarySlip nameExistsOrNot = Application.OpenForms["frmSalarySlip"] as frmSalarySlip;
            if (nameExistsOrNot == null)
            {
                frmSalaray.WindowState = FormWindowState.Normal;
                frmSalaray.MdiParent = this;
                frmSalaray.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void invoiceDeclarationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInvoiceDeclaration frminvoicedeclaration = new frmInvoiceDeclaration();
            frmInvoiceDeclaration nameExistsOrNot = Application.OpenForms["frmInvoiceDeclaration"] as frmInvoiceDeclaration;
            if (nameExistsOrNot == null)
            {
                frminvoicedeclaration.WindowState = FormWindowState.Normal;
                frminvoicedeclaration.MdiParent = this;
                frminvoicedeclaration.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }
            }
        }

        private void dateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicks on the date item are ignored while its text is empty; otherwise they reuse
            // the change-date handler.
            if (dateToolStripMenuItem.Text != "")
            {
                changeCurrentDateToolStripMenuItem_Click(sender, e);
            }
        }

        private void MDIValtaTra_KeyDown(object sender, KeyEventArgs e)
        {
            // The Alt+Shift+Q shortcut works only once a company id is set; both null and empty
            // disable it. KeyDown reaches this form only if it has focus or KeyPreview is on.
            if (PublicVariables._companyId != null && PublicVariables._companyId != "")
            {
                if ((e.Alt) && (e.Shift) && (e.KeyCode == Keys.Q))
                {
                    frmQueryLogin loginQuery = new frmQueryLogin();
                    frmQueryLogin nameExistsOrNot = Application.OpenForms["frmQueryLogin"] as frmQueryLogin;
                    if (nameExistsOrNot == null)
                    {
                        loginQuery.WindowState = FormWindowState.Normal;
                        loginQuery.MdiParent = this;
                        loginQuery.Show();
                    }
                    else
                    {
                        nameExistsOrNot.MdiParent = this;
                        if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                        {
                            nameExistsOrNot.WindowState = FormWindowState.Normal;
                        }
                        if (nameExistsOrNot.Enabled == true)
                        {
                            nameExistsOrNot.Activate();
                            nameExistsOrNot.BringToFront();
                        }
                    }
                    // F10 is sent whether the query login was just created or only reactivated.
                    SendKeys.Send("{F10}");
                }
            }
        }

        /// <summary>
        /// Hover and enter turn the text black, and leave turns it back to white. The three
        /// handlers must stay paired, or the item keeps the wrong colour.
        /// </summary>
        private void dateToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.Black;
        }

        private void dateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.White;
        }

        private void dateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            dateToolStripMenuItem.ForeColor = Color.Black;
        }

        private void showQuickLaunchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            // Quick launch is offered only when this window is the sole open form. With any other
            // form open, nothing happens.
            if (fc.Count == 1)
            {
                QuickLaunchSP quick = new QuickLaunchSP();
                // The quick-launch setting is stored as on before being read back. The panel is
                // shown only if the stored value reads "True".
                quick.QuickLaunchEdit(true);
                DataTable dt1 = new DataTable();
                dt1 = quick.QuickLaunchViewAll();
                // This expects at least one row from QuickLaunchViewAll; an empty table makes
                // Rows[0] throw.
                if (dt1.Rows[0].ItemArray[0].ToString() == "True")
                {
                    MDIForm quickLaunch = Application.OpenForms["MDIForm"] as MDIForm;
                    if (quickLaunch == null)
                    {
                        // A closed, non-modal form is disposed and cannot be shown again, so the
                        // field is replaced with a fresh instance.
                        if (frmQuickLaunch.IsDisposed)
                        {
                            frmQuickLaunch = new MDIForm();
                        }
                        frmQuickLaunch.MdiParent = this;
                        frmQuickLaunch.Show();
                    }
                    else
                    {
                        frmQuickLaunch.MdiParent = this;
                        quickLaunch.Activate();
                    }
                }
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutUs frmAboutUs = new frmAboutUs();
            frmAboutUs nameExistsOrNot = Application.OpenForms["frmAboutUs"] as frmAboutUs;
            if (nameExistsOrNot == null)
            {
                frmAboutUs.WindowState = FormWindowState.Normal;
                frmAboutUs.MdiParent = this;
                frmAboutUs.Show();
            }
            else
            {
                nameExistsOrNot.MdiParent = this;
                if (nameExistsOrNot.WindowState == FormWindowState.Minimized)
                {
                    nameExistsOrNot.WindowState = FormWindowState.Normal;
                }
                if (nameExistsOrNot.Enabled == true)
                {
                    nameExistsOrNot.Activate();
                    nameExistsOrNot.BringToFront();
                }

            }
        }

        private void contentsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The help file is opened with hh.exe and must sit beside the executable under this
            // exact name.
            System.Diagnostics.Process.Start("hh.exe", Application.StartupPath + "\\AccountSuit-HTML Help.chm");
        }
    }
}
