/*
 * Tracks impersonation sessions in tblImpersonateUsers, keeping the impersonated user's membership
 * password and salt so they can be restored later. SetImpersonation opens a record,
 * UpdateUserImpersonationEndDate stamps its end, and PutBackPasswordAndPasswordSalt copies the
 * saved values back and blanks them. Each method builds its own context through
 * EFGatewayContextBuilder and disposes it before returning.
 */
using System;
using System.Linq;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ImpersonateRepository : RENBEBEX.BOL.Interfaces.IImpersonateRepository
    {
        public int SetImpersonation(Guid userId)
        {
            using (var _gatewayDB = new EFGatewayContextBuilder().Build(""))
            {
                var r = new tblImpersonateUser();
                // m_user is dereferenced on the next line, so userId must have a membership row.
                var m_user = _gatewayDB.aspnet_Membership.Find(userId);
                // Only records still holding both a password and a salt block a new one. Records
                // blanked by PutBackPasswordAndPasswordSalt do not.
                var users = _gatewayDB.tblImpersonateUsers.Where(impuser => impuser.userImpersonatedID == m_user.UserId && (impuser.password ?? "") != "" && (impuser.passwordSalt ?? "") != "").ToList();
                  if (users.Count == 0)
                  {
                    r.userImpersonatedID = userId;
                    r.dateStart = DateTime.Now;
                    r.password = m_user.Password;
                    r.passwordSalt = m_user.PasswordSalt;
                    _gatewayDB.tblImpersonateUsers.Add(r);
                    _gatewayDB.SaveChanges();
                }
                else
                {
                    // Zero tells the caller that no new record was made because saved credentials
                    // already exist.
                    return 0;
                }

                // The id is read after SaveChanges has stored the new record.
                return r.lImpersonateId;
            }
        }

        public void UpdateUserImpersonationEndDate(int impersonateUserId)
        {
            using (var _gatewayDB = new EFGatewayContextBuilder().Build(""))
            {
                var users = _gatewayDB.tblImpersonateUsers.Where(us => us.dateEnd == null
                    && us.lImpersonateId == impersonateUserId).ToList();

                // Only an open record, one with no dateEnd, gets an end date. An unknown or
                // already ended id changes nothing.
                if (users.Count == 1)
                {
                    users[0].dateEnd = DateTime.Now;
                    _gatewayDB.SaveChanges();
                }
            }
        }

        public void PutBackPasswordAndPasswordSalt(int impersonateUserId)
        {
            using (var _gatewayDB = new EFGatewayContextBuilder().Build(""))
            {
                var r = _gatewayDB.tblImpersonateUsers.Find(impersonateUserId);
                // An unknown id, or a record whose user has no membership row, leaves everything
                // unchanged.
                if (r != null)
                {
                    var m_user = _gatewayDB.aspnet_Membership.Find(r.userImpersonatedID);
                    if (m_user != null)
                    {
                        m_user.Password = r.password;
                        m_user.PasswordSalt = r.passwordSalt;
                        // Blanking the saved values stops a second restore and lets
                        // SetImpersonation open a new record for this user.
                        r.password = "";
                        r.passwordSalt = "";
                        _gatewayDB.SaveChanges();
                    }
                }
            }
        }

        public bool IsUserBeingImpersonated(string userName)
        {
            using (var _gatewayDB = new EFGatewayContextBuilder().Build(""))
            {
                // Only records without an end date count, so a user is no longer reported once
                // UpdateUserImpersonationEndDate has run.
                var users = (from x1 in _gatewayDB.aspnet_Users
                             join x2 in _gatewayDB.tblImpersonateUsers
                             on x1.UserId equals x2.userImpersonatedID
                             where x1.UserName == userName && x2.dateEnd == null && x1.aspnet_Membership != null
                             select x1
                             ).ToList();

                return users.Count > 0;
            }
        }
    }
}
