namespace RENBEBEX.BOL.ClientData
{
    ///<summary>
    /// Client Side Object - does not need to be a DB Object.
    ///</summary>
    public class UserDetails : object
    {
        /// <summary>
        /// Username, email and name shown on the client.
        /// </summary>
        public string sUsername { get; set; }
        public string email { get; set; }
        public string firstName { get; set; }
        public string lastName {get; set; }
    }

}
