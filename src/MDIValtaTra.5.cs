using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Mail;

namespace ValtaTra
{
    internal partial class MDIValtaTra : Form
    {

        /// <summary>
        /// Every screen handler in this class follows one pattern: at most one open copy of each
        /// screen, hosted as a child of this window. A second click brings the existing copy
        /// forward instead of opening another.
        /// </summary>
        private void bankReconciliationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is built on every click, but it is shown only in the branch where no
            // open copy is found.
            frmBankReconciliation Form = new frmBankReconciliation();
            // The lookup matches on the form's Name, so it only finds the open copy while that
            // form's Name equals this string. The "as" cast yields null if the name belongs to a
            // form of another type, and then a second copy is opened.
            frmBankReconciliation OpenedForm = Application.OpenForms["frmBankReconciliation"] as frmBankReconciliation;
            if (OpenedForm == null)
            {
                // Forces normal size, so the child opens restored inside this window whatever
                // state the form was designed with.
                Form.WindowState = FormWindowState.Normal;
                // MdiParent must be set before Show. Otherwise the form first appears as a
                // separate top-level window.
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                // Reassigned so the found copy is hosted in this window even if it was opened
                // without a parent.
                OpenedForm.MdiParent = this;
                // Activating a minimized child leaves it iconified, so it is restored first.
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                // A disabled copy is restored but neither activated nor raised, so focus stays on
                // the current child.
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy VAT journal screen; see the pattern on the bank reconciliation handler.
        /// </summary>
        private void vatJounrnalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVatJournal Form = new frmVatJournal();
            frmVatJournal OpenedForm = Application.OpenForms["frmVatJournal"] as frmVatJournal;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy contra register screen, same pattern.
        /// </summary>
        private void contravocuherReister_Click(object sender, EventArgs e)
        {
            frmcontraRegister Form = new frmcontraRegister();
            frmcontraRegister OpenedForm = Application.OpenForms["frmcontraRegister"] as frmcontraRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }


        /// <summary>
        /// Single-copy reminders screen, same pattern.
        /// </summary>
        private void reminderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmRemindersView Form = new frmRemindersView();
            frmRemindersView OpenedForm = Application.OpenForms["frmRemindersView"] as frmRemindersView;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy pay head screen, same pattern.
        /// </summary>
        private void payHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPayHead Form = new frmPayHead();
            frmPayHead OpenedForm = Application.OpenForms["frmPayHead"] as frmPayHead;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy designation screen, same pattern.
        /// </summary>
        private void designationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDesignation Form = new frmDesignation();
            frmDesignation OpenedForm = Application.OpenForms["frmDesignation"] as frmDesignation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy holiday settings screen, same pattern.
        /// </summary>
        private void holidaySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHoliday Form = new frmHoliday();
            frmHoliday OpenedForm = Application.OpenForms["frmHoliday"] as frmHoliday;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy branch selection screen. It is hosted in this window like the data-entry
        /// screens.
        /// </summary>
        private void selectBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectBranch Form = new frmSelectBranch();
            frmSelectBranch OpenedForm = Application.OpenForms["frmSelectBranch"] as frmSelectBranch;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy company selection screen, same pattern.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectCompany Form = new frmSelectCompany();
            frmSelectCompany OpenedForm = Application.OpenForms["frmSelectCompany"] as frmSelectCompany;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy interest payable register, same pattern.
        /// </summary>
        private void intrestpayableRegister_Click(object sender, EventArgs e)
        {
            frmInterestPayableRegister Form = new frmInterestPayableRegister();
            frmInterestPayableRegister OpenedForm = Application.OpenForms["frmInterestPayableRegister"] as frmInterestPayableRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy interest receivable register. The type name and the lookup string must stay
        /// identical for the lookup to find it.
        /// </summary>
        private void intrestreceivable_Click(object sender, EventArgs e)
        {
            frmInteresReceivableRegister Form = new frmInteresReceivableRegister();
            frmInteresReceivableRegister OpenedForm = Application.OpenForms["frmInteresReceivableRegister"] as frmInteresReceivableRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy branch creation screen, same pattern.
        /// </summary>
        private void branchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBranchCreation Form = new frmBranchCreation();
            frmBranchCreation OpenedForm = Application.OpenForms["frmBranchCreation"] as frmBranchCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens company creation and first closes the login form if it is still open.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserLogin frmUserLogin = Application.OpenForms["frmUserLogin"] as  frmUserLogin;
            // The login form may already be gone, for example after a company was chosen, so
            // closing it is optional.
            if (frmUserLogin != null)
            {
                frmUserLogin.Close();

            }
            frmCompanyCreate Form = new frmCompanyCreate();            
            frmCompanyCreate OpenedForm = Application.OpenForms["frmCompanyCreate"] as frmCompanyCreate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    OpenedForm.Activate();
                }
                OpenedForm.BringToFront();
            }
        }

