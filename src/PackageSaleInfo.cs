/*
 * Carries one package sale row as four strings behind plain get/set properties, which store and
 * return each value unchanged, null included; the class keeps no other state and needs no call
 * order.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one package sale row; no property checks or converts its value.
    /// </summary>
    internal class PackageSaleInfo
    {
        //Initialisation
        private string _extra1;
        private string _extra2;
        private string _productCode;
        private string _salesMasterId;

        #region Properties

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
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        /// <summary>
        /// The id is kept as text, so nothing checks its format or whether it exists when it is
        /// set.
        /// </summary>
        public string SalesMasterId
        {
            get { return _salesMasterId; }
            set { _salesMasterId = value; }
        }
        #endregion
    }
}
