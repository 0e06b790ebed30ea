/*
 * Wraps one user's ASP.NET profile and membership record behind IUserProfile. Names, flags and
 * settings are read from and written to named profile properties, while Email and Comment go to
 * the MembershipUser instead. Both objects are fetched once, in the constructor, either for a
 * given user name or for the user of the current request. Setters only change these objects in
 * memory until Save writes them back.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using BOL;
using BOL.ClientData;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.EF_Classes;
using BOL.Enums;
using RENBEBEX.BOL;
 
using RENBEBEX.BOL.Domain.Users;
 

namespace RENBEBEX.PrinoNex.AppCode
{
    /// <summary>
    /// Implementation of IUserProfile which wraps the ASP.NET Profile provider.
    /// </summary>
    public class WebUserProfile : IUserProfile 
    {
        /// <summary>
        /// A reference to the <see cref="ProfileBase"/> instance that this <see cref="WebUserProfile"/> is wrapping.
        /// </summary>
        private readonly ProfileBase userProfile;
        /// <summary>
        /// Membership record for the same user as the profile; Email and Comment read and write
        /// this object, not the profile.
        /// </summary>
        private readonly MembershipUser membershipUser;

        /// <summary>
        /// Loads the profile and the membership record for the given user name rather than for the
        /// request's signed-in user.
        /// </summary>
        public WebUserProfile(string strUser)
        {
            userProfile = ProfileBase.Create(strUser);
            membershipUser = Membership.GetUser(strUser);
        }

        /// <summary>
        /// Takes the current request's profile and the membership record of the signed-in identity,
        /// so it needs a live HttpContext with a user.
        /// </summary>
        public WebUserProfile()
        {
            userProfile = HttpContext.Current.Profile;
            membershipUser = Membership.GetUser(HttpContext.Current.User.Identity.Name);
        }

        /// <summary>
        /// Gives the text "True" or "False" from bool.ToString, "True" when first name, surname or
        /// email equals string.Empty.
        /// </summary>
        public string IsNotComplete
        {
            get { return (FirstName == string.Empty || Surname == string.Empty || Email == string.Empty).ToString(); }
        }

        public string FirstName
        {
            get { return userProfile.GetPropertyValue("FirstName").ToString(); }
            set { userProfile.SetPropertyValue("FirstName", value); }
        }

        public string Surname
        {
            get { return userProfile.GetPropertyValue("Surname").ToString(); }
            set { userProfile.SetPropertyValue("Surname", value); }
        }

        public bool UpdateMP5ContactDetails
        {
            // Convert.ToBoolean turns a null value into false and parses stored text such as
            // "True" or "false"; any other text throws.
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("UpdateMP5ContactDetails"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("UpdateMP5ContactDetails", value); }
        }

        public string AnonGUID
        {
            get { return userProfile.GetPropertyValue("AnonGUID").ToString(); }
            set { userProfile.SetPropertyValue("AnonGUID", value); }
        }

        public string isOffline
        {
            get { return userProfile.GetPropertyValue("isOffline").ToString(); }
            set { userProfile.SetPropertyValue("isOffline", value); }
        }

        public bool OverrideIMSHome
        {
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("OverrideIMSHome"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("OverrideIMSHome", value); }
        }

        public bool MDE_ShowAllVariables
        {
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("MDE_ShowAllVariables"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("MDE_ShowAllVariables", value); }
        }

        public bool MDE_ShowSampleReferences
        {
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("MDE_ShowSampleReferences"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("MDE_ShowSampleReferences", value); }
        }

        public bool MDE_ShowTimeColumn
        {
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("MDE_ShowTimeColumn"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("MDE_ShowTimeColumn", value); }
        }

        public bool MDE_ShowSampleTypeColumn
        {
            get { return Convert.ToBoolean(userProfile.GetPropertyValue("MDE_ShowSampleTypeColumn"), CultureInfo.InvariantCulture); }
            set { userProfile.SetPropertyValue("MDE_ShowSampleTypeColumn", value); }
        }

        /// <summary>
        /// Email and Comment live on the membership record, so only the Membership.UpdateUser call
        /// in Save stores changes to them.
        /// </summary>
        public string Email
        {
            get { return membershipUser.Email; }
            set { membershipUser.Email = value; }
        }

        public string Comment
        {
            get { return membershipUser.Comment; }
            set { membershipUser.Comment = value; }
        }

        /// <summary>
        /// Writes the profile first and then the membership record; anything set through a property
        /// is kept only in memory until this runs.
        /// </summary>
        public void Save()
        {
            userProfile.Save();
            
            Membership.UpdateUser(membershipUser);
        }
    }
}
