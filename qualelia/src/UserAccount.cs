using System;

namespace qualelia
{
    /// <summary>
    /// UserAccount to access 
    /// </summary>
    [Serializable]
    public struct UserAccount
    {
        /// <summary>
        /// Domain of Username
        /// </summary>
        public string Domain;

        /// <summary>
        /// Username
        /// </summary>
        public string UserName;

        /// <summary>
        /// Password
        /// </summary>
        public string Password;
    }
}
