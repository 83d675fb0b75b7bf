/*
 * Holds one interest receivable details record as seven fields behind get/set properties: string
 * ids for the record, its receivable and its parameter, a decimal Amount, two extra strings and
 * CurrecyConversionId.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one intrest receivable details row; no property checks or converts its value.
    /// </summary>
    internal class IntrestReceivableDetailsInfo
    {
        //Initialisation
        private decimal _amount;
        private string _currecyConversionId;
        private string _extra1;
        private string _extra2;
        private string _parameterId;
        /// <summary>
        /// IntrestReceivableDetailsAdd does not send ReceivableDetailsId; it is filled when a
        /// record is read back and is sent by the edit and delete, so a new object holds null here
        /// until then.
        /// </summary>
        private string _receivableDetailsId;
        private string _receivableId;

        #region Properties

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string CurrecyConversionId
        {
            get { return _currecyConversionId; }
            set { _currecyConversionId = value; }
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
        public string ParameterId
        {
            get { return _parameterId; }
            set { _parameterId = value; }
        }
        public string ReceivableDetailsId
        {
            get { return _receivableDetailsId; }
            set { _receivableDetailsId = value; }
        }
        public string ReceivableId
        {
            get { return _receivableId; }
            set { _receivableId = value; }
        }
        #endregion
    }
}
