/*
 * Carries one account group between forms and AccountGroupSP. AccountGroupAdd and AccountGroupEdit
 * copy its fields into stored procedure parameters, and AccountGroupViewForEdit fills all nine of
 * them from one row by column position.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one account group row; no property checks or converts its value.
    /// </summary>
    internal class AccountGroupInfo
    {
        //Initialisation
        private string _accountGroupName;
        /// <summary>
        /// AccountGroupViewForEdit fills this and AccountGroupEdit sends it. AccountGroupAdd does
        /// not send it.
        /// </summary>
        private string _groupId;
        private string _groupUnder;
        private string _narration;
        /// <summary>
        /// AccountGroupViewForEdit reads this back, but neither AccountGroupAdd nor
        /// AccountGroupEdit passes it, so changing it on an info has no effect through those two
        /// methods.
        /// </summary>
        private bool _isDefault;
        private string _nature;
        private bool _affectGrossProfit;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string AccountGroupName
        {
            get { return _accountGroupName; }
            set { _accountGroupName = value; }
        }
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        public string GroupUnder
        {
            get { return _groupUnder; }
            set { _groupUnder = value; }
        }
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
        public string Nature
        {
            get { return _nature; }
            set { _nature = value; }
        }
        public bool AffectGrossProfit
        {
            get { return _affectGrossProfit; }
            set { _affectGrossProfit = value; }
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
