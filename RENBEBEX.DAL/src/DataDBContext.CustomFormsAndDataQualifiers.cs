/*
 * Wraps SQL Server stored procedures for custom forms, data qualifiers and data sources as methods
 * on the shared DbContext. Queries bind arguments either through CreateSqlParameter or as
 * positional @p0/@p1 values. They run FromSqlRaw against a keyless result set and call ToList, so
 * each procedure executes before the method returns. Commands with no rows to read go through
 * Database.ExecuteSqlRaw, and the returned row count is dropped. BuildCustomFormsModel and
 * BuildDataQualifiersModel mark the result types as keyless, and that has to happen while the
 * model is built for these raw queries to map.
 */
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Results.DataSources;

namespace RENBEBEX.DAL
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq;
	using Enums;
	using Microsoft.Data.SqlClient;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.Extensions.Configuration;
	using Results.CustomForms;
	using Results.DataQualifiers;
	using Results.Objects;

	public partial class DataDBContext : DbContext
	{
		public IEnumerable<Results.ActionCentre.ThresholdBreachForActionPlanResult> Schedule6BreachList(int actionPlanId, string cultureCode)
		{
			return this.usp_ActionCentre_BreachesForActionPlan_Results.FromSqlRaw
			(
				"dbo.usp_CustomForm_Schedule6_Breaches_List @p0, @p1",
				actionPlanId, cultureCode
			).ToList();
		}

		/// <summary>
		/// Lists the selections linked to one form; usp_CustomForm_SelectionsNotAssigned is the
		/// matching query for selections that are not linked.
		/// </summary>
		public IEnumerable<usp_CustomForm_SelectionsAssignedToForm_Result> usp_CustomForm_SelectionsAssignedToForm(int? pCustomFormID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			// The name given here is the one the @pCustomFormID placeholder in the SQL text refers
			// to, so the two must be kept in step.
			SqlParameter pCustomFormIDParam = CreateSqlParameter("pCustomFormID", pCustomFormID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

            return this.CustomFormSelectionsAssignedToForm.FromSqlRaw
			(
				"dbo.usp_CustomForm_SelectionsAssignedToForm @pCustomFormID", pCustomFormIDParam
			).ToList();

			#endregion
		}

		public IEnumerable<usp_CustomForm_SelectionsNotAssigned_Result> usp_CustomForm_SelectionsNotAssigned(int? pCustomFormID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter pCustomFormIDParam = CreateSqlParameter("pCustomFormID", pCustomFormID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

            return this.CustomFormSelectionsNotAssigned.FromSqlRaw
			(
				"dbo.usp_CustomForm_SelectionsNotAssigned @pCustomFormID", pCustomFormIDParam
			).ToList();

			#endregion
		}

		/// <summary>
		/// The placeholders are passed to the procedure as unnamed EXEC arguments. They therefore
		/// bind by the procedure's declared parameter order, not by name, and the eight must stay
		/// in that order in the SQL text.
		/// </summary>
		public IEnumerable<usp_CustomForms_DataTable_DataEntry_Result> usp_CustomForms_DataTable_DataEntry(Guid? formGUID, Guid? submissionGUID, string sXML, string sTitle, int? lMP5UserID, int? lSelectionID, string sJSON, bool? bForceCheckin)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter formGUIDParam = CreateSqlParameter("formGUID", formGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter submissionGUIDParam = CreateSqlParameter("submissionGUID", submissionGUID, System.Data.SqlDbType.UniqueIdentifier);
			// XML and JSON payloads both travel as NVarChar; no size is set on these parameters
			// here.
			SqlParameter sXMLParam = CreateSqlParameter("sXML", sXML, System.Data.SqlDbType.NVarChar);
			SqlParameter sTitleParam = CreateSqlParameter("sTitle", sTitle, System.Data.SqlDbType.NVarChar);
			SqlParameter lMP5UserIDParam = CreateSqlParameter("lMP5UserID", lMP5UserID, System.Data.SqlDbType.Int);
			SqlParameter lSelectionIDParam = CreateSqlParameter("lSelectionID", lSelectionID, System.Data.SqlDbType.Int);
			SqlParameter sJSONParam = CreateSqlParameter("sJSON", sJSON, System.Data.SqlDbType.NVarChar);
			SqlParameter bForceCheckinParam = CreateSqlParameter("bForceCheckin", bForceCheckin, System.Data.SqlDbType.Bit);

			#endregion

			#region 3. Call stored procedure

            return this.CustomFormsDataTableDataEntry.FromSqlRaw
			(
				"dbo.usp_CustomForms_DataTable_DataEntry @formGUID, @submissionGUID, @sXML, @sTitle, @lMP5UserID, @lSelectionID, @sJSON, @bForceCheckin", formGUIDParam, submissionGUIDParam, sXMLParam, sTitleParam, lMP5UserIDParam, lSelectionIDParam, sJSONParam, bForceCheckinParam
			).ToList();

			#endregion
		}

		/// <summary>
		/// Reads the latest data for a form submission, taking a checkout user and a force flag.
		/// Both go to the procedure in the position shown in the SQL text.
		/// </summary>
		public IEnumerable<usp_CustomForms_DataTable_GetLatestData_Result> usp_CustomForms_DataTable_GetLatestData(Guid? formGUID, Guid? submissionGUID, int? lMP5CheckoutUserID, bool? bForceCheckout, int? submissionID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter formGUIDParam = CreateSqlParameter("formGUID", formGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter submissionGUIDParam = CreateSqlParameter("submissionGUID", submissionGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter lMP5CheckoutUserIDParam = CreateSqlParameter("lMP5CheckoutUserID", lMP5CheckoutUserID, System.Data.SqlDbType.Int);
			SqlParameter bForceCheckoutParam = CreateSqlParameter("bForceCheckout", bForceCheckout, System.Data.SqlDbType.Bit);
			SqlParameter submissionIDParam = CreateSqlParameter("submissionID", submissionID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

            // The five placeholders follow the procedure's parameter order; submissionID comes
            // last even though both GUIDs identify the submission as well.
            return this.CustomFormsDataTableGetLatestData.FromSqlRaw
			(
				"dbo.usp_CustomForms_DataTable_GetLatestData @formGUID, @submissionGUID, @lMP5CheckoutUserID, @bForceCheckout, @submissionID", formGUIDParam, submissionGUIDParam, lMP5CheckoutUserIDParam, bForceCheckoutParam, submissionIDParam
			).ToList();

			#endregion
		}

		public IEnumerable<usp_CustomForms_DataTable_List_Result> usp_CustomForms_DataTable_List(Guid? formGUID, int? plSelectionID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter formGUIDParam = CreateSqlParameter("formGUID", formGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

            // Takes a form GUID and an optional selection id and returns the materialised rows as
            // a list.
            return this.CustomFormsDataTableList.FromSqlRaw
			(
				"dbo.usp_CustomForms_DataTable_List @formGUID, @plSelectionID", formGUIDParam, plSelectionIDParam
			).ToList();

			#endregion
		}

		/// <summary>
		/// Runs as a command, so nothing is read back and the affected-row count from ExecuteSqlRaw
		/// is discarded.
		/// </summary>
		public void usp_Batch_LinkToCustomForm(int? plBatchID, int? plFormID, int? plSubmissionID, bool? pbClearOldData)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter plBatchIDParam = CreateSqlParameter("plBatchID", plBatchID, System.Data.SqlDbType.Int);
			SqlParameter plFormIDParam = CreateSqlParameter("plFormID", plFormID, System.Data.SqlDbType.Int);
			SqlParameter plSubmissionIDParam = CreateSqlParameter("plSubmissionID", plSubmissionID, System.Data.SqlDbType.Int);
			SqlParameter pbClearOldDataParam = CreateSqlParameter("pbClearOldData", pbClearOldData, System.Data.SqlDbType.Bit);

			#endregion

			#region 3. Call stored procedure

			this.Database.ExecuteSqlRaw("dbo.usp_Batch_LinkToCustomForm @plBatchID, @plFormID, @plSubmissionID, @pbClearOldData", plBatchIDParam, plFormIDParam, plSubmissionIDParam, pbClearOldDataParam);

			#endregion
		}

		/// <summary>
		/// Takes the same form and submission GUIDs as the data-table queries above, plus the user
		/// id, and returns nothing.
		/// </summary>
		public void usp_CustomForms_DataTable_CancelCheckout(Guid? formGUID, Guid? submissionGUID, int? lMP5UserID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter formGUIDParam = CreateSqlParameter("formGUID", formGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter submissionGUIDParam = CreateSqlParameter("submissionGUID", submissionGUID, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter lMP5UserIDParam = CreateSqlParameter("lMP5UserID", lMP5UserID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

			this.Database.ExecuteSqlRaw("dbo.usp_CustomForms_DataTable_CancelCheckout @formGUID, @submissionGUID, @lMP5UserID", formGUIDParam, submissionGUIDParam, lMP5UserIDParam);

			#endregion
		}

		/// <summary>
		/// The ids are non-nullable ints, so a value is always sent; this and
		/// usp_CustomForms_LinkSelection_Remove differ only in the procedure they call.
		/// </summary>
		public void usp_CustomForms_LinkSelection_Add(int pFormID, int pSelectionID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter pFormIDParam = CreateSqlParameter("pFormID", pFormID, System.Data.SqlDbType.Int);
			SqlParameter pSelectionIDParam = CreateSqlParameter("pSelectionID", pSelectionID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

			this.Database.ExecuteSqlRaw("dbo.usp_CustomForms_LinkSelection_Add @pFormID, @pSelectionID", pFormIDParam, pSelectionIDParam);

			#endregion
		}

		public void usp_CustomForms_LinkSelection_Remove(int pFormID, int pSelectionID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter pFormIDParam = CreateSqlParameter("pFormID", pFormID, System.Data.SqlDbType.Int);
			SqlParameter pSelectionIDParam = CreateSqlParameter("pSelectionID", pSelectionID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

			this.Database.ExecuteSqlRaw("dbo.usp_CustomForms_LinkSelection_Remove @pFormID, @pSelectionID", pFormIDParam, pSelectionIDParam);

			#endregion
		}

		/// <summary>
		/// Passes a batch id and an import status id to the procedure as two Int parameters.
		/// </summary>
		public void usp_Batch_CustomFormUpdateStatusID(int? plBatchID, int? plImportStatusID)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter plBatchIDParam = CreateSqlParameter("plBatchID", plBatchID, System.Data.SqlDbType.Int);
			SqlParameter plImportStatusIDParam = CreateSqlParameter("plImportStatusID", plImportStatusID, System.Data.SqlDbType.Int);

			#endregion

			#region 3. Call stored procedure

			this.Database.ExecuteSqlRaw("dbo.usp_Batch_CustomFormUpdateStatusID @plBatchID, @plImportStatusID", plBatchIDParam, plImportStatusIDParam);

			#endregion
		}


		/// <summary>
		/// Every result type read through FromSqlRaw has no primary key, so each is registered with
		/// HasNoKey; without it EF Core rejects the entity when the model is built.
		/// </summary>
		private void BuildCustomFormsModel(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<usp_CustomForm_SelectionsAssignedToForm_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForm_SelectionsNotAssigned_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForms_DataTable_DataEntry_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForms_DataTable_GetLatestData_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForms_DataTable_List_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForms_List_Result>().HasNoKey();
			modelBuilder.Entity<usp_CustomForms_ListForSelection_Result>().HasNoKey();
		}
		public void DeleteDataWidget(int dataWidgetId)
		{
			this.Database.ExecuteSqlRaw("dbo.usp_DataWidget_Delete @p0", dataWidgetId);
		}
		/// <summary>
		/// Serves here only as the query root for the data-qualifier procedures; its rows come from
		/// stored procedures, not from a table mapping.
		/// </summary>
		public DbSet<DataQualifierResult> DataQualifier { get; set; }

		public IEnumerable<AuditHistoryResult> GetAuditHistoryDataQualifier(int dataQualifierId)
		{
			// The $ prefix has no interpolation holes, so the text passes through unchanged and
			// @p0 is filled by dataQualifierId.
			return this.AuditHistory.FromSqlRaw(
				$"dbo.usp_DataQualifier_ListHistoryAudit @p0",
				dataQualifierId
				).ToList();
		}

		public DataQualifierResult GetDataQualifier(int id)
		{
			// The procedure takes a name then an id: passing NULL first and the id second loads by
			// id. ToList runs the call before FirstOrDefault, which yields null when no row comes
			// back and keeps only the first row otherwise.
			return this.DataQualifier.FromSqlRaw(
				$"dbo.usp_DataQualifier_Load NULL, @p0",
				id
				).ToList().FirstOrDefault();
		}

		public DataQualifierResult GetDataQualifier(string name)
		{
			// Mirror of the id overload: the name goes into the first argument and NULL into the
			// second.
			return this.DataQualifier.FromSqlRaw(
				$"dbo.usp_DataQualifier_Load @p0, NULL",
				name
				).ToList().FirstOrDefault();
		}

		public IEnumerable<DataQualifierResult> GetDataQualifiers()
		{
			return this.DataQualifier.FromSqlRaw(
				$"dbo.usp_DataQualifier_List"
				).ToList();
		}

		public int SaveDataQualifier(int? dataQualifierId, string name, string description, UpdateUserId updateUserId)
		{
			// The id is both input and output: a null or existing id is sent in, and the
			// procedure's value is read back after execution.
			SqlParameter dataQualifierIdParam = CreateSqlParameter("plDataQualifierID", dataQualifierId, System.Data.SqlDbType.Int);
			dataQualifierIdParam.Direction = System.Data.ParameterDirection.InputOutput;
			SqlParameter nameParam = CreateSqlParameter("psDataQualifier", name, System.Data.SqlDbType.NVarChar);
			SqlParameter descriptionParam = CreateSqlParameter("psDescription", description, System.Data.SqlDbType.NVarChar);
			// UpdateUserId is an enum, so its underlying int value is what reaches the procedure.
			SqlParameter updateUserIdParam = CreateSqlParameter("plUpdateUserId", (int)updateUserId, System.Data.SqlDbType.Int);

			// OUT in the SQL text is needed alongside the InputOutput direction, otherwise the
			// procedure's assignment never reaches the parameter.
			Database.ExecuteSqlRaw(
				"dbo.usp_DataQualifier_Save @plDataQualifierID OUT, @psDataQualifier, @psDescription, @plUpdateUserId",
				dataQualifierIdParam, nameParam, descriptionParam, updateUserIdParam);

			// Value is read only after ExecuteSqlRaw has finished. If the procedure leaves the
			// output NULL, Value holds DBNull and this cast throws InvalidCastException.
			return (int)dataQualifierIdParam.Value;
		}


		/// <summary>
		/// Registers DataQualifierResult as keyless so the DataQualifier set can be read with
		/// FromSqlRaw.
		/// </summary>
		private void BuildDataQualifiersModel(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<DataQualifierResult>().HasNoKey();
		}
		/// <summary>
		/// These sets back the data-source and family queries below; each result set's columns must
		/// match what its procedure returns.
		/// </summary>
		public DbSet<GetDataSourceWithStatusResult> GetDataSourceWithStatusResults { get; set; }
		public DbSet<GetDataSourceFamilyWithStatusResult> GetDataSourceFamilyWithStatusResults { get; set; }

		public DbSet<DataSourceFamilyDataSourcesForUserWithStatus> DataSourceFamilyDataSourcesForUserWithStatus { get; set; }

		public DbSet<DataSourceFamilyResult> DataSourceFamily { get; set; }

		public DbSet<DataSourceFamilyLoadResult> DataSourceFamilyLoad { get; set; }

		public DbSet<DataSourceFamilyListResult> DataSourceFamilyList { get; set; }

		public DbSet<ValidateDataSourceResolutionResult> ValidateDataSource { get; set; }

		public DbSet<DataSource> DataSources { get; set; }

		public DbSet<DataSourcesListResult> ListDataSourceResults { get; set; }
		public DbSet<DataSourceFamily> DataSourceFamilies { get; set; }

		public DbSet<CheckDataSourceNameResult> CheckDataSource { get; set; }

		public IEnumerable<AuditHistoryResult> GetAuditHistoryDataSource(int dataSourceId)
		{
			#region 1. Initialise output parameters
			#endregion

			#region 2. Set up SQL parameters
			// Named parameter bound to @pSourceId; GetAuditHistoryDataSourceFamily below passes
			// its id positionally as @p0 instead.
			SqlParameter pSourceIdParam = CreateSqlParameter("pSourceId", dataSourceId, System.Data.SqlDbType.Int);
			#endregion

			#region 3. Call stored procedure
			{
				return this.AuditHistory.FromSqlRaw($"dbo.usp_Source_ListHistoryAudit @pSourceId", pSourceIdParam).ToList();
			}
			#endregion
		}

		public IEnumerable<AuditHistoryResult> GetAuditHistoryDataSourceFamily(int dataSourceFamilyId)
		{
			#region 1. Initialise output parameters
			#endregion

			#region 2. Set up SQL parameters
			#endregion

			#region 3. Call stored procedure
			{
				return this.AuditHistory.FromSqlRaw($"dbo.usp_SourceFamily_ListHistoryAudit @p0", dataSourceFamilyId).ToList();
			}
			#endregion
		}

		public IEnumerable<ListAssociationsResult> GetDataSourceAssociations(int dataSourceId)
		{
			// Returns the associations of one data source, with the id bound positionally as @p0.
			return this.ListAssociations.FromSqlRaw($"dbo.usp_Source_ListAssociations @p0", dataSourceId).ToList();
		}

		public IEnumerable<GetDataSourceWithStatusResult> GetDataSourcesForUserWithStatusFilter(
			int statusFilter, 
			string cultureName, 
			Guid userId, 
			string roleName, 
			IEnumerable<Guid> userGroups, 
			int desktopUserId)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			// The C# parameters arrive in a different order from the procedure's; the SQL text
			// fixes the order, so statusFilter is bound last.
			SqlParameter cultureCodeParam = CreateSqlParameter("psCulture", cultureName, System.Data.SqlDbType.NVarChar);
			SqlParameter userIdParam = CreateSqlParameter("pUserId", userId, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter roleNameParam = CreateSqlParameter("sRoleName", roleName, System.Data.SqlDbType.NVarChar);
			// Group GUIDs are flattened into one comma-separated string, for example two groups
			// become "guid1,guid2". An empty sequence sends an empty string, and a null sequence
			// makes string.Join throw ArgumentNullException before any call is made.
			SqlParameter userGroupsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), System.Data.SqlDbType.NVarChar);
			SqlParameter desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, System.Data.SqlDbType.Int);
			SqlParameter statusFilterParam = CreateSqlParameter("plStatusFilterID", statusFilter, System.Data.SqlDbType.Int);
			#endregion
			#region 3. Call stored procedure
			return this.GetDataSourceWithStatusResults.FromSqlRaw(
				"dbo.usp_Source_ListForUserAndStatus @psCulture, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID",
				cultureCodeParam, userIdParam, roleNameParam, userGroupsParam, desktopUserIdParam, statusFilterParam
			).ToList();
			#endregion
		}

		public IEnumerable<GetDataSourceFamilyWithStatusResult> GetDataSourceFamiliesForUserWithStatusFilter(
			int statusFilter, 
			Guid userId, 
			string roleName, 
			IEnumerable<Guid> userGroups, 
			int desktopUserId)
		{
			#region 1. Initialise output parameters

			#endregion

			#region 2. Set up SQL parameters

			SqlParameter userIdParam = CreateSqlParameter("pUserId", userId, System.Data.SqlDbType.UniqueIdentifier);
			SqlParameter roleNameParam = CreateSqlParameter("sRoleName", roleName, System.Data.SqlDbType.NVarChar);
			// Same comma-joined group list as the data-source query; this procedure takes no
			// culture argument.
			SqlParameter userGroupsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), System.Data.SqlDbType.NVarChar);
			SqlParameter desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, System.Data.SqlDbType.Int);
			SqlParameter statusFilterParam = CreateSqlParameter("plStatusFilterID", statusFilter, System.Data.SqlDbType.Int);
			#endregion
			#region 3. Call stored procedure
			return this.GetDataSourceFamilyWithStatusResults.FromSqlRaw(
				"dbo.usp_SourceFamily_ListForUserAndStatus @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID",
				userIdParam, roleNameParam, userGroupsParam, desktopUserIdParam, statusFilterParam
			).ToList();
			#endregion
		}

		public IEnumerable<DataSourceListSelectedResult> DataSourceListSelected(int? plSelectionID, int? plStatusFilterID)
		{
				#region 1. Initialise output parameters
				#endregion

				#region 2. Set up SQL parameters
				SqlParameter plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, System.Data.SqlDbType.Int);
				SqlParameter plStatusFilterIDParam = CreateSqlParameter("plStatusFilterID", plStatusFilterID, System.Data.SqlDbType.Int);
				#endregion

				#region 3. Call stored procedure
				{
					// Both ids are nullable Int parameters bound by position to the procedure.
					return this.DataSourceSelected.FromSqlRaw($"dbo.usp_Source_ListSelected @plSelectionID, @plStatusFilterID", plSelectionIDParam, plStatusFilterIDParam).ToList();
				}
				#endregion
		}

		public IEnumerable<DataSourceFamilyResult> GetDataSourceFamilies()
		{
			// Takes no arguments, and the $ prefix has no effect on the text.
			return this.DataSourceFamily.FromSqlRaw($"dbo.usp_SourceFamily_List").ToList();
		}

		public IEnumerable<DataSourceFamilyListResult> GetDeletedDataSourceFamilies()
		{
			// Reads into the DataSourceFamilyList set, the same result shape
			// GetDataSourceFamiliesForDataSource uses.
			return this.DataSourceFamilyList.FromSqlRaw($"dbo.usp_SourceFamily_ListDeleted").ToList();
		}
		public IEnumerable<int> GetDataSourceFamiliesForDataSource(int dataSourceId)
		{
			#region 1. Initialise output parameters
			#endregion

			#region 2. Set up SQL parameters
			SqlParameter plSourceIDParam = CreateSqlParameter("plSourceID", dataSourceId, System.Data.SqlDbType.Int);
			#endregion

			#region 3. Call stored procedure
			{
				// ToList runs the procedure at once; the Select that follows projects
				// lSourceFamilyId lazily over the in-memory list, so enumerating the result never
				// queries the database again.
				return this.DataSourceFamilyList.FromSqlRaw($"dbo.usp_SourceFamily_ListBySource @plSourceID", plSourceIDParam).ToList().Select(x => x.lSourceFamilyId);
			}
			#endregion
		}
		public DataSourceFamilyLoadResult GetDataSourceFamily(int? dataSourceFamilyId)
		{
			#region 1. Initialise output parameters
			#endregion

			#region 2. Set up SQL parameters
			// The family id is sent under the name plGroupID, matching the placeholder in the SQL
			// text.
			SqlParameter dataSourceFamilyParam = CreateSqlParameter("plGroupID", dataSourceFamilyId, System.Data.SqlDbType.Int);
			#endregion

			#region 3. Call stored procedure
			{
				// Returns the first loaded row, or null when the procedure returns none.
				return this.DataSourceFamilyLoad.FromSqlRaw($"dbo.usp_SourceFamily_Load @plGroupID", dataSourceFamilyParam).ToList().FirstOrDefault();
			}
			#endregion
		}

	}
}
