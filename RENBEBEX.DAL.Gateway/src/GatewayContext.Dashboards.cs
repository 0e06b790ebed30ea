/*
 * Dashboard and widget data access for the shared context. It registers the dashboard tables and
 * the keyless result shapes, and wraps each dashboard stored procedure in a method that either
 * reads rows into those shapes or runs a command. Most reads go through FromSqlRaw and are
 * materialized with ToList before a single row is picked, because EF Core cannot compose further
 * SQL over a procedure call. The widget and dashboard saves use an InputOutput parameter so the
 * procedure can hand the id back. BuildDashboardModel, called from OnModelCreating, marks the
 * result types keyless and wires dashboards to their access lists, widgets, widget types and
 * shortcut data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.HelpLinks;
using RENBEBEX.DAL.Gateway.Enums;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Dashboards

        /// <summary>
        /// Dashboard tables mapped as ordinary entities; the relationships among them are
        /// configured in BuildDashboardModel below.
        /// </summary>
        public DbSet<tblDashboard> tblDashboards { get; set; }
        public DbSet<tblDashboardWidget> tblDashboardWidgets { get; set; }
        public DbSet<tblWidgetShortcutData> WidgetShortcutData { get; set; }
        public DbSet<tblWidgetType> tblWidgetTypes { get; set; }

        #endregion


        #region Results

        /// <summary>
        /// Shapes filled only from procedure output; BuildDashboardModel marks all three keyless,
        /// so rows read into them carry no key and are never change-tracked.
        /// </summary>
        public DbSet<DashboardResult> Dashboards { get; set; }
        public DbSet<DashboardWidgetResult> DashboardWidgets { get; set; }
        public DbSet<sproc_Dashboard_ListGlobal_Result> Sproc_Dashboard_ListGlobal_Results { get; set; }

        #endregion


        #region Functions

        public IEnumerable<DashboardResult> GetDashboardsForUser(Guid userId, bool showOwnedOnly, bool isAdmin)
        {
            return Dashboards
                .FromSqlRaw("dbo.usp_Dashboard_GetForUser @p0, @p1, @p2", new object[] { userId, showOwnedOnly, isAdmin })
                .ToList();
        }

        /// <summary>
        /// Reuses the shared keyless Ids set to read one count row, whose Id column carries the
        /// total rather than an identifier.
        /// </summary>
        public int CountWidgetsWithDataWidget(int dataWidgetId, int databaseId)
        {
            var totals = Ids.FromSqlRaw("dbo.usp_DashboardWidget_CountWithDataWidget @p0, @p1", new object[] { dataWidgetId, databaseId }).ToList();

            return totals.FirstOrDefault().Id;
        }

        public void DeleteWidget(int widgetId)
        {
            Database.ExecuteSqlRaw("dbo.usp_DashboardWidget_Delete @p0", widgetId );
        }

        /// <summary>
        /// Creates a widget from only its dashboard, database, type and title, calling the same
        /// save procedure as SaveDashboardWidget; the id goes in as 0 and the method returns
        /// whatever id the procedure writes back.
        /// </summary>
        public int AddDashboardWidget(int dashboardId, int? databaseId, int widgetTypeId, string title)
        {
            // InputOutput lets the procedure overwrite this 0; the new value is read only after
            // the call has run.
            var paramlDashboardWidgetId = CreateSqlParameter("plDashboardWidgetId", 0, SqlDbType.Int);
            paramlDashboardWidgetId.Direction = ParameterDirection.InputOutput;
            var paramlDashboardId = CreateSqlParameter("plDashboardId", dashboardId, SqlDbType.Int);
            // A null databaseId becomes DBNull in CreateSqlParameter, so databaseId = null sends
            // plDatabaseId as SQL NULL.
            var paramlDatabaseId = CreateSqlParameter("plDatabaseId", databaseId, SqlDbType.Int);
            var paramlWidgetTypeId = CreateSqlParameter("plWidgetTypeId",widgetTypeId, SqlDbType.Int);
            var psTitle = CreateSqlParameter("psTitle", title, SqlDbType.NVarChar);
            // From here on every value is null, which CreateSqlParameter turns into DBNull, so
            // height, width, row, column, setting, frequency, data widget and setup all reach the
            // procedure as SQL NULL.
            var plHeight = CreateSqlParameter("plHeight", null , SqlDbType.Int);
            var plWidth = CreateSqlParameter("plWidth",  null, SqlDbType.Int);
            var plRow = CreateSqlParameter("plRow",  null, SqlDbType.Int);
            var plColumn = CreateSqlParameter("plColumn",  null, SqlDbType.Int);
            var psSetting = CreateSqlParameter("psSetting",  null, SqlDbType.NVarChar);
            var plUpdateFrequencyMinutes = CreateSqlParameter("plUpdateFrequencyMinutes",  null, SqlDbType.Int);
            var plDataWidgetId = CreateSqlParameter("plDataWidgetId", null , SqlDbType.Int);
            var pbSetup = CreateSqlParameter("pbSetup", null , SqlDbType.Bit);

            // The @ names in the text bind by name to each SqlParameter's ParameterName, and
            // OUTPUT marks the id so its new value is copied back into paramlDashboardWidgetId.
            Database.ExecuteSqlRaw(@"dbo.usp_DashboardWidget_Save @plDashboardWidgetId OUTPUT, @plDashboardId, @plDatabaseId, @plWidgetTypeId, @psTitle, @plHeight, @plWidth, @plRow, @plColumn, @psSetting, @plUpdateFrequencyMinutes, @plDataWidgetId, @pbSetup ",
                paramlDashboardWidgetId,
                paramlDashboardId ,
                paramlDatabaseId ,
                paramlWidgetTypeId ,
                psTitle ,
                plHeight ,
                plWidth ,
                plRow ,
                plColumn ,
                psSetting ,
                plUpdateFrequencyMinutes ,
                plDataWidgetId ,
                pbSetup
            );

            // Unboxes the value the procedure wrote; the cast assumes it set an integer.
            return (int)paramlDashboardWidgetId.Value;
        }

        /// <summary>
        /// Full save of a widget through the same procedure as AddDashboardWidget, with every
        /// column supplied by the caller; dashboardWidgetId is sent in and the procedure's value
        /// for it is returned.
        /// </summary>
        public int SaveDashboardWidget(int dashboardWidgetId, int dashboardId, int? databaseId, int widgetTypeId, string title, int? height, int? width, int row, int column, string settings, int updateFrequencyInMinutes, int? dataWidgetId, bool setup)
        {
            var paramlDashboardWidgetId = CreateSqlParameter("plDashboardWidgetId", dashboardWidgetId, SqlDbType.Int);
            paramlDashboardWidgetId.Direction = ParameterDirection.InputOutput;
            var paramlDashboardId = CreateSqlParameter("plDashboardId", dashboardId, SqlDbType.Int);
            var paramlDatabaseId = CreateSqlParameter("plDatabaseId", databaseId, SqlDbType.Int);
            var paramlWidgetTypeId = CreateSqlParameter("plWidgetTypeId", widgetTypeId, SqlDbType.Int);
            var paramTitle = CreateSqlParameter("psTitle", title, SqlDbType.NVarChar);
            // Height, width, database and data widget are nullable and go out as SQL NULL when
            // null, while row, column, frequency and setup always carry a value.
            var plHeight = CreateSqlParameter("plHeight", height, SqlDbType.Int);
            var plWidth = CreateSqlParameter("plWidth", width, SqlDbType.Int);
            var plRow = CreateSqlParameter("plRow", row, SqlDbType.Int);
            var plColumn = CreateSqlParameter("plColumn", column, SqlDbType.Int);
            var psSetting = CreateSqlParameter("psSetting", settings, SqlDbType.NVarChar);
            var plUpdateFrequencyMinutes = CreateSqlParameter("plUpdateFrequencyMinutes", updateFrequencyInMinutes, SqlDbType.Int);
            var plDataWidgetId = CreateSqlParameter("plDataWidgetId", dataWidgetId, SqlDbType.Int);
            var pbSetup = CreateSqlParameter("pbSetup", setup, SqlDbType.Bit);

            Database.ExecuteSqlRaw(@"dbo.usp_DashboardWidget_Save @plDashboardWidgetId OUTPUT, @plDashboardId, @plDatabaseId, @plWidgetTypeId, @psTitle, @plHeight, @plWidth, @plRow, @plColumn, @psSetting, @plUpdateFrequencyMinutes, @plDataWidgetId, @pbSetup ",
                paramlDashboardWidgetId,
                paramlDashboardId,
                paramlDatabaseId,
                paramlWidgetTypeId,
                paramTitle,
                plHeight,
                plWidth,
                plRow,
                plColumn,
                psSetting,
                plUpdateFrequencyMinutes,
                plDataWidgetId,
                pbSetup
            );

            // Returns the id the procedure left in the OUTPUT parameter after the save.
            return (int)paramlDashboardWidgetId.Value;
        }

        /// <summary>
        /// Saves a dashboard and returns its id through the InputOutput parameter; only UserId is
        /// read from updateParameters, sent as the current user next to the separate owner id.
        /// </summary>
        public int SaveDashboard(int dashboardId, string name, string description, Guid ownerUserId, UpdateParameters updateParameters, bool isMyDefault)
        {
            var paramlDashboardId = CreateSqlParameter("plDashboardId",  dashboardId, SqlDbType.Int);
            paramlDashboardId.Direction = ParameterDirection.InputOutput;
            var paramsName = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
            var paramDescription = CreateSqlParameter("psDescription", description, SqlDbType.NVarChar);
            var paramOwnerUserId = CreateSqlParameter("puOwnerUserId", ownerUserId, SqlDbType.UniqueIdentifier);
            var paramCurrentUserId = CreateSqlParameter("puCurrentUserId", updateParameters.UserId, SqlDbType.UniqueIdentifier);
            // isMyDefault goes in as a bit beside the owner and current-user ids.
            var pbDefault = CreateSqlParameter("pbDefault", isMyDefault, SqlDbType.Bit);

            Database.ExecuteSqlRaw(@"dbo.usp_Dashboard_Save @plDashboardId OUTPUT, @psName, @psDescription, @puOwnerUserId, @puCurrentUserId, @pbDefault",
                paramlDashboardId,
                paramsName,
                paramDescription,
                paramOwnerUserId,
                paramCurrentUserId,
                pbDefault
            );

            return (int)paramlDashboardId.Value;
        }

        /// <summary>
        /// Trims the name first, so " Sales " and "Sales" reach the procedure as the same value; a
        /// name with no match gives null, and name itself must not be null because Trim is called
        /// on it.
        /// </summary>
        public DashboardResult GetDashboardByName(string name, Guid userId)
        {
            return Dashboards
                .FromSqlRaw("dbo.usp_Dashboard_GetForOwnerByName @p0, @p1", new object[] { name.Trim(),  userId })
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the query without ToList, so the procedure runs only when the caller enumerates
        /// it, runs again on each enumeration, and needs this context still undisposed at that
        /// time.
        /// </summary>
        public IEnumerable<IdResult> GetDashboardUserGroupOwners(int dashboardId)
        {
            return Ids
                .FromSqlRaw("dbo.usp_Dashboard_ListUserGroupOwner @p0", new object[] { dashboardId });
        }

        public void AddDashboardUserGroupOwner(int dashboardId, int userGroupId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_AddUserGroupOwner @p0, @p1", new object[] { dashboardId, userGroupId });
        }

        public void RemoveDashboardUserGroupOwner(int dashboardId, int userGroupId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_RemoveUserGroupOwner @p0, @p1", new object[] { dashboardId, userGroupId });
        }

        /// <summary>
        /// Deferred like GetDashboardUserGroupOwners: nothing runs until the result is enumerated.
        /// </summary>
        public IEnumerable<IdResult> GetDashboardUserGroups(int dashboardId)
        {
            return Ids
                .FromSqlRaw("dbo.usp_Dashboard_ListUserGroup @p0", new object[] { dashboardId });
        }
        /// <summary>
        /// Group access is kept apart from group ownership; these two calls change the list that
        /// GetDashboardUserGroups reads.
        /// </summary>
        public void AddDashboardUserGroup(int dashboardId, int userGroupId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_AddUserGroup @p0, @p1", new object[] { dashboardId, userGroupId });
        }

        public void RemoveDashboardUserGroup(int dashboardId, int userGroupId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_RemoveUserGroup @p0, @p1", new object[] { dashboardId, userGroupId });
        }

        /// <summary>
        /// Users are keyed by Guid, so this reads through the Guids set instead of Ids; the query
        /// is also deferred until enumeration.
        /// </summary>
        public IEnumerable<IdResult<Guid>> GetDashboardUsers(int dashboardId)
        {
            return Guids
                .FromSqlRaw("dbo.usp_Dashboard_ListUser @p0", new object[] { dashboardId });
        }
        public void AddDashboardUser(int dashboardId, Guid userId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_AddUser @p0, @p1", new object[] { dashboardId, userId });
        }

        public void RemoveDashboardUser(int dashboardId, Guid userId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_RemoveUser @p0, @p1", new object[] { dashboardId, userId });
        }

        /// <summary>
        /// Roles are Guid-keyed as well, and the query is likewise deferred.
        /// </summary>
        public IEnumerable<IdResult<Guid>> GetDashboardRoles(int dashboardId)
        {
            return Guids
                .FromSqlRaw("dbo.usp_Dashboard_ListRole @p0", new object[] { dashboardId });
        }

        public void AddDashboardRole(int dashboardId, Guid roleId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_AddRole @p0, @p1", new object[] { dashboardId, roleId });
        }

        public void RemoveDashboardRole(int dashboardId, Guid roleId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_RemoveRole @p0, @p1", new object[] { dashboardId, roleId });
        }

        /// <summary>
        /// checkEdit is forwarded as a flag, so one procedure answers both the view and the edit
        /// check; the answer is the Value of the first row returned.
        /// </summary>
        public bool CheckDashboardPermission(Guid userId, int dashboardId, bool checkEdit)
        {
            var results = Bools
                .FromSqlRaw("dbo.usp_Dashboard_CheckPermission @p0, @p1, @p2", new object[] { userId, dashboardId, checkEdit })
                .ToList();

            return results.FirstOrDefault().Value;
        }

        public void DeleteDashboard(int dashboardId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Dashboard_Delete @p0", dashboardId);
        }

        /// <summary>
        /// Builds typed parameters rather than passing raw values, so a null userId still reaches
        /// the procedure as a uniqueidentifier NULL; the result is null when no row comes back.
        /// </summary>
        public DashboardResult GetDashboard(int dashboardId, Guid? userId)
        {
            return Dashboards
                .FromSqlRaw("dbo.usp_Dashboard_Load @p0, @p1", CreateSqlParameter("@p0", dashboardId, SqlDbType.Int), CreateSqlParameter("@p1", userId, SqlDbType.UniqueIdentifier))
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns every widget row for the dashboard, already materialized.
        /// </summary>
        public IEnumerable<DashboardWidgetResult> GetWidgets(int dashboardId)
        {
            return DashboardWidgets
                .FromSqlRaw("dbo.usp_DashboardWidget_GetForDashboard @p0", new object[] { dashboardId })
                .ToList();
        }

        /// <summary>
        /// Only the first row is kept; an unknown widget id gives null.
        /// </summary>
        public DashboardWidgetResult GetWidget(int widgetId)
        {
            var items = DashboardWidgets
                .FromSqlRaw("dbo.usp_DashboardWidget_Load @p0", new object[] { widgetId })
                .ToList();

            return items.FirstOrDefault();
        }

        /// <summary>
        /// Widget types available to a user come back as key/value pairs from the shared KeyValues
        /// set.
        /// </summary>
        public IEnumerable<KeyValueResult> GetWidgetTypes(Guid userId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_WidgetType_GetForUser @p0", new object[] { userId })
                .ToList();
        }

        /// <summary>
        /// Reads through the string-typed IdResult, whose Id holds the configuration text; the
        /// null-conditional makes an empty result return null instead of throwing.
        /// </summary>
        public string GetWidgetTypeConfiguration(int widgetId)
        {
            var items = Strings
                .FromSqlRaw("dbo.usp_WidgetType_GetConfiguration @p0", new object[] { widgetId })
                .ToList();

            return items.FirstOrDefault()?.Id;
        }

        /// <summary>
        /// tblWidgetShortcutData is a keyed entity, so rows read here are tracked by the context
        /// and the procedure must return every column that entity maps.
        /// </summary>
        public IEnumerable<tblWidgetShortcutData> GetWidgetShortcutData(int widgetId)
        {
            return WidgetShortcutData
                .FromSqlRaw("dbo.usp_WidgetShortcutData_List @p0", new object[] { widgetId })
                .ToList();
        }

        /// <summary>
        /// Changes only the order value of one shortcut row, named by the row's own id rather than
        /// the widget id.
        /// </summary>
        public void UpdateWidgetShortcutDataOrder(int id, int order)
        {
            Database.ExecuteSqlRaw("dbo.usp_WidgetShortcutData_UpdateOrder @p0, @p1", new object[] { id, order });
        }

        public void RemoveWidgetShortcutData(int id)
        {
            Database.ExecuteSqlRaw("dbo.usp_WidgetShortcutData_Remove @p0", new object[] { id });
        }

        public void AddWidgetShortcutData(int widgetId, string name, string latestFile, int selectionId, int databaseId, int order)
        {
            Database.ExecuteSqlRaw("dbo.usp_WidgetShortcutData_Save @p0, @p1, @p2, @p3, @p4, @p5", new object[] { widgetId, name, latestFile, selectionId, databaseId, order });
        }
        #endregion


        /// <summary>
        /// Called from OnModelCreating; marks the dashboard result shapes keyless and sets the
        /// relationships among dashboards, their access lists, widgets, widget types and shortcut
        /// data.
        /// </summary>
        private void BuildDashboardModel(ModelBuilder modelBuilder)
        {
            // Keyless entities can be filled from FromSqlRaw results without a primary key and are
            // never change-tracked.
            modelBuilder.Entity<DashboardResult>().HasNoKey();
            modelBuilder.Entity<sproc_Dashboard_ListGlobal_Result>().HasNoKey();
            modelBuilder.Entity<DashboardWidgetResult>().HasNoKey();

            #region Relationships

            #region Dashboard

            // Each group, role and user access row must point to a dashboard, and NoAction means
            // deleting a dashboard is not cascaded to these rows by EF or by the mapped foreign
            // key.
            modelBuilder.Entity<tblDashboard>()
                .HasMany(e => e.tblDashboardGroups)
                .WithOne(e => e.tblDashboard)
                .HasForeignKey(e => e.lDashboardID)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);

            modelBuilder.Entity<tblDashboard>()
                .HasMany(e => e.tblDashboardRoles)
                .WithOne(e => e.tblDashboard)
                .HasForeignKey(e => e.lDashboardID)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);

            modelBuilder.Entity<tblDashboard>()
                .HasMany(e => e.tblDashboardUsers)
                .WithOne(e => e.tblDashboard)
                .HasForeignKey(e => e.lDashboardID)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            #endregion


            #region DashboardWidgets



            // Shortcut rows require a widget and are likewise not deleted with it.
            modelBuilder.Entity<tblDashboardWidget>()
                .HasMany(e => e.tblWidgetShortcutDatas)
                .WithOne(e => e.tblDashboardWidget)
                .HasForeignKey(e => e.lDashboardWidgetId)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);


            // No required flag or delete behaviour is set for a dashboard's widgets, so EF's
            // conventions for lDashboardId decide both.
            modelBuilder.Entity<tblDashboard>()
                .HasMany(e => e.tblDashboardWidgets)
                .WithOne(e => e.tblDashboard)
                .HasForeignKey(e => e.lDashboardId);


            // Every widget must name a widget type, and deleting a type does not cascade to its
            // widgets.
            modelBuilder.Entity<tblWidgetType>()
                .HasMany(e => e.tblDashboardWidgets)
                .WithOne(e => e.tblWidgetType)
                .HasForeignKey(e => e.lWidgetTypeId)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            #endregion

            #endregion
        }

    }

}
