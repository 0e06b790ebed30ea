namespace RENBEBEX.DAL
{
    using RENBEBEX.DAL.Entities.Datums;
    using RENBEBEX.DAL.Entities.Sites;
    using RENBEBEX.DAL.Entities.Thresholds;
    using RENBEBEX.DAL.Entities.SamplePoints;
    using RENBEBEX.DAL.Entities;
    using RENBEBEX.DAL.Enums;
    using RENBEBEX.DAL.Results.Datums;
    using RENBEBEX.DAL.Results.Sites;
    using RENBEBEX.DAL.Results.Thresholds;
    using RENBEBEX.DAL.Results.SamplePoints;
    using RENBEBEX.DAL.Results.TableBuilders;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Data.SqlClient;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using RENBEBEX.DAL.Results;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// DataDBContext class
    /// </summary>
    public partial class DataDBContext : DbContext
    {

        /// <summary>
        /// Gets or sets the sample points
        /// </summary>
        public DbSet<GetSamplePointResult> SamplePoints { get; set; }


        /// <summary>
        /// Gets or sets the site
        /// </summary>
        public DbSet<GetSiteResult> Site { get; set; }

        /// <summary>
        /// Gets or sets the sites
        /// </summary>
        public DbSet<Site> Sites { get; set; }

        /// <summary>
        /// Resolves the site's sample points
        /// </summary>
        /// <param name="updateUserId">the update user id</param>
        /// <param name="batchId">the batch id</param>
        /// <param name="siteId">the site id</param>
        public void ResolveSiteSamplePoints(UpdateUserId updateUserId, int batchId, int? siteId)
        {
            // Arguments bind by position as @p0, @p1 and @p2, so the order here must match the
            // procedure's parameter list: batch id, then site id, then the user id. A null site id
            // is passed through as is, and the procedure decides what that means.
            this.Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSiteSpt @p0, @p1, @p2", batchId, siteId, (int)updateUserId);
        }

        /// <summary>
        /// Removes the site
        /// </summary>
        /// <param name="siteID">the siteId</param>
        /// <param name="updateUserID">the update user id</param>
        /// <param name="isPermanent">is permanent</param>
        /// <param name="statusId">the status id</param>
        public void RemoveSite(int? siteID, UpdateUserId updateUserID, bool? isPermanent, byte? statusId)
        {
            // Named SqlParameter objects are used so each value gets an explicit SQL type.
            // Nullable inputs such as the site id, the permanent flag and the status id can still
            // be typed correctly when they hold no value.
            SqlParameter plSiteIDParam = CreateSqlParameter("plSiteID", siteID, SqlDbType.Int);
            SqlParameter plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int);
            SqlParameter pbPermanentParam = CreateSqlParameter("pbPermanent", isPermanent, SqlDbType.Bit);
            SqlParameter plStatusIDParam = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

            // Arguments in the text are positional, so the placeholder order must follow the
            // procedure's signature. The parameter names only have to match the placeholders in
            // this string.
            this.Database.ExecuteSqlRaw(
                "dbo.sp_DeleteSite @plSiteID, @plUpdateUserID, @pbPermanent, @plStatusID",
                plSiteIDParam, plUpdateUserIDParam, pbPermanentParam, plStatusIDParam);
        }

        /// <summary>
        /// Saves a new site, or saves changes to an existing site
        /// </summary>
        /// <param name="siteId">the site id</param>
        /// <param name="longName">the long name</param>
        /// <param name="shortName">the short name</param>
        /// <param name="locX">the location X value</param>
        /// <param name="locY">the location Y value</param>
        /// <param name="locZ">the location Z value</param>
        /// <param name="client">the client</param>
        /// <param name="updateUserID">the user update id</param>
        /// <param name="comment">the comment</param>
        /// <param name="address">the address</param>
        /// <param name="town">the town</param>
        /// <param name="county">the county</param>
        /// <param name="country">the country</param>
        /// <param name="postcode">the postcode</param>
        /// <param name="email">the email</param>
        /// <param name="phone">the phone number</param>
        /// <param name="mobile">the mobile number</param>
        /// <param name="permitNumber">the permit number</param>
        /// <param name="udf1">the udf1 value</param>
        /// <param name="udf2">the udf2 value</param>
        /// <param name="udf3">the udf3 value</param>
        /// <param name="udf4">the udf4 value</param>
        /// <param name="udf5">the udf5 value</param>
        /// <param name="primaryContactId">the primary contact id</param>
        /// <param name="secondaryContactId">the secondary contact id</param>
        /// <param name="tertiaryContactId">the tertiary contact id</param>
        /// <returns>the new site id</returns>
        public int SaveSite(
            int siteId, string longName, string shortName, double? locX, double? locY, double? locZ,
            string client, UpdateUserId updateUserID, string comment, string address, string town,
            string county, string country, string postcode, string email, string phone, string mobile,
            string permitNumber, string udf1, string udf2, string udf3, string udf4, string udf5,
            int? primaryContactId, int? secondaryContactId, int? tertiaryContactId)
        {
            // This parameter is both input and output. The caller's id goes in, and the procedure
            // writes back the id that was actually saved, which is how a new site's id reaches the
            // caller.
            SqlParameter plSiteId = CreateSqlParameter("plSiteId", siteId, SqlDbType.Int);
            plSiteId.Direction = ParameterDirection.InputOutput;
            SqlParameter psLongName = CreateSqlParameter("psLongName", longName, SqlDbType.NVarChar);
            SqlParameter psShortName = CreateSqlParameter("psShortName", shortName, SqlDbType.NVarChar);
            SqlParameter pdLocX = CreateSqlParameter("pdLocX", locX, SqlDbType.Float);
            SqlParameter pdLocY = CreateSqlParameter("pdLocY", locY, SqlDbType.Float);
            SqlParameter pdLocZ = CreateSqlParameter("pdLocZ", locZ, SqlDbType.Float);
            SqlParameter psClient = CreateSqlParameter("psClient", client, SqlDbType.NVarChar);
            SqlParameter plUpdateUserID = CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int);
            SqlParameter psComment = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            SqlParameter psAddress = CreateSqlParameter("psAddress", address, SqlDbType.NVarChar);
            SqlParameter psTown = CreateSqlParameter("psTown", town, SqlDbType.NVarChar);
            SqlParameter psCounty = CreateSqlParameter("psCounty", county, SqlDbType.NVarChar);
            SqlParameter psCountry = CreateSqlParameter("psCountry", country, SqlDbType.NVarChar);
            SqlParameter psPostcode = CreateSqlParameter("psPostcode", postcode, SqlDbType.NVarChar);
            SqlParameter psEmail = CreateSqlParameter("psEmail", email, SqlDbType.NVarChar);
            SqlParameter psPhone = CreateSqlParameter("psPhone", phone, SqlDbType.NVarChar);
            SqlParameter psMobile = CreateSqlParameter("psMobile", mobile, SqlDbType.NVarChar);
            SqlParameter psPermitNumber = CreateSqlParameter("psPermitNumber", permitNumber, SqlDbType.NVarChar);
            SqlParameter psUDF1 = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
            SqlParameter psUDF2 = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
            SqlParameter psUDF3 = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
            SqlParameter psUDF4 = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
            SqlParameter psUDF5 = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
            // GetValueOrDefault turns a missing contact into 0, not a database null. The procedure
            // therefore receives 0 for "no contact" in all three contact slots.
            SqlParameter plPrimaryContactID = CreateSqlParameter("plPrimaryContactID", primaryContactId.GetValueOrDefault(), SqlDbType.Int);
            // This parameter's name is plContactID, so it fills the @plContactID placeholder. That
            // is the eighth position in the call below, between client and update user.
            SqlParameter plSecondaryContactID = CreateSqlParameter("plContactID", secondaryContactId.GetValueOrDefault(), SqlDbType.Int);
            SqlParameter plTertiaryContactID = CreateSqlParameter("plTertiaryContactID", tertiaryContactId.GetValueOrDefault(), SqlDbType.Int);

            // The order of placeholders in this text sets which procedure argument each value
            // fills. The order of the parameter objects after it does not matter, because they are
            // matched to placeholders by name. Adding or moving an argument means editing both
            // this text and the parameter list.
            this.Database.ExecuteSqlRaw(
                "dbo.sp_SaveSite @plSiteID out, @psLongName, @psShortName, @pdLocX, @pdLocY, @pdLocZ,"
                    + "@psClient, @plContactID, @plUpdateUserID, @psComment, @psAddress, @psTown, @psCounty, @psCountry, "
                    + "@psPostcode, @psEmail, @psPhone, @psMobile, @psPermitNumber, @psUDF1, @psUDF2, @psUDF3, @psUDF4, "
                    + "@psUDF5, @plPrimaryContactID, @plTertiaryContactID",
                    plSiteId, psLongName, psShortName, pdLocX, pdLocY, pdLocZ, psClient, plSecondaryContactID,
                    plUpdateUserID, psComment, psAddress, psTown, psCounty, psCountry, psPostcode, psEmail, psPhone,
                    psMobile, psPermitNumber, psUDF1, psUDF2, psUDF3, psUDF4, psUDF5, plPrimaryContactID, plTertiaryContactID);

            // Value is only filled in after the command has run. The unboxing cast needs the
            // procedure to set an int. A database null coming back here would throw
            // InvalidCastException.
            return (int)plSiteId.Value;
        }

        /// <summary>
        /// Adds a site to the site group.
        /// </summary>
        /// <param name="siteId">The siteId id.</param>
        /// <param name="siteGroupId">The siteId group id.</param>
        /// <param name="updateAssociations">if set to <c>true</c> [update associations].</param>
        /// <param name="updateUserId">The update user id.</param>
        public void SiteGroupAddSite(int siteId, int siteGroupId, bool updateAssociations, int updateUserId)
        {
            // EF turns each plain value into a parameter named @p0 to @p3, in argument order.
            // Swapping siteId and siteGroupId would compile but would send each value to the wrong
            // procedure argument.
            this.Database.ExecuteSqlRaw("dbo.usp_SiteGroup_AddSite @p0, @p1, @p2, @p3", siteId, siteGroupId, updateAssociations, updateUserId);
        }

        /// <summary>
        /// Removes a site from the site group.
        /// </summary>
        /// <param name="siteId">The siteId id.</param>
        /// <param name="siteGroupId">The siteId group id.</param>
        /// <param name="updateAssociations">if set to <c>true</c> [update associations].</param>
        /// <param name="updateUserId">The update user id.</param>
        public void SiteGroupRemoveSite(int siteId, int siteGroupId, bool updateAssociations, int updateUserId)
        {
            // Same positional binding as the add call: site, group, the associations flag, then
            // the user.
            this.Database.ExecuteSqlRaw("dbo.usp_SiteGroup_RemoveSite @p0, @p1, @p2, @p3", siteId, siteGroupId, updateAssociations, updateUserId);
        }

        /// <summary>
        /// Removes the site group.
        /// </summary>
        /// <param name="plSiteGroupID">The siteId group id.</param>
        /// <param name="plUpdateUserID">The update user id.</param>
        /// <param name="plStatusID">The status id.</param>
        public void RemoveSiteGroup(int? plSiteGroupID, UpdateUserId plUpdateUserID, byte? plStatusID)
        {
            // The group id and the status id are nullable and get explicit types, so a missing
            // value can still be sent with the right SQL type.
            SqlParameter param1 = CreateSqlParameter("plSiteGroupID", plSiteGroupID, SqlDbType.Int);
            SqlParameter param2 = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            SqlParameter param3 = CreateSqlParameter("plStatusID", plStatusID, SqlDbType.TinyInt);

            this.Database.ExecuteSqlRaw(
                "dbo.usp_SiteGroup_Delete @plSiteGroupID, @plUpdateUserID, @plStatusID",
                param1,
                param2,
                param3);
        }

        /// <summary>
        /// Saves the site group.
        /// </summary>
        /// <param name="siteGroupId">The siteId group id.</param>
        /// <param name="psSiteGroup">The site group.</param>
        /// <param name="plUpdateUserID">The update user id.</param>
        /// <param name="plContactID">The contact id.</param>
        /// <param name="udf1">The UDF1.</param>
        /// <param name="udf2">The UDF2.</param>
        /// <param name="udf3">The UDF3.</param>
        /// <param name="udf4">The UDF4.</param>
        /// <param name="udf5">The UDF5.</param>
        /// <returns>Returns the siteId group id.</returns>
        public int SaveSiteGroup(
            int siteGroupId,
            string psSiteGroup,
            UpdateUserId plUpdateUserID,
            int? plContactID,
            string udf1,
            string udf2,
            string udf3,
            string udf4,
            string udf5)
        {
            // This is an InputOutput parameter. The procedure returns the group id it saved, which
            // lets an insert hand its new id back to the caller.
            SqlParameter plSiteGroupID = CreateSqlParameter("plSiteGroupID", siteGroupId, SqlDbType.Int);
            plSiteGroupID.Direction = ParameterDirection.InputOutput;
            SqlParameter psSiteGroupParam = CreateSqlParameter("psSiteGroup", psSiteGroup, SqlDbType.NVarChar);
            SqlParameter plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            SqlParameter plContactIDParam = CreateSqlParameter("plContactID", plContactID, SqlDbType.Int);
            SqlParameter psUDF1 = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
            SqlParameter psUDF2 = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
            SqlParameter psUDF3 = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
            SqlParameter psUDF4 = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
            SqlParameter psUDF5 = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);

            this.Database.ExecuteSqlRaw(
                "dbo.usp_SiteGroup_Save @plSiteGroupID out, @psSiteGroup, @plUpdateUserID, @plContactID, "
                + "@psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5",
                plSiteGroupID,
                psSiteGroupParam,
                plUpdateUserIDParam,
                plContactIDParam,
                psUDF1,
                psUDF2,
                psUDF3,
                psUDF4,
                psUDF5);

            // This is read only after execution. The cast throws if the procedure leaves the
            // output null.
            return (int)plSiteGroupID.Value;
        }

    }
}
