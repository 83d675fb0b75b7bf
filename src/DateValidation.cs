using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Checks a date typed into a text box. The text may be written with '-', '/', '.' or spaces
    /// between day, month and year ("5-3-2011", "05/03/11", "5 Mar 2011", "05-Mar-2011"), or as
    /// digits only ("050311", "05032011"); the month may be a number or a name; a missing year is the
    /// year of the working date; a date with a time of day is read in the current culture. A date
    /// that reads and lies inside the current financial year is written back as dd-MMM-yyyy and the
    /// function returns true; any other text empties the box and the function returns false.
    /// </summary>
    class DateValidation
    {
        public bool DateValidationFunction(TextBox txtDate)
        {
            DateTime date;
            if (ReadDate(txtDate.Text, out date) && date >= PublicVariables._fromDate.Date && date <= PublicVariables._toDate.Date)
            {
                txtDate.Text = date.ToString("dd-MMM-yyyy");
                return true;
            }
            txtDate.Text = "";
            return false;
        }

        /// <summary>
        /// Reads the text as day, month and year in the forms described above.
        /// </summary>
        public static bool ReadDate(string strDate, out DateTime date)
        {
            date = DateTime.MinValue;
            string text = (strDate ?? "").Trim();
            if (text == "")
            {
                return false;
            }
            if (text.Contains(":"))
            {
                // A date with a time of day is a DateTime written out in the current culture (a
                // grid cell holding a value read from the database); it is read back the same way.
                DateTime dateAndTime;
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateAndTime))
                {
                    date = dateAndTime.Date;
                    return true;
                }
                return false;
            }
            string[] parts;
            if (IsDigits(text))
            {
                if (text.Length == 6)
                {
                    parts = new string[] { text.Substring(0, 2), text.Substring(2, 2), text.Substring(4, 2) };
                }
                else if (text.Length == 8)
                {
                    parts = new string[] { text.Substring(0, 2), text.Substring(2, 2), text.Substring(4, 4) };
                }
                else
                {
                    return false;
                }
            }
            else
            {
                parts = text.Split(new char[] { '-', '/', '.', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (parts.Length < 2 || parts.Length > 3)
            {
                return false;
            }
            int day, month, year;
            if (!IsDigits(parts[0]) || parts[0].Length > 2 || !int.TryParse(parts[0], out day))
            {
                return false;
            }
            month = ReadMonth(parts[1]);
            if (month == 0)
            {
                return false;
            }
            if (parts.Length == 3)
            {
                if (!IsDigits(parts[2]) || (parts[2].Length != 2 && parts[2].Length != 4) || !int.TryParse(parts[2], out year))
                {
                    return false;
                }
                if (parts[2].Length == 2)
                {
                    year = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year);
                }
            }
            else
            {
                year = PublicVariables._currentDate.Year > 1 ? PublicVariables._currentDate.Year : DateTime.Today.Year;
            }
            if (year < 1753 || year > 9999 || day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                return false;
            }
            date = new DateTime(year, month, day);
            return true;
        }

        static int ReadMonth(string strMonth)
        {
            int month;
            if (IsDigits(strMonth))
            {
                return strMonth.Length <= 2 && int.TryParse(strMonth, out month) && month >= 1 && month <= 12 ? month : 0;
            }
            string[] names = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;
            for (int i = 0; i < 12; i++)
            {
                if (strMonth.Length >= 3 && names[i].StartsWith(strMonth, StringComparison.OrdinalIgnoreCase))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        static bool IsDigits(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return text != "";
        }
    }
}
