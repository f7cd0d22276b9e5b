/*
 * Plain data record holding a user's name, login and logout time, each exposed as a read-write
 * property over a private field.
 */
using System;
using System.Xml.Serialization;

namespace CYVETO.Sys {
    [Serializable]
    public class DeletedUserInfo { 
        #region Members
        private string _userName;
        private string _login;
        private DateTime _logoutTime;
        #endregion

        #region Properties
        public string UserName {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Login {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// Reads DateTime.MinValue until assigned, since the backing field is a value type.
        /// </summary>
        public DateTime LogoutTime {
            get { return _logoutTime; }
            set { _logoutTime = value; }
        }
        #endregion
    }
}
