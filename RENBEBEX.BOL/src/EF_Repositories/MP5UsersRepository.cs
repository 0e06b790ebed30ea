/*
 * Looks up rows of tblUsers in the MP5DB context from baseMP5DBRepository, either by exact name or
 * by id.
 */
using AutoMapper;
using BOL.ClientData;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class MP5UsersRepository : baseMP5DBRepository, Interfaces.IMP5UsersRepository
    {
        public MP5UsersRepository()
        { }

        public MP5UsersRepository(int iDatabaseID) : base(iDatabaseID)
        { }

        public tblUser GetUser(string username)
        {
            // Returns the first user whose sName equals username, or null.
            var user = MP5DB.tblUsers.FirstOrDefault(x => x.sName == username);
            return user;
        }

        public MPUser GetUser(int userId)
        {
            // Returns null when no MP5DB context is available.
            if (MP5DB == null)
            {
                return null;
            }

            var user = MP5DB.tblUsers.Find(userId);
            // When no row has this id, Find returns null, and that null still reaches the MPUser
            // constructor.
            return new MPUser(user);
        }
    }
}
