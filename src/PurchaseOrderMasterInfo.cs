/*
 * Holds one purchase order header in memory as plain fields behind properties, with no validation,
 * defaults or logic between a caller's set and a later get.
 */
namespace ValtaTra
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can use it.
    /// </summary>
    class PurchaseOrderMasterInfo
    {
        /// <summary>
        /// String fields stay null until assigned, so callers reading an unset id, number or
        /// narration must handle null.
        /// </summary>
        private string _orderMasterId;
        private string _voucherNo;
        private string _orderNo;
        private string _userId;
        private string _branchId;
        private string _suffixPrefixId;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, which can be mistaken for a real date.
        /// </summary>
        private System.DateTime _date;
        private System.DateTime _dueDate;
        /// <summary>
        /// Both flags start false, so a new instance reads as neither optional nor cancelled.
        /// </summary>
        private bool _optional;
        private bool _cancelled;
        private string _ledgerId;
        private string _narration;
        private string _currecyConversionId;
        /// <summary>
        /// TotalAmount starts at 0 and is stored as given; nothing here recomputes it or checks its
        /// sign.
        /// </summary>
        private decimal _totalAmount;
        private System.DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        // Declaring Properties
        public string OrderMasterId
        {
            get { return _orderMasterId; }
            set { _orderMasterId = value; }
        }

        public string VoucherNo
        {
            get { return _voucherNo; }
            set { _voucherNo = value; }
        }

        public string OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }

        public string SuffixPrefixId
        {
            get { return _suffixPrefixId; }
            set { _suffixPrefixId = value; }
        }

        public System.DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// DueDate is not compared with Date, so a due date before the order date is accepted.
        /// </summary>
        public System.DateTime DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }

        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }

        public bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public string LedgerId
        {
            get { return _ledgerId; }
            set { _ledgerId = value; }
        }


        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }

        public string CurrecyConversionId
        {
            get { return _currecyConversionId; }
            set { _currecyConversionId = value; }
        }

        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        public System.DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }

        public string Extra1
        {
            get { return _extra1; }
            set { _extra1 = value; }
        }

        /// <summary>
        /// Like every property above, this one passes the value straight to its backing field.
        /// </summary>
        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }





    }
}
