using System;
using System.Windows.Forms;
using DataLayer;
using System.Data.SqlClient;

namespace ValtaTra
{
    internal partial class MDIValtaTra : Form
    {
        /// <summary>
        /// Opens rptPdcReceivable inside this window, or restores the one already open. Every
        /// Name-keyed handler in this class follows the same steps.
        /// </summary>
        private void pDCReceivableToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // The constructor runs on every click, even when an open instance is found and this
            // one is never shown.
            rptPdcReceivable rptPdcReceivableobj = new rptPdcReceivable();
            // OpenForms[string] matches the form's Name property; if this string and the Name
            // differ, the lookup always misses and each click opens another copy.
            rptPdcReceivable tempfrm = Application.OpenForms["rptPdcReceivable"] as rptPdcReceivable;
            if (tempfrm == null)
            {
                rptPdcReceivableobj.WindowState = FormWindowState.Normal;
                // Set before Show so the form opens as a child of this window rather than as a
                // separate top-level window.
                rptPdcReceivableobj.MdiParent = this;
                rptPdcReceivableobj.Show();
            }
            else
            {
                // Reassigned so the found form ends up inside this window whatever parent it had.
                tempfrm.MdiParent = this;
                // A minimized child is restored first so the activation below brings it back into
                // view.
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                // A disabled form is restored but neither activated nor brought forward.
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Reuses the open rptAdvancePayment found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void advancePaymentToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            rptAdvancePayment rptAdvancePaymentobj = new rptAdvancePayment();
            rptAdvancePayment tempfrm = Application.OpenForms["rptAdvancePayment"] as rptAdvancePayment;
            if (tempfrm == null)
            {
                rptAdvancePaymentobj.WindowState = FormWindowState.Normal;
                rptAdvancePaymentobj.MdiParent = this;
                rptAdvancePaymentobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptContraVoucher found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void contraVoucherToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            rptContraVoucher rptContraVoucherobj = new rptContraVoucher();
            rptContraVoucher tempfrm = Application.OpenForms["rptContraVoucher"] as rptContraVoucher;
            if (tempfrm == null)
            {
                rptContraVoucherobj.WindowState = FormWindowState.Normal;
                rptContraVoucherobj.MdiParent = this;
                rptContraVoucherobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Works only when sender is a ToolStripMenuItem; any other sender makes the cast throw
        /// InvalidCastException. The item's caption is passed to the report, so renaming the menu
        /// item changes what the report receives.
        /// </summary>
        private void negativeStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the clicked menu item
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            rptStockReport rptStockReportobj = new rptStockReport();
            // Only one rptStockReport window is kept; each click reuses it with the caption just
            // clicked.
            rptStockReport tempfrm = Application.OpenForms["rptStockReport"] as rptStockReport;
            if (tempfrm == null)
            {
                rptStockReportobj.WindowState = FormWindowState.Normal;
                rptStockReportobj.MdiParent = this;
                rptStockReportobj.Show();
                // Called after Show, so it runs after the form's Load has run.
                rptStockReportobj.CallFromMDI(menuItem.Text);
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                // The open report gets the new caption even when it is disabled and therefore not
                // activated below.
                tempfrm.CallFromMDI(menuItem.Text);
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        private void negativeStockToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reuses the open rptShortExpiry found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void shortExpiryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptShortExpiry rptShortExpiryobj = new rptShortExpiry();
            rptShortExpiry tempfrm = Application.OpenForms["rptShortExpiry"] as rptShortExpiry;
            if (tempfrm == null)
            {
                rptShortExpiryobj.WindowState = FormWindowState.Normal;
                rptShortExpiryobj.MdiParent = this;
                rptShortExpiryobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Reuses the open rptGodownTransfer found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void goDownTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptGodownTransfer rptGodownTransferobj = new rptGodownTransfer();
            rptGodownTransfer tempfrm = Application.OpenForms["rptGodownTransfer"] as rptGodownTransfer;
            if (tempfrm == null)
            {
                rptGodownTransferobj.WindowState = FormWindowState.Normal;
                rptGodownTransferobj.MdiParent = this;
                rptGodownTransferobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmMonthlyAttedance; the lookup string must stay spelled exactly as the
        /// form's Name.
        /// </summary>
        private void monthlyAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMonthlyAttedance objMonthlyAttendence = new frmMonthlyAttedance();
            frmMonthlyAttedance tempfrm = Application.OpenForms["frmMonthlyAttedance"] as frmMonthlyAttedance;
            if (tempfrm == null)
            {
                objMonthlyAttendence.WindowState = FormWindowState.Normal;
                objMonthlyAttendence.MdiParent = this;
                objMonthlyAttendence.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptBranchTransfer found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void branchTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBranchTransfer rptBranchTransferobj = new rptBranchTransfer();
            rptBranchTransfer tempfrm = Application.OpenForms["rptBranchTransfer"] as rptBranchTransfer;
            if (tempfrm == null)
            {

                rptBranchTransferobj.WindowState = FormWindowState.Normal;
                rptBranchTransferobj.MdiParent = this;
                rptBranchTransferobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptPhysicalStock found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void physicalStockToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPhysicalStock rptPhysicalStockobj = new rptPhysicalStock();
            rptPhysicalStock tempfrm = Application.OpenForms["rptPhysicalStock"] as rptPhysicalStock;
            if (tempfrm == null)
            {
                rptPhysicalStockobj.WindowState = FormWindowState.Normal;
                rptPhysicalStockobj.MdiParent = this;
                rptPhysicalStockobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Reuses the open rptPurchase found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptPurchase rptPurchaseobj = new rptPurchase();
            rptPurchase tempfrm = Application.OpenForms["rptPurchase"] as rptPurchase;
            if (tempfrm == null)
            {
                rptPurchaseobj.WindowState = FormWindowState.Normal;
                rptPurchaseobj.MdiParent = this;
                rptPurchaseobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }


        /// <summary>
        /// Reuses the open rptBonusDeduction found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void bonusDeductionReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptBonusDeduction rptBonusDeductionobj = new rptBonusDeduction();
            rptBonusDeduction tempfrm = Application.OpenForms["rptBonusDeduction"] as rptBonusDeduction;
            if (tempfrm == null)
            {
                rptBonusDeductionobj.WindowState = FormWindowState.Normal;
                rptBonusDeductionobj.MdiParent = this;
                rptBonusDeductionobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptAttendance found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void attendanceReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAttendance rptAttendanceobj = new rptAttendance();
            rptAttendance tempfrm = Application.OpenForms["rptAttendance"] as rptAttendance;
            if (tempfrm == null)
            {
                rptAttendanceobj.WindowState = FormWindowState.Normal;
                rptAttendanceobj.MdiParent = this;
                rptAttendanceobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptInterestPayble; the lookup string must stay spelled exactly as the
        /// form's Name.
        /// </summary>
        private void interestPayablePaidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptInterestPayble rptInterestPaybleobj = new rptInterestPayble();
            rptInterestPayble tempfrm = Application.OpenForms["rptInterestPayble"] as rptInterestPayble;
            if (tempfrm == null)
            {
                rptInterestPaybleobj.WindowState = FormWindowState.Normal;
                rptInterestPaybleobj.MdiParent = this;
                rptInterestPaybleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptInterestReceivable found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void interestReceivableReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptInterestReceivable rptInterestReceivableobj = new rptInterestReceivable();
            rptInterestReceivable tempfrm = Application.OpenForms["rptInterestReceivable"] as rptInterestReceivable;
            if (tempfrm == null)
            {
                rptInterestReceivableobj.WindowState = FormWindowState.Normal;
                rptInterestReceivableobj.MdiParent = this;
                rptInterestReceivableobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmPurchaseReturn entry form; a second click never starts a second one.
        /// </summary>
        private void purchaeReturn_Click(object sender, EventArgs e)
        {
            frmPurchaseReturn frmPurchaseReturnobj = new frmPurchaseReturn();
            frmPurchaseReturn tempfrm = Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
            if (tempfrm == null)
            {
                frmPurchaseReturnobj.WindowState = FormWindowState.Normal;
                frmPurchaseReturnobj.MdiParent = this;
                frmPurchaseReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Reuses the open rptSalary found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void monthlysalaryReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSalary rptSalaryobj = new rptSalary();
            rptSalary tempfrm = Application.OpenForms["rptSalary"] as rptSalary;
            if (tempfrm == null)
            {
                rptSalaryobj.WindowState = FormWindowState.Normal;
                rptSalaryobj.MdiParent = this;
                rptSalaryobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptTaxReport found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void taxReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptTaxReport rptTaxReportobj = new rptTaxReport();
            rptTaxReport tempfrm = Application.OpenForms["rptTaxReport"] as rptTaxReport;
            if (tempfrm == null)
            {
                rptTaxReportobj.WindowState = FormWindowState.Normal;
                rptTaxReportobj.MdiParent = this;
                rptTaxReportobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmPurchaseReturnRegister found by its Name, otherwise opens one inside
        /// this window.
        /// </summary>
        private void purchaseReturnRegister_Click(object sender, EventArgs e)
        {
            frmPurchaseReturnRegister frm = new frmPurchaseReturnRegister();
            frmPurchaseReturnRegister tempfrm = Application.OpenForms["frmPurchaseReturnRegister"] as frmPurchaseReturnRegister;
            if (tempfrm == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptAddressBook found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void addressBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptAddressBook rptAddressBookobj = new rptAddressBook();
            rptAddressBook tempfrm = Application.OpenForms["rptAddressBook"] as rptAddressBook;
            if (tempfrm == null)
            {
                rptAddressBookobj.WindowState = FormWindowState.Normal;
                rptAddressBookobj.MdiParent = this;
                rptAddressBookobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Report counterpart of purchaeReturn_Click; a different Name, so the report and the entry
        /// form can be open together.
        /// </summary>
        private void purchaseReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptPurchaseReturn rptPurchaseReturnobj = new rptPurchaseReturn();
            rptPurchaseReturn tempfrm = Application.OpenForms["rptPurchaseReturn"] as rptPurchaseReturn;
            if (tempfrm == null)
            {
                rptPurchaseReturnobj.WindowState = FormWindowState.Normal;
                rptPurchaseReturnobj.MdiParent = this;
                rptPurchaseReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        private void partyBillsPayableToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Searches by caption, not by Name, because rptBillPayable serves both Party Balance and
        /// Bills Receivable; a Name lookup could not tell the two open copies apart.
        /// </summary>
        private void partybalance_Click(object sender, EventArgs e)
        {
            // Replaced by the open form if the loop finds one; shown only when no open form
            // carries the caption.
            rptBillPayable objBalancePayable = new rptBillPayable();
            bool blnVal = true;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                // Only a form whose Text equals "Party Balance" exactly is reused; any other
                // caption, even one differing only in case, leads to a second instance.
                if (Application.OpenForms[i].Text == "Party Balance")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    // Any open form holding this caption must be a rptBillPayable; with another
                    // type the cast yields null and the next line throws NullReferenceException.
                    objBalancePayable = Application.OpenForms[i] as rptBillPayable;
                    objBalancePayable.CallFromMDI("Party Balance");
                    // An open form is refilled on every click so its grid shows current data; a
                    // new instance is not filled here.
                    objBalancePayable.FillGrid();
                    // Unlike the Name-keyed handlers, this activates without checking Enabled.
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    blnVal = false;
                    // Stops at the first match, so at most one open form is refreshed per click.
                    break;
                }
            }
            if (blnVal == true)
            {
                objBalancePayable.WindowState = FormWindowState.Normal;
                objBalancePayable.MdiParent = this;
                // The mode is set before Show, so it is in place before the form's Load runs.
                objBalancePayable.CallFromMDI("Party Balance");
                objBalancePayable.Show();
            }
        }
        /// <summary>
        /// Same search as partybalance_Click, keyed on the "Bills Receivable" caption; the two
        /// captions keep the two modes of rptBillPayable in separate windows.
        /// </summary>
        private void partyBillsReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBillPayable objBalancePayable = new rptBillPayable();
            bool blnVal = true;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                // Matches the caption exactly; a form showing any other text is not found, and a
                // new one opens.
                if (Application.OpenForms[i].Text == "Bills Receivable")
                {
                    Application.OpenForms[i].MdiParent = this;
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                    {
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    }
                    // Only a rptBillPayable may carry this caption; any other type makes the cast
                    // yield null and the next call throw.
                    objBalancePayable = Application.OpenForms[i] as rptBillPayable;
                    objBalancePayable.CallFromMDI("Bills Receivable");
                    // Refills an already open form on each click; a newly created one is not
                    // filled here.
                    objBalancePayable.FillGrid();
                    Application.OpenForms[i].Activate();
                    Application.OpenForms[i].BringToFront();
                    blnVal = false;
                    break;
                }
            }
            if (blnVal == true)
            {
                objBalancePayable.WindowState = FormWindowState.Normal;
                objBalancePayable.MdiParent = this;
                // Set before Show so the mode is in place before Load, the reverse of the order in
                // negativeStockToolStripMenuItem_Click.
                objBalancePayable.CallFromMDI("Bills Receivable");
                objBalancePayable.Show();
            }
        }

        /// <summary>
        /// Reuses the open rptAccountLedger found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void accountLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAccountLedger rptAccountLedgerobj = new rptAccountLedger();
            rptAccountLedger tempfrm = Application.OpenForms["rptAccountLedger"] as rptAccountLedger;
            if (tempfrm == null)
            {
                rptAccountLedgerobj.WindowState = FormWindowState.Normal;
                rptAccountLedgerobj.MdiParent = this;
                rptAccountLedgerobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptAccountGroup found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void accountGroupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptAccountGroup rptAccountGroupobj = new rptAccountGroup();
            rptAccountGroup tempfrm = Application.OpenForms["rptAccountGroup"] as rptAccountGroup;
            if (tempfrm == null)
            {
                rptAccountGroupobj.WindowState = FormWindowState.Normal;
                rptAccountGroupobj.MdiParent = this;
                rptAccountGroupobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmSalesInvoice entry form; a second click never starts a second one.
        /// </summary>
        private void salesInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesInvoice frmSalesInvoiceobj = new frmSalesInvoice();
            frmSalesInvoice tempfrm = Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
            if (tempfrm == null)
            {
                frmSalesInvoiceobj.WindowState = FormWindowState.Normal;
                frmSalesInvoiceobj.MdiParent = this;
                frmSalesInvoiceobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmSalesInvoiceRegister found by its Name, otherwise opens one inside
        /// this window.
        /// </summary>
        private void salesInvoiceRegister_Click(object sender, EventArgs e)
        {
            frmSalesInvoiceRegister frmSalesInvoiceRegisterobj = new frmSalesInvoiceRegister();
            frmSalesInvoiceRegister tempfrm = Application.OpenForms["frmSalesInvoiceRegister"] as frmSalesInvoiceRegister;
            if (tempfrm == null)
            {
                frmSalesInvoiceRegisterobj.WindowState = FormWindowState.Normal;
                frmSalesInvoiceRegisterobj.MdiParent = this;
                frmSalesInvoiceRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptOutSatanding; the lookup string must stay spelled exactly as the
        /// form's Name.
        /// </summary>
        private void outstandingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptOutSatanding rptOutSatandingobj = new rptOutSatanding();
            rptOutSatanding tempfrm = Application.OpenForms["rptOutSatanding"] as rptOutSatanding;
            if (tempfrm == null)
            {
                rptOutSatandingobj.WindowState = FormWindowState.Normal;
                rptOutSatandingobj.MdiParent = this;
                rptOutSatandingobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmSalesReturn entry form; a second click never starts a second one.
        /// </summary>
        private void salesReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesReturn frmSalesReturnobj = new frmSalesReturn();
            frmSalesReturn tempfrm = Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
            if (tempfrm == null)
            {
                frmSalesReturnobj.WindowState = FormWindowState.Normal;
                frmSalesReturnobj.MdiParent = this;
                frmSalesReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmSalesReturnRegister found by its Name, otherwise opens one inside
        /// this window.
        /// </summary>
        private void salesReturnRegister_Click(object sender, EventArgs e)
        {
            frmSalesReturnRegister frmSalesReturnRegisterobj = new frmSalesReturnRegister();
            frmSalesReturnRegister tempfrm = Application.OpenForms["frmSalesReturnRegister"] as frmSalesReturnRegister;
            if (tempfrm == null)
            {
                frmSalesReturnRegisterobj.WindowState = FormWindowState.Normal;
                frmSalesReturnRegisterobj.MdiParent = this;
                frmSalesReturnRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Report counterpart of salesReturnToolStripMenuItem_Click; a different Name, so both can
        /// be open together.
        /// </summary>
        private void salesReturnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSalesReturn rptSalesReturnobj = new rptSalesReturn();
            rptSalesReturn tempfrm = Application.OpenForms["rptSalesReturn"] as rptSalesReturn;
            if (tempfrm == null)
            {
                rptSalesReturnobj.WindowState = FormWindowState.Normal;
                rptSalesReturnobj.MdiParent = this;
                rptSalesReturnobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptPriceList found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void priceListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPriceList rptPriceListobj = new rptPriceList();
            rptPriceList tempfrm = Application.OpenForms["rptPriceList"] as rptPriceList;
            if (tempfrm == null)
            {
                rptPriceListobj.WindowState = FormWindowState.Normal;
                rptPriceListobj.MdiParent = this;
                rptPriceListobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }

        }

        /// <summary>
        /// Reuses the open frmPettySales entry form; a second click never starts a second one.
        /// </summary>
        private void pettySalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPettySales frmPettySalesobj = new frmPettySales();
            frmPettySales tempfrm = Application.OpenForms["frmPettySales"] as frmPettySales;
            if (tempfrm == null)
            {
                frmPettySalesobj.WindowState = FormWindowState.Normal;
                frmPettySalesobj.MdiParent = this;
                frmPettySalesobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptCashFlow found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void cashFlowToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            rptCashFlow rptCashFlowobj = new rptCashFlow();
            rptCashFlow tempfrm = Application.OpenForms["rptCashFlow"] as rptCashFlow;
            if (tempfrm == null)
            {
                rptCashFlowobj.WindowState = FormWindowState.Normal;
                rptCashFlowobj.MdiParent = this;
                rptCashFlowobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmPettySaleRegister found by its Name, otherwise opens one inside this
        /// window.
        /// </summary>
        private void pettySalesRegister_Click(object sender, EventArgs e)
        {
            frmPettySaleRegister frmPettySaleRegisterobj = new frmPettySaleRegister();
            frmPettySaleRegister tempfrm = Application.OpenForms["frmPettySaleRegister"] as frmPettySaleRegister;
            if (tempfrm == null)
            {
                frmPettySaleRegisterobj.WindowState = FormWindowState.Normal;
                frmPettySaleRegisterobj.MdiParent = this;
                frmPettySaleRegisterobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open frmPackageSale entry form; a second click never starts a second one.
        /// </summary>
        private void packageSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPackageSale frmPackageSaleobj = new frmPackageSale();
            frmPackageSale tempfrm = Application.OpenForms["frmPackageSale"] as frmPackageSale;
            if (tempfrm == null)
            {
                frmPackageSaleobj.WindowState = FormWindowState.Normal;
                frmPackageSaleobj.MdiParent = this;
                frmPackageSaleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptFundFlow found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void fundFlowToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            rptFundFlow rptFundFlowobj = new rptFundFlow();
            rptFundFlow tempfrm = Application.OpenForms["rptFundFlow"] as rptFundFlow;
            if (tempfrm == null)
            {
                rptFundFlowobj.WindowState = FormWindowState.Normal;
                rptFundFlowobj.MdiParent = this;
                rptFundFlowobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptSales found by its Name, otherwise opens one inside this window.
        /// </summary>
        private void salesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptSales rptSalesobj = new rptSales();
            rptSales tempfrm = Application.OpenForms["rptSales"] as rptSales;
            if (tempfrm == null)
            {
                rptSalesobj.WindowState = FormWindowState.Normal;
                rptSalesobj.MdiParent = this;
                rptSalesobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Reuses the open rptPettySale, which differs from frmPettySales, so both can be open
        /// together.
        /// </summary>
        private void pettySalesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptPettySale rptPettySaleobj = new rptPettySale();
            rptPettySale tempfrm = Application.OpenForms["rptPettySale"] as rptPettySale;
            if (tempfrm == null)
            {
                rptPettySaleobj.WindowState = FormWindowState.Normal;
                rptPettySaleobj.MdiParent = this;
                rptPettySaleobj.Show();
            }
            else
            {
                tempfrm.MdiParent = this;
                if (tempfrm.WindowState == FormWindowState.Minimized)
                {
                    tempfrm.WindowState = FormWindowState.Normal;
                }
                if (tempfrm.Enabled)
                {
                    tempfrm.Activate();
                    tempfrm.BringToFront();
                }
            }
        }

        private void productVsSalesToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
        }

    }
}
