/*
 * Carries one product record as get/set pairs over private fields: its code and name, the ids of
 * its group, brand and unit, two flags, a branch id and extra fields.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one product row; no property checks or converts its value.
    /// </summary>
    internal class ProductInfo
    {
        //Initialisation
        private string _productCode;
        private string _productName;
        /// <summary>
        /// Group, brand and unit are held as id strings. GroupId uses the same text form as
        /// ProductGroupInfo.GroupId, but nothing here checks that the id exists.
        /// </summary>
        private string _groupId;
        private string _brandId;
        private string _unitId;
        /// <summary>
        /// Both flags start false, so AllowBatch and MultipleUnit read false on a new object until
        /// a caller sets them.
        /// </summary>
        private bool _allowBatch;
        private bool _multipleUnit;
        private string _branchId;
        /// <summary>
        /// When unset, ExtraDate holds DateTime.MinValue, and the strings start null.
        /// </summary>
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;

        #region Properties

        /// <summary>
        /// ProductCode is a string, so a code such as "007" keeps its leading zeros.
        /// </summary>
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        public string BrandId
        {
            get { return _brandId; }
            set { _brandId = value; }
        }
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        public bool AllowBatch
        {
            get { return _allowBatch; }
            set { _allowBatch = value; }
        }
        public bool MultipleUnit
        {
            get { return _multipleUnit; }
            set { _multipleUnit = value; }
        }
        public string BranchId
        {
            get { return _branchId; }
            set { _branchId = value; }
        }
        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }
        public string Extra1
        {
            get { return _extra1; }
            set { _extra1 = value; }
        }
        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }
        #endregion
    }
}
