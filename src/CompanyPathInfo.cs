using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one company path row; no property checks or converts its value.
    /// </summary>
    internal class CompanyPathInfo
    {
        //Initialisation
        private string _companyId;
        private string _companyName;
        private bool _branchEnabled;

        #region Properties

        public string CompanyId
        {
            get { return _companyId; }
            set { _companyId = value; }
        }
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public bool BranchEnabled
        {
            get { return _branchEnabled; }
            set { _branchEnabled = value; }
        }
        #endregion
    }
}
