/*
 * Shows one employee's pay slip for a chosen month and prints it. Loading sets the month picker to
 * the first day of the current month from PublicVariables, fills the employee list with nothing
 * selected and disables Print. Show runs FillSlip, which fetches a two-table DataSet for the
 * employee, month and branch, lists the pay heads from table 1 and then fixed total rows from
 * table 0's first row. Print stays disabled until FillSlip succeeds. PrintSlip builds a
 * DataGridViewPrinter over the grid just before printing, and the shared printDoc's PrintPage
 * handler draws through it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Pay Slip: an employee's salary of a month as paid by the salary voucher (PrintingSalarySlip:
    /// table 0 the employee and the totals, table 1 the pay heads of the salary settings), shown
    /// and printed.
    /// </summary>
    partial class frmSalarySlip : Form
    {
        /// <summary>
        /// Rebuilt in PrintSlip before each printDoc.Print call, because printDoc_PrintPage reads
        /// it and would fail if it were still unset.
        /// </summary>
        DataGridViewPrinter MyDataGridViewPrinter;
        PrintDocument printDoc = new PrintDocument();

        public frmSalarySlip()
        {
            InitializeComponent();
            // Subscribed once here because printDoc is reused across prints; subscribing again in
            // PrintSlip would add one more handler on every print.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }

        public void FillEmployee()
        {
            try
            {
                cmbEmployee.DataSource = new EmployeeSP().EmployeeViewWithCodeByBranchId(PublicVariables._branchId);
                cmbEmployee.ValueMember = "employeeId";
                cmbEmployee.DisplayMember = "employeeName";
                // With index -1 no employee is selected, so SelectedValue is null and FillSlip
                // asks the user to pick one.
                cmbEmployee.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SS01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillSlip()
        {
            try
            {
                // Clearing the slip and disabling Print first means a failed or empty lookup never
                // leaves an earlier slip printable.
                dgvSlip.Rows.Clear();
                lblDesignationName.Text = "";
                btnPrint.Enabled = false;
                if (cmbEmployee.SelectedValue == null)
                {
                    DravitroMessage.Show("Select employee", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbEmployee.Focus();
                    return;
                }
                // The month is sent as day 1 of the picked month and year, so picking day 17 or
                // day 30 of the same month gives the same query.
                DataSet dsSlip = new SalaryMasterSP().PrintingSalarySlip(cmbEmployee.SelectedValue.ToString(), new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1), PublicVariables._branchId);
                // A result with fewer than two tables or no master row counts as unpaid, and table
                // 1 is read only after this check.
                if (dsSlip.Tables.Count < 2 || dsSlip.Tables[0].Rows.Count == 0)
                {
                    DravitroMessage.Show("Salary not paid for this month", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                DataRow drMaster = dsSlip.Tables[0].Rows[0];
                lblDesignationName.Text = drMaster["designationName"].ToString();
                foreach (DataRow dr in dsSlip.Tables[1].Rows)
                {
                    // Each amount is parsed to decimal and shown with two decimals, so "1500"
                    // becomes "1500.00". An amount that is not a number jumps to the SS02 catch
                    // with Print still disabled.
                    dgvSlip.Rows.Add(dr["payheadName"].ToString(), dr["type"].ToString(), decimal.Parse(dr["amount"].ToString()).ToString("0.00"));
                }
                // The fixed rows follow the pay heads in this order. Bonus is marked Addition, and
                // deduction, loss of pay and advance are marked Deduction. Net Salary is taken
                // from the master row and is not summed here.
                dgvSlip.Rows.Add("Salary", "", decimal.Parse(drMaster["salary"].ToString()).ToString("0.00"));
                dgvSlip.Rows.Add("Bonus", "Addition", decimal.Parse(drMaster["bonus"].ToString()).ToString("0.00"));
                dgvSlip.Rows.Add("Deduction", "Deduction", decimal.Parse(drMaster["deduction"].ToString()).ToString("0.00"));
                dgvSlip.Rows.Add("Loss of pay", "Deduction", decimal.Parse(drMaster["lop"].ToString()).ToString("0.00"));
                dgvSlip.Rows.Add("Advance", "Deduction", decimal.Parse(drMaster["advance"].ToString()).ToString("0.00"));
                dgvSlip.Rows.Add("Net Salary", "", decimal.Parse(drMaster["netSalary"].ToString()).ToString("0.00"));
                btnPrint.Enabled = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SS02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void PrintSlip()
        {
            try
            {
                PrintDialog MyPrintDialog = new PrintDialog();
                MyPrintDialog.AllowCurrentPage = false;
                MyPrintDialog.AllowPrintToFile = false;
                MyPrintDialog.AllowSelection = false;
                MyPrintDialog.AllowSomePages = false;
                MyPrintDialog.PrintToFile = false;
                MyPrintDialog.ShowHelp = false;
                MyPrintDialog.ShowNetwork = false;
                // Cancelling the dialog returns without printing.
                if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                    return;
                printDoc.DocumentName = "Pay Slip";
                printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
                printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
                // Margins are in hundredths of an inch, so 40 leaves 0.4 inch on each side.
                printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
                // The title is "Pay Slip" followed by the abbreviated month and four-digit year.
                // The printer reads the grid, the employee text and the designation label as they
                // stand when Print is pressed.
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvSlip, printDoc, false, true, "Pay Slip " + dtpMonth.Value.ToString("MMM-yyyy"), cmbEmployee.Text, lblDesignationName.Text, "", new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
                printDoc.Print();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SS03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Setting HasMorePages makes PrintDocument raise PrintPage again for the next page,
            // and leaving it false ends the job.
            if (MyDataGridViewPrinter.DrawDataGridView(e.Graphics))
                e.HasMorePages = true;
        }

        private void frmSalarySlip_Load(object sender, EventArgs e)
        {
            dtpMonth.Value = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
            FillEmployee();
            btnPrint.Enabled = false;
        }

        private void frmSalarySlip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            FillSlip();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintSlip();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
