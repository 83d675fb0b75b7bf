using System;

namespace ValtaTra
{
    /// <summary>
    /// Plain holder for one company path row; no property checks or converts its value.
    /// </summary>
    internal class CompanyPathInfo
    {
        //Initialisation
        private bool _branchEnabled;

        #region Properties

        public bool BranchEnabled
        {
            get { return _branchEnabled; }
            set { _branchEnabled = value; }
        }
        #endregion
    }
}
