using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Date check for dates that need not fall in the financial year (birth, joining, cheque,
    /// manufacture and expiry dates). The text is read as DateValidation reads it and written back
    /// as dd-MMM-yyyy. Text that does not read as a date empties the box, or, when isCurrentDateOnWrong
    /// is true, becomes the working date.
    /// </summary>
    class OtherDateValidationFunction
    {
        public bool DateValidationFunction(TextBox txtDate, bool isCurrentDateOnWrong)
        {
            DateTime date;
            if (DateValidation.ReadDate(txtDate.Text, out date))
            {
                txtDate.Text = date.ToString("dd-MMM-yyyy");
                return true;
            }
            txtDate.Text = isCurrentDateOnWrong ? PublicVariables._currentDate.ToString("dd-MMM-yyyy") : "";
            return false;
        }
    }
}
