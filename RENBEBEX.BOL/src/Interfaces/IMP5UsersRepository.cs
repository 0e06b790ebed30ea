/*
 * Looks up a user either by int ID, returning MPUser, or by username, returning the tblUser
 * entity.
 */
using BOL.ClientData;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IMP5UsersRepository
    {
        MPUser GetUser(int userId);
        tblUser GetUser(string username);
    }
}
