/*
 * Wraps the site and site group stored procedures for this context: lists, loads, associations,
 * audit history, name checks and removing sample points during import. Some calls build named
 * parameters with CreateSqlParameter. Others pass values positionally as @pN, and in both cases
 * the order in the command text decides which procedure parameter each value fills. User group ids
 * are sent as a single comma-separated string. BuildSitesModel marks the result shapes as keyless
 * and sets up the Site to sample point relationship.
 */
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Sites;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    #region Properties
    /// <summary>
    /// Each result shape below has its own set, so FromSqlRaw can map that procedure's rows onto
    /// it. BuildSitesModel marks these shapes keyless.
    /// </summary>
    public DbSet<DeletedSiteResult> DeletedSite { get; set; }
    public DbSet<GetSiteListResult> SiteList { get; set; }

    public DbSet<GetSiteGroupResult> SiteGroup { get; set; }

    public DbSet<GetSiteWithStatusResult> GetSiteWithStatusResults { get; set; }
    public DbSet<DeletedSiteGroupResult> DeletedSiteGroup { get; set; }


    public DbSet<GetSiteResult> GetSiteResults { get; set; }

    public DbSet<ValidateSiteResolutionResult> ValidateSite { get; set; }
    public DbSet<usp_Lists_SitesForUser_Result> SitesForUser { get; set; }
    public DbSet<CheckSiteNameResult> SiteName { get; set; }

    public DbSet<SiteGroup> tblSiteGroups { get; set; }
    #endregion

    #region Database - Execute only
    /// <summary>
    /// Uses the shared ListAssociations set, so site and site group associations come back in the
    /// same row shape.
    /// </summary>
    public IEnumerable<ListAssociationsResult> GetSiteAssociations(int siteId)
    {
        return ListAssociations.FromSqlRaw("dbo.usp_Site_ListAssociations @p0", siteId).ToList();
    }

    public IEnumerable<ListAssociationsResult> GetSiteGroupAssociations(int siteGroupId)
    {
        return ListAssociations.FromSqlRaw("dbo.usp_SiteGroup_ListAssociations @p0", siteGroupId).ToList();
    }

    public IEnumerable<DeletedSiteResult> GetSitesByStatus(byte statusId)
    {
        // The status id is a byte and is passed positionally as @p0. Rows are read into the
        // DeletedSiteResult shape.
        return DeletedSite.FromSqlRaw("dbo.usp_Site_ListDeleted @p0", statusId).ToList();
    }

    #endregion

    #region Db - Sites

    public IEnumerable<GetSiteListResult> GetSiteGroupSites(int siteGroupId)
    {
        var p = CreateSqlParameter("plSiteGroupID", siteGroupId, SqlDbType.Int);
        // The named parameter must match the @plSiteGroupID placeholder.
        return SiteList.FromSqlRaw("dbo.usp_SiteGroup_ListSites @plSiteGroupID", p).ToList();
    }

    public IEnumerable<GetSiteResult> GetSites()
    {
        return Site.FromSqlRaw("dbo.usp_Site_List").ToList();
    }

    public IEnumerable<GetSiteWithStatusResult> GetSitesForUserWithStatusFilter(int statusFilter, string cultureName, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
    {
        var pCulture = CreateSqlParameter("psCulture", cultureName, SqlDbType.NVarChar);
        var pUserId = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
        var pRoleName = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
        // string.Join turns the group ids into one comma-separated string of GUIDs in default
        // format. Two ids become "id1,id2", an empty collection becomes an empty string, and a
        // null collection throws.
        var pUserGroups = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), SqlDbType.NVarChar);
        var pDesktopUserId = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);
        var pStatus = CreateSqlParameter("plStatusFilterID", statusFilter, SqlDbType.Int);

        // The parameters are named, but EXEC passes the values by position, so the order of
        // placeholders in this text must match the procedure's parameter order.
        return GetSiteWithStatusResults.FromSqlRaw("dbo.usp_Site_ListForUserAndStatus @psCulture, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID",
                pCulture, pUserId, pRoleName, pUserGroups, pDesktopUserId, pStatus).ToList();
    }
    #endregion

    #region Db - SiteGroup

    public IEnumerable<GetSiteGroupResult> GetSiteGroupsForUserWithStatusFilter(int statusFilter, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
    {
        // The values bind as @p0 to @p4 in the order user, role, joined groups, desktop user,
        // status filter. This differs from the method's own parameter order, where statusFilter
        // comes first.
        return SiteGroup.FromSqlRaw("dbo.usp_SiteGroup_ListForUser @p0, @p1, @p2, @p3, @p4", userId, roleName, string.Join(",", userGroups), desktopUserId, statusFilter).ToList();
    }

    public IEnumerable<GetSiteGroupResult> GetSiteGroups()
    {
        return SiteGroup.FromSqlRaw("dbo.usp_SiteGroup_List").ToList();
    }

    public IEnumerable<DeletedSiteGroupResult> GetDeletedSiteGroups()
    {
        return DeletedSiteGroup.FromSqlRaw("dbo.usp_SiteGroup_ListDeleted").ToList();
    }
    #endregion

    #region Load Site and Site Group

    public GetSiteGroupResult LoadSiteGroup(int plSiteGroupID)
    {
        var p = CreateSqlParameter("plSiteGroupID", plSiteGroupID, SqlDbType.Int);
        // Returns null when the procedure returns no row, and keeps only the first row if it
        // returns several.
        return SiteGroup.FromSqlRaw("dbo.usp_SiteGroup_Load @plSiteGroupID", p).ToList().FirstOrDefault();
    }

    public GetSiteResult GetSite(int plSiteID)
    {
        var p = CreateSqlParameter("plSiteID", plSiteID, SqlDbType.Int);
        // Like LoadSiteGroup, this returns null when no site row comes back.
        return GetSiteResults.FromSqlRaw("dbo.sp_LoadSite @plSiteID", p).ToList().FirstOrDefault();
    }
    #endregion

    #region Audit History
    public IEnumerable<AuditHistoryResult> GetAuditHistorySite(int siteId)
    {
        var p = CreateSqlParameter("plSiteId", siteId, SqlDbType.Int);
        // Site and site group history both read through the shared AuditHistory set.
        return AuditHistory.FromSqlRaw("dbo.usp_Site_ListHistoryAudit @plSiteId", p).ToList();
    }

    public IEnumerable<AuditHistoryResult> GetAuditHistorySiteGroup(int siteGroupId)
    {
        var p = CreateSqlParameter("plSiteGroupId", siteGroupId, SqlDbType.Int);
        return AuditHistory.FromSqlRaw("dbo.usp_SiteGroup_ListHistoryAudit @plSiteGroupId", p).ToList();
    }
    #endregion

    #region EntityResult

    public IEnumerable<GetSiteListResult> GetSiteList(string culture)
    {
        return SiteList.FromSqlRaw("dbo.usp_Site_List @p0", culture).ToList();
    }

    public IEnumerable<usp_Lists_SitesForUser_Result> GetSitesForUser(string culture, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
    {
        // The culture binds to @p0, the user id to @p1, the role to @p2, the joined group ids to
        // @p3 and the desktop user to @p4.
        return SitesForUser.FromSqlRaw("dbo.usp_Lists_SitesForUser @p0, @p1, @p2, @p3, @p4", culture, userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
    }
    #endregion

    #region Check Name

    public IEnumerable<CheckSiteNameResult> CheckSiteName(string psCheck, int? plAutoImportID)
    {
        var pCheck = CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar);
        var pAutoImportID = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);

        // Returns every row the procedure yields. The auto-import id may be null.
        return SiteName.FromSqlRaw("dbo.usp_CheckName_Site @psCheck, @plAutoImportID", pCheck, pAutoImportID).ToList();
    }

    #endregion

    #region Import
    public void RemoveSiteSamplePoints(UpdateUserId updateUserId, int batchId, string siteName, int? siteId, string sampleReference, string labReference)
    {
        // The procedure order is site name, batch, site id, sample reference, lab reference, then
        // user, which differs from the method's own order where updateUserId comes first.
        Database.ExecuteSqlRaw("dbo.usp_ImportProcess_RemoveSiteSpt @p0, @p1, @p2, @p3, @p4, @p5", siteName, batchId, siteId, sampleReference, labReference, (int)updateUserId);
    }
    #endregion

    #region Build Model 
    /// <summary>
    /// Keyless registration lets FromSqlRaw read these procedure shapes without a primary key, but
    /// EF will not track or save them.
    /// </summary>
    private void BuildSitesModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<CheckSiteNameResult>()                .HasNoKey();

        modelBuilder.Entity<DeletedSiteResult>()                .HasNoKey();

        modelBuilder.Entity<GetSiteListResult>()                .HasNoKey();

        modelBuilder.Entity<GetSiteResult>()                    .HasNoKey();
            

        modelBuilder.Entity<GetSiteGroupResult>()               .HasNoKey();
            

        modelBuilder.Entity<GetSiteWithStatusResult>()          .HasNoKey();
            

        modelBuilder.Entity<DeletedSiteGroupResult>()           .HasNoKey();
            

        modelBuilder.Entity<GetSiteResult>()                    .HasNoKey();
            

        modelBuilder.Entity<ValidateSiteResolutionResult>()     .HasNoKey();
            

        modelBuilder.Entity<usp_Lists_SitesForUser_Result>()    .HasNoKey();
            

        // Each Site owns its tblSamplePoints through a required lSiteID foreign key. A sample
        // point therefore needs a site, and deleting a Site through EF cascades to its sample
        // points.
        modelBuilder.Entity<Site>()
            .HasMany(e => e.tblSamplePoints)
            .WithOne(e => e.Site)
            .HasForeignKey(e => e.lSiteID)
            .IsRequired()
            .OnDelete(DeleteBehavior.Cascade);
    }
    #endregion
}
