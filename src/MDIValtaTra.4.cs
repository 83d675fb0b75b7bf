using System;
using System.Data;
using System.Windows.Forms;
using ValtaTra;

namespace ValtaTra
{
    internal partial class MDIValtaTra : Form
    {
        #region Master Menu--------------------------

        /// <summary>
        /// Go-down, Pricing Level, Area and Product Group all share the frmMasterCreation class.
        /// They are told apart by the caption of the open child and by the mode string passed to
        /// CallFromMDI.
        /// </summary>
        private void goDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
        foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                // The caption, not the form type, separates the master screens, because every one
                // of them is a frmMasterCreation.
                if (frm.Text == "Go-down")
	            {
                    // Application.OpenForms is keyed by Form.Name and yields the first form with
                    // that name. The as cast gives null when none is open.
                    chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    // A minimized child is restored first, so it is visible once activated.
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                }
                else
                {
                    chartOfAcc = null;
                }                    
            }

            // Null here means a new instance is created and handed to CallFromMDI.
            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                // The mode string is also the caption compared in the loop above. Keep the two
                // equal when renaming a master.
                frm.CallFromMDI(this, "Go-down");
            }
        }

        /// <summary>
        /// Pricing Level mode of the shared master screen, matched by the caption "Pricing Level".
        /// </summary>
        private void pricingLeveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Pricing Level")
                {
                    chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
             frmMasterCreation   frm = new frmMasterCreation();
               frm.WindowState = FormWindowState.Normal;
               frm.MdiParent = this;
              // Same string as the caption test in the loop. Change both together.
              frm.CallFromMDI(this,"Pricing Level");
            }
        }

        /// <summary>
        /// Area mode of the shared master screen, matched by the caption "Area".
        /// </summary>
        private void areaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Area")
                {
                    chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                // Same string as the caption test in the loop. Change both together.
                frm.CallFromMDI(this, "Area");
            }
        }

        /// <summary>
        /// Product Group mode of the shared master screen, matched by the caption "Product Group".
        /// </summary>
        private void productGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterCreation frmChartOfAccNew = new frmMasterCreation();
            frmMasterCreation chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
            foreach (Form frm in MDIValtaTra.MDIObj.MdiChildren)
            {
                if (frm.Text == "Product Group")
                {
                    chartOfAcc = Application.OpenForms["frmMasterCreation"] as frmMasterCreation;
                    chartOfAcc.MdiParent = this;
                    if (chartOfAcc.WindowState == FormWindowState.Minimized)
                    {
                        chartOfAcc.WindowState = FormWindowState.Normal;
                    }
                    if (chartOfAcc.Enabled == true)
                    {
                        chartOfAcc.Activate();
                        chartOfAcc.BringToFront();
                    }
                }
                else
                {
                    chartOfAcc = null;
                }
            }

            if (chartOfAcc == null)
            {
                frmMasterCreation frm = new frmMasterCreation();
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                // Same string as the caption test in the loop. Change both together.
                frm.CallFromMDI(this, "Product Group");
            }
        }

        #endregion Master Menu---------------------    

        #region Transaction Register------------------->

        /// <summary>
        /// Single-instance pattern used by every handler from here on. The screen is looked up in
        /// Application.OpenForms by its class name. If none is found, it opens as an MDI child of
        /// this window; otherwise the existing one is restored and raised.
        /// </summary>
        private void singleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountLedger frm = new frmAccountLedger();
            // The lookup key must equal the form's Name property. If the two differ, every click
            // opens another copy.
            frmAccountLedger frmOrder = Application.OpenForms["frmAccountLedger"] as frmAccountLedger;
            if (frmOrder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                // Reassigned so the found screen is an MDI child of this window whether or not it
                // was one before.
                frmOrder.MdiParent = this;
                if (frmOrder.WindowState == FormWindowState.Minimized)
                {
                    frmOrder.WindowState = FormWindowState.Normal;
                }
                // A disabled screen is restored but not activated or brought to the front.
                if (frmOrder.Enabled == true)
                {
                    frmOrder.Activate();
                    frmOrder.BringToFront();
                }

            }
        }

        /// <summary>
        /// One purchase order register at a time, keyed "frmPurchaseOrderRegister".
        /// </summary>
        private void purchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseOrderRegister frm = new frmPurchaseOrderRegister();
            frmPurchaseOrderRegister frmOrder = Application.OpenForms["frmPurchaseOrderRegister"] as frmPurchaseOrderRegister;
            if (frmOrder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmOrder.MdiParent = this;
                if (frmOrder.WindowState == FormWindowState.Minimized)
                {
                    frmOrder.WindowState = FormWindowState.Normal;
                }
                if (frmOrder.Enabled == true)
                {
                    frmOrder.Activate();
                    frmOrder.BringToFront();
                }

            }

        }

        /// <summary>
        /// Register view of sales orders. Its key differs from the sales order entry screen, so
        /// both can be open together.
        /// </summary>
        private void salesOrderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmSalesOrderRegister frm = new frmSalesOrderRegister();
            frmSalesOrderRegister frmOrder = Application.OpenForms["frmSalesOrderRegister"] as frmSalesOrderRegister;
            if (frmOrder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmOrder.MdiParent = this;
                if (frmOrder.WindowState == FormWindowState.Minimized)
                {
                    frmOrder.WindowState = FormWindowState.Normal;
                }
                if (frmOrder.Enabled == true)
                {
                    frmOrder.Activate();
                    frmOrder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Material receipt register. It has its own key, separate from the material receipt entry
        /// screen opened further down.
        /// </summary>
        private void materialReceiptToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmMaterialReceiptRegister frm = new frmMaterialReceiptRegister();
            frmMaterialReceiptRegister mtReceipt = Application.OpenForms["frmMaterialReceiptRegister"] as frmMaterialReceiptRegister;
            if (mtReceipt == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                mtReceipt.MdiParent = this;
                if (mtReceipt.WindowState == FormWindowState.Minimized)
                {
                    mtReceipt.WindowState = FormWindowState.Normal;
                }
                if (mtReceipt.Enabled == true)
                {
                    mtReceipt.Activate();
                    mtReceipt.BringToFront();
                }

            }
        }
        #endregion Transaction Register---------------


        #region Trade Setting---------------------->

        /// <summary>
        /// One tax screen at a time, keyed "frmTax".
        /// </summary>
        private void taxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTax frm = new frmTax();
            frmTax frmorder = Application.OpenForms["frmTax"] as frmTax;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One market screen at a time, keyed "frmMarket".
        /// </summary>
        private void marketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMarket frm = new frmMarket();
            frmMarket frmorder = Application.OpenForms["frmMarket"] as frmMarket;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One price list screen at a time, keyed "frmPriceList".
        /// </summary>
        private void priceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPriceList frm = new frmPriceList();
            frmPriceList frmorder = Application.OpenForms["frmPriceList"] as frmPriceList;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        private void multiToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// The key keeps the class name's spelling "frmStandaredRate". Correcting only the string
        /// would break the match and open duplicates.
        /// </summary>
        private void standardRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStandaredRate frm = new frmStandaredRate();
            frmStandaredRate frmorder = Application.OpenForms["frmStandaredRate"] as frmStandaredRate;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Shares frmProductBatch with the batch menu. Whichever menu is clicked second brings the
        /// same window forward rather than opening a new one.
        /// </summary>
        private void barcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductBatch frm = new frmProductBatch();
            frmProductBatch frmorder = Application.OpenForms["frmProductBatch"] as frmProductBatch;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }

        }

        #endregion Trade Setting------------------

        #region Utilities---------------------------
        /// <summary>
        /// One change-current-date screen at a time, keyed "frmChangeCurrentDate".
        /// </summary>
        private void changeCurrentDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeCurrentDate frm = new frmChangeCurrentDate();
            frmChangeCurrentDate frmorder = Application.OpenForms["frmChangeCurrentDate"] as frmChangeCurrentDate;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Switching years uses frmChangeFinancialYear, a separate class from the
        /// frmSaveFinancialYear used by New and Edit.
        /// </summary>
        private void changeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeFinancialYear frm = new frmChangeFinancialYear();
            frmChangeFinancialYear frmorder = Application.OpenForms["frmChangeFinancialYear"] as frmChangeFinancialYear;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// New and Edit both use frmSaveFinancialYear under one key. Whichever menu opened it, the
        /// other finds that instance instead of opening a second.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaveFinancialYear frm = new frmSaveFinancialYear();
            frmSaveFinancialYear frmorder = Application.OpenForms["frmSaveFinancialYear"] as frmSaveFinancialYear;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                // The mode flag is false here and true in the Edit handler. It is passed before
                // Show, so it is in place before the Load event that Show raises.
                frm.CallThisFormFromMDI(false);
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                frm.CallThisFormFromMDI(false);
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Edit counterpart of the New handler. It shares the same frmSaveFinancialYear instance
        /// and key.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaveFinancialYear frm = new frmSaveFinancialYear();
            frmSaveFinancialYear frmorder = Application.OpenForms["frmSaveFinancialYear"] as frmSaveFinancialYear;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                // True selects edit mode. It is passed before Show for the same reason as in the
                // New handler.
                frm.CallThisFormFromMDI(true);
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                frm.CallThisFormFromMDI(true);
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Closes every row returned by FinancialYearViewallActingYear(false), but only after two
        /// Yes answers. A No at either prompt leaves all years untouched. An empty result shows
        /// only the notice in the else branch.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FinancialYearSP objFinancialYearSP = new FinancialYearSP();
            FinancialYearInfo objFinancialYear = new FinancialYearInfo();
            // Rows are read by position further down: column 0 as the year id, 1 as the start date
            // and 2 as the end date. The query must keep that column order.
            DataTable dtbl = objFinancialYearSP.FinancialYearViewallActingYear(false);
            if (dtbl.Rows.Count > 0)
            {
                if (DravitroMessage.Show("Do you want to close active financial year ?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // The second prompt warns that no changes can be made to a closed year.
                    // Nothing is written until both prompts are answered Yes.
                    if (DravitroMessage.Show("You wont able to do any changes in this year if you close this year, Continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Warning, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // One FinancialYearInfo instance is reused for every row. Each field
                        // passed to FinancialYearEdit is assigned afresh here, so no value from
                        // the previous row carries over.
                        foreach (DataRow row in dtbl.Rows)
                        {
                            objFinancialYear.YearId = row.ItemArray[0].ToString();
                            // DateTime.Parse reads the text with the current culture and throws
                            // FormatException if it cannot. Rows already edited stay edited when
                            // that happens.
                            objFinancialYear.FromDate = DateTime.Parse(row.ItemArray[1].ToString());
                            objFinancialYear.ToDate = DateTime.Parse(row.ItemArray[2].ToString());
                            objFinancialYear.Closed = true;
                            // Extra1 and Extra2 are sent as empty strings with the edit, not read
                            // back from the row.
                            objFinancialYear.Extra1 = "";
                            objFinancialYear.Extra2 = "";
                            objFinancialYearSP.FinancialYearEdit(objFinancialYear);
                            // The session flag changes only when the closed year is the one
                            // currently in use. Closing any other year leaves
                            // PublicVariables._closed as it was.
                            if (objFinancialYear.YearId == PublicVariables._yearId)
                                PublicVariables._closed = true;
                            DravitroMessage.Show("Active finacial year closed", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                          DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            else
            {
                // Reached only when the query returns no rows. Nothing is written.
                DravitroMessage.Show("No financial active  year to close ", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #endregion Utilities--------------------

        /// <summary>
        /// Material receipt entry screen. It is keyed apart from the register, so entry and
        /// register can be open together.
        /// </summary>
        private void materialReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMaterialReceipt frm = new frmMaterialReceipt();
            frmMaterialReceipt frmorder = Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        #region Settings---------------------->

        /// <summary>
        /// One reminder screen at a time, keyed "frmReminder".
        /// </summary>
        private void reminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReminder frm = new frmReminder();
            frmReminder frmorder = Application.OpenForms["frmReminder"] as frmReminder;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One change-password screen at a time, keyed "frmChangePassword".
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangePassword frm = new frmChangePassword();
            frmChangePassword frmorder = Application.OpenForms["frmChangePassword"] as frmChangePassword;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One company settings screen at a time, keyed "frmCompanySettings".
        /// </summary>
        private void companySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCompanySettings frm = new frmCompanySettings();
            frmCompanySettings frmorder = Application.OpenForms["frmCompanySettings"] as frmCompanySettings;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One users and privileges screen at a time, keyed "frmUserAndPrivileges".
        /// </summary>
        private void userSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserAndPrivileges frm = new frmUserAndPrivileges();
            frmUserAndPrivileges frmorder = Application.OpenForms["frmUserAndPrivileges"] as frmUserAndPrivileges;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// The key keeps the class name's spelling "frmSuffixPreffix". The string and the form Name
        /// must stay identical.
        /// </summary>
        private void suffixPrefixSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSuffixPreffix frm = new frmSuffixPreffix();
            frmSuffixPreffix frmorder = Application.OpenForms["frmSuffixPreffix"] as frmSuffixPreffix;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        #endregion Settings------------------>

          


        /// <summary>
        /// Opens the same frmProductBatch as the barcode menu and finds it by the same key.
        /// </summary>
        private void batchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductBatch frm = new frmProductBatch();
            frmProductBatch frmorder = Application.OpenForms["frmProductBatch"] as frmProductBatch;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One contra voucher screen at a time, keyed "frmContraVoucher".
        /// </summary>
        private void contraVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmContraVoucher frm = new frmContraVoucher();
            frmContraVoucher frmorder = Application.OpenForms["frmContraVoucher"] as frmContraVoucher;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// Sales order entry screen. Its key "frmSalesOrder" is distinct from the register's
        /// "frmSalesOrderRegister".
        /// </summary>
        private void salesOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesOrder frm = new frmSalesOrder();
            frmSalesOrder frmOrder = Application.OpenForms["frmSalesOrder"] as frmSalesOrder;
            if (frmOrder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmOrder.MdiParent = this;
                if (frmOrder.WindowState == FormWindowState.Minimized)
                {
                    frmOrder.WindowState = FormWindowState.Normal;
                }
                if (frmOrder.Enabled == true)
                {
                    frmOrder.Activate();
                    frmOrder.BringToFront();
                }

            }
        }



        /// <summary>
        /// One product creation screen at a time, keyed "frmProductCreation".
        /// </summary>
        private void singleToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            frmProductCreation frm = new frmProductCreation();
            frmProductCreation frmorder = Application.OpenForms["frmProductCreation"] as frmProductCreation;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One payment voucher screen at a time, keyed "frmPayment".
        /// </summary>
        private void paymentVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPayment frm = new frmPayment();
            frmPayment frmorder = Application.OpenForms["frmPayment"] as frmPayment;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One receipt voucher screen at a time, keyed "frmReceipt".
        /// </summary>
        private void receiptVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReceipt frm = new frmReceipt();
            frmReceipt frmorder = Application.OpenForms["frmReceipt"] as frmReceipt;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One journal voucher screen at a time, keyed "frmJournalVoucher".
        /// </summary>
        private void jounrnalVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmJournalVoucher frm = new frmJournalVoucher();
            frmJournalVoucher frmorder = Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// The key "frmIntrestPayable" follows that class's own spelling, which differs from
        /// frmInterestReceivable. Each string must match its own class name.
        /// </summary>
        private void interestPayableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmIntrestPayable frm = new frmIntrestPayable();
            frmIntrestPayable frmorder = Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One interest receivable screen at a time, keyed "frmInterestReceivable".
        /// </summary>
        private void interestReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInterestReceivable frm = new frmInterestReceivable();
            frmInterestReceivable frmorder = Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One PDC payable screen at a time, keyed "frmPDCPayable".
        /// </summary>
        private void pDCPayableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCPayable frm = new frmPDCPayable();
            frmPDCPayable frmorder = Application.OpenForms["frmPDCPayable"] as frmPDCPayable;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One PDC receivable screen at a time, keyed "frmPDCReceivable".
        /// </summary>
        private void pDCReceivableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCReceivable frm = new frmPDCReceivable();
            frmPDCReceivable frmorder = Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }

        /// <summary>
        /// One PDC clearance screen at a time, keyed "frmPDCClearance".
        /// </summary>
        private void pDCCleareanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPDCClearance frm = new frmPDCClearance();
            frmPDCClearance frmorder = Application.OpenForms["frmPDCClearance"] as frmPDCClearance;
            if (frmorder == null)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                frmorder.MdiParent = this;
                if (frmorder.WindowState == FormWindowState.Minimized)
                {
                    frmorder.WindowState = FormWindowState.Normal;
                }
                if (frmorder.Enabled == true)
                {
                    frmorder.Activate();
                    frmorder.BringToFront();
                }
            }
        }
    }
}
