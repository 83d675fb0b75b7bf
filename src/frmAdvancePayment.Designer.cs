using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
namespace ValtaTra
{
    class frmAdvancePayment : Form
    {
        System.ComponentModel.IContainer components = null;
        int inKeyPrsCou = 0;//if the keypress is called twice it is reseted to '0'
        Boolean isInEditMode = false;//viriable to check whether the form is in edit mode or new mode
        Boolean isFromOtherForm = false;//check wether the form is called from other form
        string strId = "";//current payment master Id
        string strCashOrBank = "";//to store current Cash/Bank
        string strEmployeeId = "";//to store current employee
        ComboValidation objComboValidation = new ComboValidation();//to check user has entered proper data in combobox

        Panel panel1;
        Panel panel2;
        Label label9;
        Label label7;
        TextBox txtNarration;
        TextBox txtAmount;
        Label label5;
        Label label3;
        Panel panel6;
        Button btnSave;
        Panel panel5;
        Button btnDelete;
        Panel panel4;
        Button btnClear;
        Panel panel3;
        Button btnClose;
        GroupBox gpbRegister;
        DataGridView dgvRegister;
        Label label8;
        Label label1;
        DateTimePicker dtpDate;
        TextBox txtDate;
        TextBox txtChequeNo;
        MultiColumnComboBox cmbBankOrCash;
        MultiColumnComboBox cmbName;
        Label label6;
        Label label4;
        Label label2;
        DateTimePicker dtpChequeDate;
        TextBox txtChequeDate;
        MultiColumnComboBox cmbSearchName;
        Label label12;
        Label label11;
        Label label10;
        Label label14;
        DateTimePicker dtpMonth;
        Label label13;
        Button btnNewLedger;
        Button btnNewEmployee;
        decimal dcAmountToEdit = 0;
        public frmAdvancePayment()
        {
            InitializeComponent();
        }
        #region keydown

        //key down event of date

