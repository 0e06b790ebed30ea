using System;
using System.Data.Entity.Core;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;


namespace RENBEBEX.BOL.EF_Repositories
{
    /// <summary>
    /// User Profile uses mostly the Gateway but there are some left over repositories under
    /// MP5DB GeneralTech, but at least this covers the Gateway so everimg added should use this.
    /// </summary>
    public class UserProfileRepository : BaseGatewayRepository, Interfaces.Repositories.Gateway.IUserProfileRepository
    {
        /// <summary>
        /// This is the code for updating a users homepage.
        /// </summary>
        public HomePage UpdateHomePage(Guid webUserID, HomePage homepage)
        {
            var gateway = m_gateway;

            // get the personal settings from gateway.
            var thisUser = gateway.tblUserPersonalSettings.FirstOrDefault(m => m.UserID == webUserID);

            // With no personal settings row nothing is saved, yet the requested page is returned
            // either way.
            if (thisUser != null)
            {
                thisUser.lHomePageID = (int) homepage;
                gateway.SaveChanges();
            }

            return homepage;
        }

        public HomePage? GetHomePage(Guid webUserID)
        {
            var gateway = m_gateway;

            // get the personal settings from gateway.
            var thisUser = gateway.tblUserPersonalSettings.FirstOrDefault(m => m.UserID == webUserID);

            var iHomePageID = thisUser?.lHomePageID;
            // No settings row or a null id gives null; any stored integer is cast to HomePage even
            // if it matches no named member.
            HomePage? homepage = iHomePageID == null ? (HomePage?)null : (HomePage) iHomePageID;

            return homepage;
        }
    }
}
