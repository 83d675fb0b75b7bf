/*
 * Starts the Windows Forms app with an MDIValtaTra form, and holds a helper that turns a serial
 * number into a hexadecimal key string.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Principal;


namespace ValtaTra
{  
    static class Program
    {
        private const int LOGON_TYPE_INTERACTIVE = 2;
        private const int LOGON_TYPE_PROVIDER_DEFAULT = 0;

        /// <summary>
        /// On a true return, the token reference holds the logon token; SetLastError makes the
        /// failure code readable through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool LogonUser(
          string userName,
          string domain,
          string passWord,
          int logonType,
          int logonProvider,
          ref IntPtr inptrAccessToken);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MDIValtaTra());
        }

        private static string FindValidationKey(string slno)
        {
            string value = string.Empty;

            double ans = 1;
            double SpareKey = 0;

            // Folds each character's code into ans, with the square root keeping it small: "A"
            // (65) gives sqrt(1*1*65) ≈ 8.06.
            for (int i = 1; i <= slno.Length; i++)
            {
                char x = Char.Parse(slno.Substring(i - 1, 1));
                ans = Math.Sqrt(ans * i * Convert.ToInt32(x));
            }

            // Appends six uppercase hex chunks of ans*j*15, truncated: with ans 8.06, j=1 gives
            // 120, which is "78". An empty serial leaves ans at 1, giving "F1E2D3C4B5A".
            for (int j = 1; j <= 6; j++)
            {
                SpareKey = ans * j * 15;
                int intSpareKey = (int)SpareKey;
                value += Convert.ToString(intSpareKey, 16).ToUpper();
            }

            return value;
        }
    }
}
