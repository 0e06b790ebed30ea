/*
 * Plain carriers for a passthrough session: one holds only session id, server and database; the
 * other adds database id, two validity flags, and user id, role id and user name.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class PassthroughDetails
{
    public Guid SessionId { get; set; }

    public string Database { get; set; }
    public string Server { get; set; }
}

public class PassthroughSessionDetails
{
    public Guid SessionId { get; set; }
    public string Server { get; set; }
    public int DatabaseId { get; set; }
    public string Database { get; set; }
    public bool InvalidDatabase { get; set; }
    public bool IsValid { get; set; }       
    public int UserId { get; set; }
    public int RoleId { get; set; }
    public string UserName { get; set; }
}
