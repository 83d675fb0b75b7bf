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

        #region Properties

        public string AccountGroupName
        {
            get { return _accountGroupName; }
            set { _accountGroupName = value; }
        }
        #endregion
    }
}
