/*
 * Holds one tax as settable values: id, name, rate, what it applies on, calculating mode, ledger,
 * narration, active flag and two extra texts. TaxMasterSP fills it from data readers by column
 * position and sends it to its add and edit procedures.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one tax master row; no property checks or converts its value.
    /// </summary>
    internal class TaxMasterInfo
    {
        //Initialisation
        private decimal _rate;
        /// <summary>
        /// TaxMasterAdd does not send TaxId. The new id comes back as that method's result, so a
        /// freshly built info has TaxId null until the caller sets it.
        /// </summary>
        private string _taxId;
        private string _taxName;
        /// <summary>
        /// This is free text. Nothing here limits it to the values TaxGetByCondition filters on.
        /// </summary>
        private string _applicableOn;
        private string _calculatingMode;
        private string _ledgerId;
        private string _narration;
        /// <summary>
        /// TaxMasterView reads only id, name and rate, so an info it returns always has IsActive
        /// false and the other strings null.
        /// </summary>
        private bool _isActive;
        private string _extra1;
        private string _extra2;

        #region Properties

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        public string TaxId
        {
            get { return _taxId; }
            set { _taxId = value; }
        }
        public string TaxName
        {
            get { return _taxName; }
            set { _taxName = value; }
        }
        public string ApplicableOn
        {
            get { return _applicableOn; }
            set { _applicableOn = value; }
        }
        public string CalculatingMode
        {
            get { return _calculatingMode; }
            set { _calculatingMode = value; }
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
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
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
