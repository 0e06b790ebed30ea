/*
 * Holds three strings naming a server, a database and a session id.
 */
namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins
{
    public class MP5SessionDetails
    {
        public string Server { get; set; }
        public string DB { get; set; }
        public string SessionId { get; set; }
    }
}
