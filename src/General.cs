using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Functions the voucher screens share: the next voucher number of a voucher type, and the
    /// current balance of the ledger chosen in a combo. Like the data classes, a failure is shown in a
    /// message box and the box or label is left as it was.
    /// </summary>
    class General : DBConnection
    {
        /// <summary>
        /// Shows the number the next voucher of this type will get in the current branch and
        /// financial year (procedure GenerateVoucherNumber, which applies the type's prefix, suffix
        /// and start index). The number is provisional: the voucher's add procedure gives the number
        /// stored.
        /// </summary>
        public void GenerateVoucherNumber(TextBox txtVoucherNo, string strVoucherType)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("GenerateVoucherNumber", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                param.Value = strVoucherType;
                param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                txtVoucherNo.Text = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("G1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Shows the balance of the ledger selected in the combo. The combos are filled from the
        /// ledger lists "with balance" of the branch, whose column "balance" holds the balance as
        /// text ("120.00Dr"); that text is shown, in red for a credit balance. With no ledger
        /// selected, or a list without balances, the label shows 0.00.
        /// </summary>
        public void AssignCurrentBalance(ComboBox cmbLedger, Label lblBalance, string strBranchId)
        {
            try
            {
                string strBalance = "0.00";
                DataRowView drv = cmbLedger.SelectedItem as DataRowView;
                if (cmbLedger.SelectedValue != null && drv != null && drv.Row.Table.Columns.Contains("balance"))
                {
                    strBalance = drv["balance"].ToString();
                }
                lblBalance.Text = strBalance;
                lblBalance.ForeColor = strBalance.EndsWith("Cr") ? Color.Red : Color.Black;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("G2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