        /// <summary>
        /// Shares the single company form with Create, so Create and Edit can never both be open at
        /// once.
        /// </summary>
        private void editToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmCompanyCreate Form = new frmCompanyCreate();
            frmCompanyCreate OpenedForm = Application.OpenForms["frmCompanyCreate"] as frmCompanyCreate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                // Edit mode is applied before Show and only to a fresh instance. If a company form
                // is already open, it is raised as it stands and keeps the mode it was opened in.
                Form.CallThisFormFromMDIForEdit();
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    OpenedForm.Activate();
                }
                OpenedForm.BringToFront();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Single-copy account ledger screen, same pattern.
        /// </summary>
        private void accountLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAccountLedger Form = new frmAccountLedger();
            frmAccountLedger OpenedForm = Application.OpenForms["frmAccountLedger"] as frmAccountLedger;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy product register, same pattern.
        /// </summary>
        private void ProductRegister_Click(object sender, EventArgs e)
        {
            frmProductRegister Form = new frmProductRegister();
            frmProductRegister OpenedForm = Application.OpenForms["frmProductRegister"] as frmProductRegister;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy product creation screen, same pattern.
        /// </summary>
        private void productToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductCreation Form = new frmProductCreation();
            frmProductCreation OpenedForm = Application.OpenForms["frmProductCreation"] as frmProductCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy currency screen, same pattern.
        /// </summary>
        private void currencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCurrency Form = new frmCurrency();
            frmCurrency OpenedForm = Application.OpenForms["frmCurrency"] as frmCurrency;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy exchange rate screen, same pattern.
        /// </summary>
        private void ExchangeRate_Click(object sender, EventArgs e)
        {
            frmExchangeRate Form = new frmExchangeRate();
            frmExchangeRate OpenedForm = Application.OpenForms["frmExchangeRate"] as frmExchangeRate;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DialogResult = DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                DravitroMessage.Icons.Question);
            // Nothing happens unless the user answers Yes.
            if (DialogResult == DravitroMessage.Result.Yes)
            {
                // Application.Exit closes every open form, the child screens included.
                Application.Exit();
            }

        }

        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult DialogResult = DravitroMessage.Show("Do you want to close company?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                DravitroMessage.Icons.Question);
            if (DialogResult == DravitroMessage.Result.Yes)
            {
                // Closing a company restarts the whole application. The current process shuts down
                // and a new one starts with the same command line, so nothing held in memory
                // survives and startup runs again.
                Application.Restart();
            }
        }

        /// <summary>
        /// Single-copy payment register, same pattern.
        /// </summary>
        private void paymentVoucherToolStripMenuItem1_Click(object sender, EventArgs e)
                {
                    frmPaymentRegister Form = new frmPaymentRegister();
                    frmPaymentRegister OpenedForm = Application.OpenForms["frmPaymentRegister"] as frmPaymentRegister;
                    if (OpenedForm == null)
                    {
                        Form.WindowState = FormWindowState.Normal;
                        Form.MdiParent = this;
                        Form.Show();
                    }
                    else
                    {
                        OpenedForm.MdiParent = this;
                        if (OpenedForm.WindowState == FormWindowState.Minimized)
                        {
                            OpenedForm.WindowState = FormWindowState.Normal;
                        }
                        if (OpenedForm.Enabled)
                        {
                            OpenedForm.Activate();
                            OpenedForm.BringToFront();
                        }
                    }
                }

        /// <summary>
        /// Single-copy stored procedure screen, hosted like the other screens.
        /// </summary>
        private void storedprocedureGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStoredProcedureInserter Form = new frmStoredProcedureInserter();
            frmStoredProcedureInserter OpenedForm = Application.OpenForms["frmStoredProcedureInserter"] as frmStoredProcedureInserter;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void registersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Budget screen, opened with the same restore-and-raise rules.
        /// </summary>
        private void budgetingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBudget Form = new frmBudget();
            frmBudget OpenedForm = Application.OpenForms["frmBudjet"] as frmBudget;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy advance payment screen, same pattern.
        /// </summary>
        private void advancePaymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAdvancePayment Form = new frmAdvancePayment();
            frmAdvancePayment OpenedForm = Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens MDIForm as a child of this window under the same single-copy rules.
        /// </summary>
        private void mDIToolStripMenuItem_Click(object sender, EventArgs e)
        {        
            MDIForm Form = new MDIForm();
            MDIForm OpenedForm = Application.OpenForms["MDIForm"] as MDIForm;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Budget analysis screen, opened with the same restore-and-raise rules.
        /// </summary>
        private void budgetAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBudgetAnalysis Form = new frmBudgetAnalysis();
            frmBudgetAnalysis OpenedForm = Application.OpenForms["frmBudjetAnalysis"] as frmBudgetAnalysis;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy bonus and deduction screen, same pattern.
        /// </summary>
        private void bonusDeductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
                frmBonus Form = new frmBonus();
                frmBonus OpenedForm = Application.OpenForms["frmBonus"] as frmBonus;
                if (OpenedForm == null)
                {
                    Form.WindowState = FormWindowState.Normal;
                    Form.MdiParent = this;
                    Form.Show();
                }
                else
                {
                    OpenedForm.MdiParent = this;
                    if (OpenedForm.WindowState == FormWindowState.Minimized)
                    {
                        OpenedForm.WindowState = FormWindowState.Normal;
                    }
                    if (OpenedForm.Enabled)
                    {
                        OpenedForm.Activate();
                        OpenedForm.BringToFront();
                    }
                }
        }