        void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbName.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //key down event of cmbName
        void cmbName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtAmount.Focus();
                    txtAmount.SelectionStart = 0;
                    txtAmount.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    //To move to the previous control when backspace is pressed
                    if (cmbName.Text.Trim() == "" || cmbName.SelectionStart == 0)
                    {
                        txtDate.Focus();
                        txtDate.SelectionStart = 0;
                        txtDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    //To open the drop down combobox when space is pressed
                    SendKeys.Send("{F4}");
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewEmployee_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //key down event of txtAmount
        void txtAmount_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dtpMonth.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    //To move to the previous control when backspace is pressed
                    if (txtAmount.Text.Trim() == "" || txtAmount.SelectionStart == 0)
                    {
                        cmbName.Focus();
                        cmbName.SelectionStart = 0;
                        cmbName.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of dtpMonth
        void dtpMonth_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbBankOrCash.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    //To move to the previous control when backspace is pressed
                    txtAmount.Focus();
                    txtAmount.SelectionStart = 0;
                    txtAmount.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of cmdBankOrCash
        void cmbBankOrCash_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtChequeNo.ReadOnly == false)
                    {
                        txtChequeNo.Focus();
                        txtChequeNo.SelectionStart = 0;
                        txtChequeNo.SelectionLength = 0;
                    }
                    else
                    {
                        txtNarration.Focus();
                        txtNarration.SelectionStart = 0;
                        txtNarration.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    //To move to the previous control when backspace is pressed
                    if (cmbBankOrCash.Text.Trim() == "" || cmbBankOrCash.SelectionStart == 0)
                    {
                        dtpMonth.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    //To open the drop down combobox when space is pressed
                    SendKeys.Send("{F4}");
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of txtChequeNo
        void txtChequeNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtChequeDate.Focus();
                    txtChequeDate.SelectionStart = 0;
                    txtChequeDate.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtChequeNo.Text.Trim() == "" || txtChequeNo.SelectionStart == 0)
                    {
                        cmbBankOrCash.Focus();
                        cmbBankOrCash.SelectionStart = 0;
                        cmbBankOrCash.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of txtChequeDate
        void txtChequeDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtChequeDate.Text.Trim() == "" || txtChequeDate.SelectionStart == 0)
                    {
                        txtChequeNo.Focus();
                        txtChequeNo.SelectionStart = 0;
                        txtChequeNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of txtNarration
        void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text.Trim() == "" || txtNarration.SelectionStart == 0)
                    {
                        if (txtChequeDate.ReadOnly == false)
                        {
                            txtChequeDate.Focus();
                            txtChequeDate.SelectionStart = 0;
                            txtChequeDate.SelectionLength = 0;
                        }
                        else
                        {
                            cmbBankOrCash.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of btnSave
        void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of btnClear
        void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of btnDelete
        void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //key down event of btnClose
        void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (btnDelete.Enabled == true)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClear.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion keydown
        /// <summary>
        /// Fill data to register
        /// </summary>
        public void FillRegister()
        {
            try
            {
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                string strEmployeeIdFromCombo = "0";
                if (cmbSearchName.SelectedValue != null && cmbSearchName.Text != "")
                {
                    strEmployeeIdFromCombo = cmbSearchName.SelectedValue.ToString();
                }
                dgvRegister.DataSource = spAdvancePayment.AdvancePaymentViewAllForSearch(strEmployeeIdFromCombo);
                dgvRegister.Columns[0].Visible = false;//advance payment master id wont be visible 
                dgvRegister.Columns[2].Visible = false;//ledger id wont be visible 
                dgvRegister.Columns[4].Visible = false;//month wont be visible
                dgvRegister.Columns[5].Visible = false;
                //disabling sorting option
                dgvRegister.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dgvRegister.Columns.Count > 0)
                {
                    dgvRegister.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// To get the employee details from database and fill in the combobox cmbName
        /// </summary>
        public void FillEmployee()
        {
            try
            {
                cmbName.DataSource = null;
                EmployeeSP spEmployee = new EmployeeSP();
                cmbName.DataSource = spEmployee.EmployeeViewWithCodeByBranchId(PublicVariables._branchId);
                cmbName.ValueMember = "employeeId";
                cmbName.DisplayMember = "employeeName";
                cmbName.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// To get the cash and bank account details from database and fill in 
        /// the combobox cmbBankOrCash
        /// </summary>
        public void FillBankOrCash()
        {
            try
            {
                cmbBankOrCash.DataSource = null;
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtCashOrBank = spAccountLedger.AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
                cmbBankOrCash.DataSource = dtCashOrBank;
                cmbBankOrCash.DisplayMember = "ledgerName";
                cmbBankOrCash.ValueMember = "ledgerId";
                cmbBankOrCash.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillSearchName()
        {
            try
            {
                EmployeeSP spEmployee = new EmployeeSP();
                DataTable dtEmployee = spEmployee.EmployeeViewWithCodeByBranchId(PublicVariables._branchId);
                cmbSearchName.DataSource = dtEmployee;
                cmbSearchName.DisplayMember = "employeeName";
                cmbSearchName.ValueMember = "employeeId";
                DataRow dr = dtEmployee.NewRow();
                dr["employeeName"] = "All";
                dr["employeeId"] = "0";
                dtEmployee.Rows.InsertAt(dr, 0);
                cmbSearchName.SelectedValue = "0"; //By Default Seleting ALL Option
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }




        /// <summary>
        /// to fill all the data of the current payment voucher in controls to edit
        /// </summary>

        public void FillControlsForEdit()
        {
            try
            {
                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                objAdvancePaymentInfo = spAdvancePayment.AdvancePaymentView(strId);
                txtDate.Text = objAdvancePaymentInfo.Date.ToString("dd-MMM-yyyy");
                cmbName.SelectedValue = objAdvancePaymentInfo.EmployeeId;
                txtAmount.Text = objAdvancePaymentInfo.Amount.ToString();
                dcAmountToEdit = objAdvancePaymentInfo.Amount;
                dtpMonth.Value = objAdvancePaymentInfo.Month;
                cmbBankOrCash.SelectedValue = objAdvancePaymentInfo.LedgerId;
                txtChequeNo.Text = objAdvancePaymentInfo.ChequeNo;

                if (objAdvancePaymentInfo.ChequeDate.ToShortDateString() != "1/1/1753")
                    txtChequeDate.Text = objAdvancePaymentInfo.ChequeDate.ToString("dd-MMM-yyyy");
                else
                    txtChequeDate.Text = "";

                txtNarration.Text = objAdvancePaymentInfo.Narration;
                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        rptAdvancePayment _rptAdvancePayment;

        public void CallThisFormFromReport(rptAdvancePayment frm, string strMasterId)
        {
            try
            {
                _rptAdvancePayment = frm;
                strId = strMasterId;
                isFromOtherForm = true;
                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                objAdvancePaymentInfo = spAdvancePayment.AdvancePaymentView(strId);
                txtDate.Text = objAdvancePaymentInfo.Date.ToString("dd-MMM-yyyy");
                cmbName.SelectedValue = objAdvancePaymentInfo.EmployeeId;
                txtAmount.Text = objAdvancePaymentInfo.Amount.ToString();
                dcAmountToEdit = objAdvancePaymentInfo.Amount;
                dtpMonth.Value = objAdvancePaymentInfo.Month;
                cmbBankOrCash.SelectedValue = objAdvancePaymentInfo.LedgerId;
                txtChequeNo.Text = objAdvancePaymentInfo.ChequeNo;

                if (objAdvancePaymentInfo.ChequeDate.ToShortDateString() != "1/1/1753")
                    txtChequeDate.Text = objAdvancePaymentInfo.ChequeDate.ToString("dd-MMM-yyyy");
                else
                    txtChequeDate.Text = "";

                txtNarration.Text = objAdvancePaymentInfo.Narration;

                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
                gpbRegister.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        rptDayBook objrpt;

        public void CallFromDaybook(rptDayBook frm, string strMasterId)
        {
            try
            {
                objrpt = frm;
                strId = strMasterId;
                isFromOtherForm = true;
                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                objAdvancePaymentInfo = spAdvancePayment.AdvancePaymentView(strId);
                txtDate.Text = objAdvancePaymentInfo.Date.ToString("dd-MMM-yyyy");
                cmbName.SelectedValue = objAdvancePaymentInfo.EmployeeId;
                txtAmount.Text = objAdvancePaymentInfo.Amount.ToString();
                dcAmountToEdit = objAdvancePaymentInfo.Amount;
                dtpMonth.Value = objAdvancePaymentInfo.Month;
                cmbBankOrCash.SelectedValue = objAdvancePaymentInfo.LedgerId;
                txtChequeNo.Text = objAdvancePaymentInfo.ChequeNo;

                if (objAdvancePaymentInfo.ChequeDate.ToShortDateString() != "1/1/1753")
                    txtChequeDate.Text = objAdvancePaymentInfo.ChequeDate.ToString("dd-MMM-yyyy");
                else
                    txtChequeDate.Text = "";

                txtNarration.Text = objAdvancePaymentInfo.Narration;

                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
                gpbRegister.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        rptProfitAndLossDetails objrptDeatiled;

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMasterId)
        {
            try
            {
                objrptDeatiled = frm;
                strId = strMasterId;
                isFromOtherForm = true;
                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                objAdvancePaymentInfo = spAdvancePayment.AdvancePaymentView(strId);
                txtDate.Text = objAdvancePaymentInfo.Date.ToString("dd-MMM-yyyy");
                cmbName.SelectedValue = objAdvancePaymentInfo.EmployeeId;
                txtAmount.Text = objAdvancePaymentInfo.Amount.ToString();
                dcAmountToEdit = objAdvancePaymentInfo.Amount;
                dtpMonth.Value = objAdvancePaymentInfo.Month;
                cmbBankOrCash.SelectedValue = objAdvancePaymentInfo.LedgerId;
                txtChequeNo.Text = objAdvancePaymentInfo.ChequeNo;

                if (objAdvancePaymentInfo.ChequeDate.ToShortDateString() != "1/1/1753")
                    txtChequeDate.Text = objAdvancePaymentInfo.ChequeDate.ToString("dd-MMM-yyyy");
                else
                    txtChequeDate.Text = "";

                txtNarration.Text = objAdvancePaymentInfo.Narration;

                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
                gpbRegister.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        rptCashFlow rptCashFlow;
        public void CallFromCashFlow(rptCashFlow frm, string strMasterId)
        {
            try
            {
                rptCashFlow = frm;
                strId = strMasterId;
                isFromOtherForm = true;
                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                objAdvancePaymentInfo = spAdvancePayment.AdvancePaymentView(strId);
                txtDate.Text = objAdvancePaymentInfo.Date.ToString("dd-MMM-yyyy");
                cmbName.SelectedValue = objAdvancePaymentInfo.EmployeeId;
                txtAmount.Text = objAdvancePaymentInfo.Amount.ToString();
                dcAmountToEdit = objAdvancePaymentInfo.Amount;
                dtpMonth.Value = objAdvancePaymentInfo.Month;
                cmbBankOrCash.SelectedValue = objAdvancePaymentInfo.LedgerId;
                txtChequeNo.Text = objAdvancePaymentInfo.ChequeNo;

                if (objAdvancePaymentInfo.ChequeDate.ToShortDateString() != "1/1/1753")
                    txtChequeDate.Text = objAdvancePaymentInfo.ChequeDate.ToString("dd-MMM-yyyy");
                else
                    txtChequeDate.Text = "";

                txtNarration.Text = objAdvancePaymentInfo.Narration;

                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
                gpbRegister.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Function to clear all the controls to for a new trasaction
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                dtpDate.Value = PublicVariables._currentDate;
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");

                dtpChequeDate.MinDate = PublicVariables._fromDate;
                dtpChequeDate.MaxDate = PublicVariables._toDate;
                dtpChequeDate.Value = PublicVariables._currentDate;
                txtChequeDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");

                DateTime dt = new DateTime(PublicVariables._fromDate.Year, PublicVariables._fromDate.Month, 1);
                dtpMonth.MinDate = dt;
                dtpMonth.MaxDate = PublicVariables._toDate;
                DateTime dt1 = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                dtpMonth.Value = dt1;

                txtAmount.Clear();
                txtNarration.Clear();
                txtChequeNo.Clear();
                txtChequeDate.Clear();

                FillEmployee();
                FillBankOrCash();
                FillSearchName();
                FillRegister();
                if (isFromOtherForm == true)
                {
                    if (objrpt != null)
                    {
                        objrpt.Close();
                        objrpt = null;
                    }
                    if (objrptDeatiled != null)
                    {
                        objrptDeatiled.Close();
                        objrptDeatiled = null;
                    }
                    if (rptCashFlow != null)
                    {
                        rptCashFlow.Close();
                        rptCashFlow = null;
                    }
                    if (_rptAdvancePayment != null)
                    {
                        _rptAdvancePayment.Close();
                        _rptAdvancePayment = null;
                    }
                }

                isInEditMode = false;
                dcAmountToEdit = 0;
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                btnDelete.Enabled = false;
                txtDate.Focus();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //function to Save the payment voucher

        public void SaveFunction()
        {
            try
            {
                Boolean blnSave = true;
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP spFinancialYear = new FinancialYearSP();
                        spFinancialYear.FinancialYearchangeStatus(false);
                        blnSave = true;
                    }
                    else
                    {
                        blnSave = false;
                    }
                }
                if (blnSave == true)
                {
                    if (txtDate.Text.Trim() != "")
                    {
                        if (cmbName.SelectedValue != null && cmbName.SelectedValue.ToString().Trim() != "")
                        {
                            if (txtAmount.Text.Trim() != "" && decimal.Parse(txtAmount.Text.ToString()) > 0)
                            {
                                if (dtpMonth.Text.Trim() != "")
                                {
                                    if (cmbBankOrCash.SelectedValue != null && cmbBankOrCash.SelectedValue.ToString().Trim() != "")
                                    {
                                        if (spAdvancePayment.SalaryPaidToEmployeeOrNot(cmbName.SelectedValue.ToString().Trim(), DateTime.Parse(dtpMonth.Text.Trim())) == false)
                                        {
                                            if (AdvanceExceed(DateTime.Parse(txtDate.Text.Trim()), cmbName.SelectedValue.ToString().Trim(), DateTime.Parse(dtpMonth.Text.Trim()), decimal.Parse(txtAmount.Text.ToString())) == false)
                                            {
                                                if (DravitroMessage.Show("Advance of this month exceeds than percentage set for the employee. Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                                    blnSave = true;
                                                else
                                                    blnSave = false;
                                            }
                                            if (blnSave == true)
                                            {
                                                if (SettingsInfo._messageBox == true)//To check from the settings wheather message box 
                                                //shhould be displayed before saving or updating
                                                {
                                                    if (isInEditMode == false)
                                                    {
                                                        if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                                        {
                                                            // to save the advance payment
                                                            SavePaymentVoucher();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                                        {
                                                            // to save the advance payment
                                                            SavePaymentVoucher();
                                                        }
                                                    }
                                                }
                                                else  //if message box setting showing message box is disabled
                                                {
                                                    // to save the advance payment
                                                    SavePaymentVoucher();
                                                }
                                            }
                                            else
                                            {
                                                txtAmount.Focus();
                                            }
                                        }
                                        else
                                        {
                                            DravitroMessage.Show("Can't pay advance for this month, Salary a lready paid", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                            dtpMonth.Focus();
                                        }
                                    }
                                    else
                                    {
                                        DravitroMessage.Show("Select bank or cash A/c", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        cmbBankOrCash.Focus();
                                    }
                                }
                                else
                                {
                                    DravitroMessage.Show("Select month", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    dtpMonth.Focus();
                                }
                            }
                            else
                            {
                                DravitroMessage.Show("Enter amount", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                txtAmount.Focus();
                            }
                        }
                        else
                        {
                            DravitroMessage.Show("Select employee name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            cmbName.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Enter date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtDate.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// function to save the voucher
        /// </summary>
        public void SavePaymentVoucher()
        {
            try
            {
                DateValidation objDateValidation = new DateValidation();
                //To check whether the values entered as date are valid date
                objDateValidation.DateValidationFunction(txtDate);
                objDateValidation.DateValidationFunction(txtChequeDate);
                txtDate.Text = txtDate.Text.Trim();
                cmbName.Text = cmbName.Text.Trim();

                txtAmount.Text = txtAmount.Text.Trim();

                dtpMonth.Text = dtpMonth.Text.Trim();
                cmbBankOrCash.Text = cmbBankOrCash.Text.Trim();
                txtChequeNo.Text = txtChequeNo.Text.Trim();
                txtChequeDate.Text = txtChequeDate.Text.Trim();
                txtNarration.Text = txtNarration.Text.Trim();

                AdvancePaymentInfo objAdvancePaymentInfo = new AdvancePaymentInfo();
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();


                objAdvancePaymentInfo.VoucherNo = "";
                objAdvancePaymentInfo.SuffixPrefixId = "";

                objAdvancePaymentInfo.AdvanceNo = "";
                objAdvancePaymentInfo.Date = DateTime.Parse(txtDate.Text);
                objAdvancePaymentInfo.EmployeeId = cmbName.SelectedValue.ToString();
                objAdvancePaymentInfo.LedgerId = cmbBankOrCash.SelectedValue.ToString();
                objAdvancePaymentInfo.Amount = decimal.Parse(txtAmount.Text);
                objAdvancePaymentInfo.Month = DateTime.Parse(dtpMonth.Text.ToString());
                objAdvancePaymentInfo.Narration = txtNarration.Text;
                if (txtChequeNo.Text != "")
                    objAdvancePaymentInfo.ChequeNo = txtChequeNo.Text;
                else
                    objAdvancePaymentInfo.ChequeNo = "";

                if (txtChequeDate.Text != "")
                    objAdvancePaymentInfo.ChequeDate = DateTime.Parse(txtChequeDate.Text);
                else
                    objAdvancePaymentInfo.ChequeDate = DateTime.Parse("1/1/1753");

                objAdvancePaymentInfo.BranchId = PublicVariables._branchId;
                objAdvancePaymentInfo.Extra1 = "";
                objAdvancePaymentInfo.Extra2 = "";

                if (isInEditMode == false)
                {
                    string strPaymentId = spAdvancePayment.AdvancePaymentAdd(objAdvancePaymentInfo);
                    LedgerPosting(strPaymentId);
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    objAdvancePaymentInfo.AdvanceMasterId = strId;
                    spAdvancePayment.AdvancePaymentEdit(objAdvancePaymentInfo);
                    LedgerPosting(strId);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                if (isFromOtherForm)       //form is called from another form
                {
                    Close();
                }
                else                       //form is called by itself
                {
                    ClearFunction();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The function to post the current advance payment to the ledger
        /// </summary>
        /// <param name="strPaymentId"></param>
        public void LedgerPosting(string strPaymentId)
        {
            try
            {
                LedgerPostingInfo objLedgerPostingInfo = new LedgerPostingInfo();
                LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                AccountLedgerSP spLedger = new AccountLedgerSP();
                AccountLedgerInfo objAdvanceLedger = spLedger.AccountLedgerViewByName("Advance Payment");

                // to delete the voucher if existed
                spLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPaymentId, "Advance Payment");
                //primary bank or cash account
                objLedgerPostingInfo.Date = DateTime.Parse(txtDate.Text);
                objLedgerPostingInfo.VoucherType = "Advance Payment";
                objLedgerPostingInfo.VoucherNo = strPaymentId;
                objLedgerPostingInfo.LedgerId = cmbBankOrCash.SelectedValue.ToString();
                objLedgerPostingInfo.Debit = 0;
                objLedgerPostingInfo.Credit = decimal.Parse(txtAmount.Text);
                objLedgerPostingInfo.Optional = false;
                objLedgerPostingInfo.BranchId = PublicVariables._branchId;
                objLedgerPostingInfo.Extra1 = "";
                objLedgerPostingInfo.Extra2 = "";
                spLedgerPosting.LedgerPostingAdd(objLedgerPostingInfo);
                objLedgerPostingInfo.Date = DateTime.Parse(txtDate.Text);
                objLedgerPostingInfo.VoucherType = "Advance Payment";
                objLedgerPostingInfo.VoucherNo = strPaymentId;
                objLedgerPostingInfo.LedgerId = objAdvanceLedger.LedgerId;
                objLedgerPostingInfo.Debit = decimal.Parse(txtAmount.Text);
                objLedgerPostingInfo.Credit = 0;
                objLedgerPostingInfo.Optional = false;
                objLedgerPostingInfo.BranchId = PublicVariables._branchId;
                objLedgerPostingInfo.Extra1 = "";
                objLedgerPostingInfo.Extra2 = "";
                spLedgerPosting.LedgerPostingAdd(objLedgerPostingInfo);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //function to delete the current payment voucher

        public void DeleteFunction()
        {
            try
            {
                if (isInEditMode == true)
                {
                    if (dtpMonth.Text.Trim() != "" && cmbName.SelectedValue.ToString() != "")
                    {
                        if (strId != "")
                        {
                            if (SettingsInfo._messageBox == true)//To check from the settings wheather message box 
                            //shhould be displayed before saving or updating
                            {
                                if (DravitroMessage.Show("Do you want to Delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    DeleteAdvance();
                                }
                            }
                            else        //if message box setting showing message box is disabled
                            {
                                DeleteAdvance();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteAdvance()
        {
            try
            {
                AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
                Boolean blnRefExist = spAdvancePayment.AdvancePaymentReferenceCheck(strId, DateTime.Parse(dtpMonth.Text));
               
                if (blnRefExist == false)
                {
                    spAdvancePayment.AdvancePaymentDelete(strId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                }
                else
                {
                    DravitroMessage.Show("Can't delete, reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        /// <summary>
        /// to do the functions that are needed when the form is comming from account ledger form
        /// </summary>
        /// <param name="strLederId"></param>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                FillBankOrCash();

                if (strLederId != "")
                {
                    cmbBankOrCash.SelectedValue = strLederId;
                }
                else if (strCashOrBank != "")
                {
                    cmbBankOrCash.SelectedValue = strCashOrBank;
                }
                else
                {
                    cmbBankOrCash.SelectedIndex = -1;
                }
                if (cmbBankOrCash.SelectedValue == null && strCashOrBank != "")
                {
                    cmbBankOrCash.SelectedValue = strCashOrBank;
                }
                cmbBankOrCash.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// to do the functions that are needed when the form is comming from employee form
        /// </summary>
        /// <param name="strId"></param>
        public void DoWhenReturningFromEmployeeCreationForm(string strId)
        {
            try
            {
                Enabled = true;
                FillEmployee();
                FillSearchName();
                if (strId != "")
                {
                    cmbName.SelectedValue = strId;
                }
                else if (strEmployeeId != "")
                {
                    cmbName.SelectedValue = strEmployeeId;
                }
                
                cmbName.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void DowhenReturningFromSalesmanForm(string strId)
        {
            try
            {
                Enabled = true;
                FillEmployee();
                FillSearchName();
                if (strId != "")
                {
                    cmbName.SelectedValue = strId;
                }
                else if (strEmployeeId != "")
                {
                    cmbName.SelectedValue = strEmployeeId;
                }

                cmbName.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region Cheque and CashDisc Functions
        //Check the group of the selected cash/bank account to make cheque fields editable or not

        public void CheckWhetherBankOrCash()
        {
            try
            {
                if (cmbBankOrCash.SelectedValue != null && cmbBankOrCash.SelectedValue.ToString() != "")
                {
                    string strLedger = cmbBankOrCash.SelectedValue.ToString();
                    Boolean blnEnable = true;
                    AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                    AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();
                    objAccountLedgerInfo = spAccountLedger.AccountLedgerView(strLedger);
                    if (objAccountLedgerInfo.GroupId == "8")
                    {
                        blnEnable = false;
                    }
                    else if (objAccountLedgerInfo.GroupId == "5")
                    {
                        blnEnable = true;
                    }
                    else
                    {
                        AccountGroupSP spAccountGroup = new AccountGroupSP();
                        DataTable dtbl = new DataTable();
                        dtbl = spAccountGroup.AccountLedgerGetGroupUnder(strLedger);
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            if (dr.ItemArray[0].ToString() == "8")
                            {
                                blnEnable = false;
                                break;
                            }
                            else if (dr.ItemArray[0].ToString() == "5")
                            {
                                blnEnable = true;
                                break;
                            }
                        }
                    }
                    if (blnEnable == true)
                    {
                        txtChequeNo.ReadOnly = false;
                        txtChequeDate.ReadOnly = false;
                        dtpChequeDate.Enabled = true;
                    }
                    else
                    {
                        txtChequeNo.ReadOnly = true;
                        txtChequeDate.ReadOnly = true;
                        dtpChequeDate.Enabled = false;
                        txtChequeNo.Clear();
                        txtChequeDate.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion Cheque and CashDisc Functions
        #region Events
        void frmAdvancePayment_Load(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        void frmAdvancePayment_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox == true)//To check from the settings wheather message box 
                    //shhould be displayed before saving or updating
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            Close();
                        }

                    }
                    else        //if message box setting showing message box is disabled
                    {
                        Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled) btnDelete_Click(sender, e);//To check whether delete  is enabled
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To do some tasks when click or move to another row
        /// </summary>
        void dgvRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvRegister.CurrentRow != null)
                {
                    if (dgvRegister.Rows.Count > 0 && e.ColumnIndex > -1)
                    {
                        if (dgvRegister.CurrentRow.Cells[0].Value != null)
                        {
                            if (dgvRegister.CurrentRow.Cells[0].Value.ToString() != "")
                            {
                                strId = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                                FillControlsForEdit();
                                dgvRegister.CurrentRow.Selected = true;
                            }
                        }
                    }
                }
                else
                {
                    ClearFunction();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To handle CellClick event manually    [when pressed key up, down, return or tab]
        /// </summary>
        void dgvRegister_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (dgvRegister.CurrentRow != null)
                    {
                        DataGridViewCellEventArgs dgvCellEvents = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                        dgvRegister_CellClick(sender, dgvCellEvents);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// To handle the CellClick Event manually [when clicked other than cell]
        /// </summary>
        void dgvRegister_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridViewCellEventArgs dgvCellEvents = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                dgvRegister_CellClick(sender, dgvCellEvents);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To deselect  all rows when page load and row is automatically selceted.
        /// </summary>
        void dgvRegister_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                ((DataGridView)sender).ClearSelection();
                ((DataGridView)sender).CurrentCell = null;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Save button's click event

        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFunction(); //to save the payment VOucher
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Clear button's click event

        void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction(); //to clear all the fields to enter a new bill
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Delete button's click event

        void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteFunction();//to delete the voucher
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Close button's click event

        void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (SettingsInfo._messageBox == true)//To check from the settings wheather message box 
                //shhould be displayed before saving or updating
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        Close();
                    }

                }
                else        //if message box setting showing message box is disabled
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //New ledger creation button's click event

        void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege objCheckUserPrivilege = new CheckUserPrivilege();
                if (objCheckUserPrivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbBankOrCash.SelectedValue != null)
                    {
                        strCashOrBank = cmbBankOrCash.SelectedValue.ToString();
                    }
                    else
                    {
                        strCashOrBank = "";
                    }

                    frmAccountLedger frmAccountLedger = new frmAccountLedger();
                    frmAccountLedger.MdiParent = MdiParent;
                    frmAccountLedger.CallThisFormFromAdvancePaymentVoucher(this);
                    Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("AP38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        //New employee creation button's click event

        void btnNewEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege objCheckUserPrivilege = new CheckUserPrivilege();
                if (SettingsInfo._payRoll)
                {
                    if (objCheckUserPrivilege.CheckPrivilage("Employee", ""))
                    {
                        if (cmbName.SelectedValue != null)
                        {
                            strEmployeeId = cmbName.SelectedValue.ToString();
                        }
                        else
                        {
                            strEmployeeId = "";
                        }

                        frmEmployeeCreation frmEmployeeCreation = new frmEmployeeCreation();
                        frmEmployeeCreation.MdiParent = MdiParent;
                        frmEmployeeCreation.CallThisFormFromAdvancePaymentVoucher(this);
                        Enabled = false;
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    if (objCheckUserPrivilege.CheckPrivilage("Salesman", ""))
                    {
                        if (cmbName.SelectedValue != null)
                        {
                            strEmployeeId = cmbName.SelectedValue.ToString();
                        }
                        else
                        {
                            strEmployeeId = "";
                        }
                        frmSalesMan frmSalesMan = new frmSalesMan();
                        frmSalesMan.MdiParent = MdiParent;
                        frmSalesMan.DoWhenComingFromAdvancePayment(this);
                        Enabled = false;
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("AP39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //change event of cmbSearchName

        void cmbSearchName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //SelectedIndexChanged event of cmbBankOrCash

        void cmbBankOrCash_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CheckWhetherBankOrCash();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event of txtDate

        void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation objDateValidation = new DateValidation();
                objDateValidation.DateValidationFunction(txtDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event of txtChequeDate

        void txtChequeDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation objDateValidation = new DateValidation();
                objDateValidation.DateValidationFunction(txtChequeDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP43:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event of cmbName
        void cmbName_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbName); // to check user has entered proper data
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event of cmbBankOrCash
        void cmbBankOrCash_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbBankOrCash); // to check user has entered proper data
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event of txtAmount
        void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    decimal.Parse(txtAmount.Text);
                }
                catch (Exception)
                {
                    txtAmount.Text = "0.00";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        //CloseUp Event of the Date picker for date

        void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        //CloseUp Event of the Date picker for cheque date

        void dtpChequeDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtChequeDate.Text = dtpChequeDate.Value.ToString("dd-MMM-yyyy");
                txtChequeDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Text Changed event of cmbName

        void cmbName_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbTest = ((ComboBox)sender);
            try
            {
                if (cmbTest.Text.Trim() == "")
                {
                    cmbTest.Text = cmbTest.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Text Changed event of cmbBankOrCash

        void cmbBankOrCash_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbTest = ((ComboBox)sender);
            try
            {
                if (cmbTest.Text.Trim() == "")
                {
                    cmbTest.Text = cmbTest.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Enter event of txtNarration

        void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                inKeyPrsCou = 0;
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //KeyPress event of txtNarration

        void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        btnSave.Focus();
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion Events

        //Enter Event of txtAmount

        void txtAmount_Enter(object sender, EventArgs e)
        {
            try
            {
                if (decimal.Parse(txtAmount.Text) == 0)
                {
                    txtAmount.Text = "";
                }
            }
            catch (Exception)
            {
                txtAmount.Text = "";
            }
        }

        //KeyPress Event of txtAmount

        void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // to allow numbers and other keys like del and back space
                if (char.IsNumber(e.KeyChar) == false)
                {
                    // to allow numbers and other keys like del and back space
                    if (e.KeyChar == 8 || e.KeyChar == '.')
                    {
                        if (e.KeyChar == '.')
                        {
                            // to check textbox has already contain '.' or not
                            foreach (char c in txtAmount.Text)
                            {
                                if (c == '.')
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AP53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        void frmAdvancePayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (isFromOtherForm == true)
                {
                    if(_rptAdvancePayment!=null)
                    {
                        _rptAdvancePayment.Enabled = true;
                        _rptAdvancePayment.Activate();
                        _rptAdvancePayment.FillGrid();
                        _rptAdvancePayment.BringToFront();
                    }
                    else if (objrpt != null)
                    {
                        objrpt.Enabled = true;
                        objrpt.Activate();
                        objrpt.FillGrid();
                        objrpt.BringToFront();
                    }
                    else if (objrptDeatiled != null)
                    {
                        objrptDeatiled.Enabled = true;
                        objrptDeatiled.Activate();
                        objrptDeatiled.FillGrid();
                        objrptDeatiled.BringToFront();
                    }
                    else if (rptCashFlow != null)
                    {
                        rptCashFlow.Enabled = true;
                        rptCashFlow.Activate();
                        rptCashFlow.FillGrid();
                        rptCashFlow.BringToFront();
                    }
                }
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PV36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public Boolean AdvanceExceed(DateTime dtDat, string strEmpId, DateTime dtMonth, decimal dcAmount)
        {
            Boolean blnAdvanceExceeds = false;
            decimal dcSalary = 0;
            decimal dcAdvance = 0;
            AdvancePaymentSP spAdvancePayment = new AdvancePaymentSP();
            dcSalary = spAdvancePayment.SalaryForEmpolyeeId(dtMonth, strEmpId);
            if (isInEditMode == false)
                dcAdvance = spAdvancePayment.AdvancePaidThisMonthForEmployee(dtMonth, strEmpId);
            else if (isInEditMode)
                dcAdvance = spAdvancePayment.AdvancePaidThisMonthForEmployee(dtMonth, strEmpId) - dcAmountToEdit;

            if ((dcAdvance + dcAmount) <= dcSalary)
            {
                blnAdvanceExceeds = true;
            }
            return blnAdvanceExceeds;
        }

        private void dtpMonth_Enter(object sender, EventArgs e)
        {
            dtpMonth.Format = DateTimePickerFormat.Long;
        }

        private void dtpMonth_Leave(object sender, EventArgs e)
        {
            dtpMonth.Format = DateTimePickerFormat.Custom;
            dtpMonth.CustomFormat = "MMM-yyyy";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancePayment));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.btnNewEmployee = new Button();
            this.btnNewLedger = new Button();
            this.label14 = new Label();
            this.dtpMonth = new DateTimePicker();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.dtpChequeDate = new DateTimePicker();
            this.txtChequeDate = new TextBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.txtChequeNo = new TextBox();
            this.cmbBankOrCash = new MultiColumnComboBox();
            this.cmbName = new MultiColumnComboBox();
            this.dtpDate = new DateTimePicker();
            this.txtDate = new TextBox();
            this.label9 = new Label();
            this.label7 = new Label();
            this.txtNarration = new TextBox();
            this.txtAmount = new TextBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.panel6 = new Panel();
            this.btnSave = new Button();
            this.panel5 = new Panel();
            this.btnDelete = new Button();
            this.panel4 = new Panel();
            this.btnClear = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.gpbRegister = new GroupBox();
            this.cmbSearchName = new MultiColumnComboBox();
            this.dgvRegister = new DataGridView();
            this.label8 = new Label();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.gpbRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(603, 31);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.btnNewEmployee);
            this.panel2.Controls.Add(this.btnNewLedger);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.dtpMonth);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.dtpChequeDate);
            this.panel2.Controls.Add(this.txtChequeDate);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtChequeNo);
            this.panel2.Controls.Add(this.cmbBankOrCash);
            this.panel2.Controls.Add(this.cmbName);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.txtAmount);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.gpbRegister);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(603, 347);
            this.panel2.TabIndex = 9;
            // 
            // btnNewEmployee
            // 
            this.btnNewEmployee.BackColor = Color.FromArgb(198, 202, 188);
            this.btnNewEmployee.FlatAppearance.BorderSize = 0;
            this.btnNewEmployee.FlatStyle = FlatStyle.Flat;
            this.btnNewEmployee.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewEmployee.ForeColor = Color.Black;
            this.btnNewEmployee.Location = new Point(293, 41);
            this.btnNewEmployee.Name = "btnNewEmployee";
            this.btnNewEmployee.Size = new Size(26, 23);
            this.btnNewEmployee.TabIndex = 121;
            this.btnNewEmployee.TabStop = false;
            this.btnNewEmployee.Text = "+";
            this.btnNewEmployee.UseVisualStyleBackColor = false;
            this.btnNewEmployee.Click += new EventHandler(this.btnNewEmployee_Click);
            // 
            // btnNewLedger
            // 
            this.btnNewLedger.BackColor = Color.FromArgb(198, 202, 188);
            this.btnNewLedger.FlatAppearance.BorderSize = 0;
            this.btnNewLedger.FlatStyle = FlatStyle.Flat;
            this.btnNewLedger.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLedger.ForeColor = Color.Black;
            this.btnNewLedger.Location = new Point(293, 120);
            this.btnNewLedger.Name = "btnNewLedger";
            this.btnNewLedger.Size = new Size(26, 23);
            this.btnNewLedger.TabIndex = 120;
            this.btnNewLedger.TabStop = false;
            this.btnNewLedger.Text = "+";
            this.btnNewLedger.UseVisualStyleBackColor = false;
            this.btnNewLedger.Click += new EventHandler(this.btnNewLedger_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.Red;
            this.label14.Location = new Point(278, 128);
            this.label14.Name = "label14";
            this.label14.Size = new Size(12, 13);
            this.label14.TabIndex = 119;
            this.label14.Text = "*";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMM-yyyy";
            this.dtpMonth.Format = DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new Point(111, 94);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.RightToLeft = RightToLeft.No;
            this.dtpMonth.Size = new Size(77, 20);
            this.dtpMonth.TabIndex = 118;
            this.dtpMonth.Enter += new EventHandler(this.dtpMonth_Enter);
            this.dtpMonth.Leave += new EventHandler(this.dtpMonth_Leave);
            this.dtpMonth.KeyDown += new KeyEventHandler(this.dtpMonth_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(12, 100);
            this.label13.Name = "label13";
            this.label13.Size = new Size(75, 13);
            this.label13.TabIndex = 117;
            this.label13.Text = "Salary Month :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Red;
            this.label12.Location = new Point(278, 100);
            this.label12.Name = "label12";
            this.label12.Size = new Size(12, 13);
            this.label12.TabIndex = 116;
            this.label12.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.Red;
            this.label11.Location = new Point(278, 20);
            this.label11.Name = "label11";
            this.label11.Size = new Size(12, 13);
            this.label11.TabIndex = 115;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(278, 49);
            this.label10.Name = "label10";
            this.label10.Size = new Size(12, 13);
            this.label10.TabIndex = 114;
            this.label10.Text = "*";
            // 
            // dtpChequeDate
            // 
            this.dtpChequeDate.Location = new Point(256, 173);
            this.dtpChequeDate.Name = "dtpChequeDate";
            this.dtpChequeDate.Size = new Size(22, 20);
            this.dtpChequeDate.TabIndex = 13;
            this.dtpChequeDate.CloseUp += new EventHandler(this.dtpChequeDate_CloseUp);
            // 
            // txtChequeDate
            // 
            this.txtChequeDate.Location = new Point(111, 173);
            this.txtChequeDate.Name = "txtChequeDate";
            this.txtChequeDate.Size = new Size(167, 20);
            this.txtChequeDate.TabIndex = 5;
            this.txtChequeDate.Leave += new EventHandler(this.txtChequeDate_Leave);
            this.txtChequeDate.KeyDown += new KeyEventHandler(this.txtChequeDate_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 180);
            this.label6.Name = "label6";
            this.label6.Size = new Size(76, 13);
            this.label6.TabIndex = 113;
            this.label6.Text = "Cheque Date :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 154);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Cheque No :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 128);
            this.label2.Name = "label2";
            this.label2.Size = new Size(94, 13);
            this.label2.TabIndex = 111;
            this.label2.Text = "Cash / Bank A/c :";
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new Point(111, 147);
            this.txtChequeNo.MaxLength = 15;
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new Size(167, 20);
            this.txtChequeNo.TabIndex = 4;
            this.txtChequeNo.KeyDown += new KeyEventHandler(this.txtChequeNo_KeyDown);
            // 
            // cmbBankOrCash
            // 
            this.cmbBankOrCash.BackColorEven = Color.White;
            this.cmbBankOrCash.BackColorOdd = Color.White;
            this.cmbBankOrCash.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbBankOrCash.FormattingEnabled = true;
            this.cmbBankOrCash.Location = new Point(111, 120);
            this.cmbBankOrCash.Name = "cmbBankOrCash";
            this.cmbBankOrCash.Size = new Size(167, 21);
            this.cmbBankOrCash.TabIndex = 3;
            this.cmbBankOrCash.Leave += new EventHandler(this.cmbBankOrCash_Leave);
            this.cmbBankOrCash.SelectedIndexChanged += new EventHandler(this.cmbBankOrCash_SelectedIndexChanged);
            this.cmbBankOrCash.TextChanged += new EventHandler(this.cmbBankOrCash_TextChanged);
            this.cmbBankOrCash.KeyDown += new KeyEventHandler(this.cmbBankOrCash_KeyDown);
            // 
            // cmbName
            // 
            this.cmbName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbName.BackColorEven = Color.White;
            this.cmbName.BackColorOdd = Color.White;
            this.cmbName.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Location = new Point(111, 41);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(167, 21);
            this.cmbName.TabIndex = 1;
            this.cmbName.Leave += new EventHandler(this.cmbName_Leave);
            this.cmbName.TextChanged += new EventHandler(this.cmbName_TextChanged);
            this.cmbName.KeyDown += new KeyEventHandler(this.cmbName_KeyDown);
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new Point(256, 16);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(22, 20);
            this.dtpDate.TabIndex = 14;
            this.dtpDate.CloseUp += new EventHandler(this.dtpDate_CloseUp);
            // 
            // txtDate
            // 
            this.txtDate.Location = new Point(111, 16);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new Size(167, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Leave += new EventHandler(this.txtDate_Leave);
            this.txtDate.KeyDown += new KeyEventHandler(this.txtDate_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 75);
            this.label9.Name = "label9";
            this.label9.Size = new Size(49, 13);
            this.label9.TabIndex = 94;
            this.label9.Text = "Amount :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 201);
            this.label7.Name = "label7";
            this.label7.Size = new Size(56, 13);
            this.label7.TabIndex = 92;
            this.label7.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new Point(111, 201);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = ScrollBars.Vertical;
            this.txtNarration.Size = new Size(167, 79);
            this.txtNarration.TabIndex = 6;
            this.txtNarration.Enter += new EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(111, 68);
            this.txtAmount.MaxLength = 10;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(167, 20);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.Enter += new EventHandler(this.txtAmount_Enter);
            this.txtAmount.Leave += new EventHandler(this.txtAmount_Leave);
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAmount.KeyDown += new KeyEventHandler(this.txtAmount_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(278, 77);
            this.label5.Name = "label5";
            this.label5.Size = new Size(12, 13);
            this.label5.TabIndex = 88;
            this.label5.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 13);
            this.label3.TabIndex = 87;
            this.label3.Text = "Employee Name :";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(223, 319);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 60;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(223, 295);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(316, 319);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 58;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(409, 295);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(409, 319);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 56;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(316, 295);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(502, 319);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 54;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(502, 295);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            // 
            // gpbRegister
            // 
            this.gpbRegister.Controls.Add(this.cmbSearchName);
            this.gpbRegister.Controls.Add(this.dgvRegister);
            this.gpbRegister.Controls.Add(this.label8);
            this.gpbRegister.Location = new Point(324, 11);
            this.gpbRegister.Name = "gpbRegister";
            this.gpbRegister.Padding = new Padding(10);
            this.gpbRegister.Size = new Size(269, 269);
            this.gpbRegister.TabIndex = 52;
            this.gpbRegister.TabStop = false;
            // 
            // cmbSearchName
            // 
            this.cmbSearchName.BackColorEven = Color.White;
            this.cmbSearchName.BackColorOdd = Color.White;
            this.cmbSearchName.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbSearchName.FormattingEnabled = true;
            this.cmbSearchName.Location = new Point(60, 20);
            this.cmbSearchName.Name = "cmbSearchName";
            this.cmbSearchName.Size = new Size(196, 21);
            this.cmbSearchName.TabIndex = 11;
            this.cmbSearchName.SelectedIndexChanged += new EventHandler(this.cmbSearchName_SelectedIndexChanged);
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeColumns = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegister.BackgroundColor = Color.FromArgb(198, 202, 188);
            this.dgvRegister.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegister.Location = new Point(13, 53);
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(116, 128, 89);
            this.dgvRegister.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegister.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.Size = new Size(243, 203);
            this.dgvRegister.TabIndex = 12;
            this.dgvRegister.CellClick += new DataGridViewCellEventHandler(this.dgvRegister_CellClick);
            this.dgvRegister.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvRegister_ColumnHeaderMouseClick);
            this.dgvRegister.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvRegister_DataBindingComplete);
            this.dgvRegister.KeyUp += new KeyEventHandler(this.dgvRegister_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(13, 28);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 13);
            this.label8.TabIndex = 88;
            this.label8.Text = "Name :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date :";
            // 
            // frmAdvancePayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(603, 378);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvancePayment";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Advance Payment";
            this.FormClosing += new FormClosingEventHandler(this.frmAdvancePayment_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmAdvancePayment_KeyDown);
            this.Load += new EventHandler(this.frmAdvancePayment_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gpbRegister.ResumeLayout(false);
            this.gpbRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
