/*
 * Static fields holding session-wide values; ExportToExcel reads _branchId for the branch header
 * and _currentDate for the printed date.
 */
using System;

namespace ValtaTra
{
   class PublicVariables
    {
        //store public data
        public static DateTime _currentDate;
        public static string _currentUserId;
        public static string _yearId;
        public static DateTime _fromDate;
        public static DateTime _toDate;
        public static Boolean _closed;
        public static string _companyId;
        public static string _branchId;
        public static string _currencyId;
    }
}
