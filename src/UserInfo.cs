/*
 * Holds one user record as five string properties that UserSP fills in UserView and sends to
 * UserAdd and UserEdit.
 */
using System;

namespace ValtaTra
{
    /// <summary>
    /// One login user: the name and password the login form checks.
    /// </summary>
    internal class UserInfo
    {
        //Initialisation
        private string _userId;
        private string _userName;
        private string _password;
        private string _extra1;
        private string _extra2;

        #region Properties

        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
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