        /// <summary>
        /// Single-copy mail screen, hosted in this window like the rest.
        /// </summary>
        private void sendMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSendMail Form = new frmSendMail();
            frmSendMail OpenedForm = Application.OpenForms["frmSendMail"] as frmSendMail;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens the Windows Add Printer wizard. rundll32 calls shell32's SHHelpShortcuts_RunDLL
        /// entry, and the AddPrinter argument selects the wizard.
        /// </summary>
        private void addPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = "rundll32.exe";
                processStartInfo.CreateNoWindow = true;
                processStartInfo.Arguments = "shell32.dll,SHHelpShortcuts_RunDLL AddPrinter";
                processStartInfo.UseShellExecute = true;
                Process.Start(processStartInfo);
            }
            catch (Exception Ex)
            {
                // The exception text is shown as it is, and the main window keeps running.
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Only the bare file name is given. Process.Start goes through the shell by default here,
        /// so the executable is found through the registered application paths or PATH.
        /// </summary>
        private void wordToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = "WINWORD.EXE";
                    p.Start();
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run word", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// Same launch rules as Word. Only the bare file name is given, so the shell has to resolve
        /// it.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = "EXCEL.EXE";
                    p.Start();
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run excel", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// "calc" has no path or extension. The shell resolves it to the system calculator.
        /// </summary>
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    Process.Start("calc");
                }
                catch (Exception)
                {
                    DravitroMessage.Show("Can't run calculator", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }

        /// <summary>
        /// Single-copy daily attendance screen, same pattern.
        /// </summary>
        private void attendancesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDailyAttedance Form = new frmDailyAttedance();
            frmDailyAttedance OpenedForm = Application.OpenForms["frmDailyAttedance"] as frmDailyAttedance;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Report screens use the same single-copy pattern as the data-entry screens.
        /// </summary>
        private void profitAndLossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptProfitAndLoss Form = new rptProfitAndLoss();
            rptProfitAndLoss OpenedForm = Application.OpenForms["rptProfitAndLoss"] as rptProfitAndLoss;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
            {
              
            }

        /// <summary>
        /// Single-copy employee creation screen, same pattern.
        /// </summary>
        private void employeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmployeeCreation Form = new frmEmployeeCreation();
            frmEmployeeCreation OpenedForm = Application.OpenForms["frmEmployeeCreation"] as frmEmployeeCreation;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        private void pryRollToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-copy purchase order report, same pattern.
        /// </summary>
        private void purchaseOrderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rptPurchaseOrder Form = new rptPurchaseOrder();
            rptPurchaseOrder OpenedForm = Application.OpenForms["rptPurchaseOrder"] as rptPurchaseOrder;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy sales order report, same pattern.
        /// </summary>
        private void salesOrderToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptSalesOrder Form = new rptSalesOrder();
            rptSalesOrder OpenedForm = Application.OpenForms["rptSalesOrder"] as rptSalesOrder;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy material receipt report, same pattern.
        /// </summary>
        private void materialReceiptToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rptMaterialReceipt Form = new rptMaterialReceipt();
            rptMaterialReceipt OpenedForm = Application.OpenForms["rptMaterialReceipt"] as rptMaterialReceipt;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }

        }

        private void financialStatementsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-copy balance sheet report, same pattern.
        /// </summary>
        private void balanceSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptBalanceSheet Form = new rptBalanceSheet();
            rptBalanceSheet OpenedForm = Application.OpenForms["rptBalanceSheet"] as rptBalanceSheet;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy salary voucher screen, same pattern.
        /// </summary>
        private void salaryVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalaryVoucher Form = new frmSalaryVoucher();
            frmSalaryVoucher OpenedForm = Application.OpenForms["frmSalaryVoucher"] as frmSalaryVoucher;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Single-copy damage stock screen, same pattern.
        /// </summary>
        private void damageStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDamageStock Form = new frmDamageStock();
            frmDamageStock OpenedForm = Application.OpenForms["frmDamageStock"] as frmDamageStock;
            if (OpenedForm == null)
            {
                Form.WindowState = FormWindowState.Normal;
                Form.MdiParent = this;
                Form.Show();
            }
            else
            {
                OpenedForm.MdiParent = this;
                if (OpenedForm.WindowState == FormWindowState.Minimized)
                {
                    OpenedForm.WindowState = FormWindowState.Normal;
                }
                if (OpenedForm.Enabled)
                {
                    OpenedForm.Activate();
                    OpenedForm.BringToFront();
                }
            }
        }
    }
}
