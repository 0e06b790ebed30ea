/*
 * Pairs a user id with a name that is null until set.
 */
namespace RENBEBEX.DAL.Results.Contacts;

public class ContactUserResult
{
    public int lUserId { get; set; }
    public string sName { get; set; }
}
