/*
 * Declares fetching an ASP.NET membership user either by username or by user id Guid.
 */
using System;
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Services.Interface
{
	public interface IMembershipService
	{
        MembershipUser GetUser(string username);
        MembershipUser GetUser(Guid userId);
    }
}
