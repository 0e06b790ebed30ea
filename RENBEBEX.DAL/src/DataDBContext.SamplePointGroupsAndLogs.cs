/*
 * Wraps SQL Server stored procedures for sample point groups, sample points and their lithology,
 * construction and fill logs as methods on the partial EF Core context. Read methods run a
 * procedure through FromSqlRaw on a result set property and buffer it with ToList, so every row is
 * read before the method returns. Write methods run through Database.ExecuteSqlRaw. They pass
 * values either positionally, where EF Core names them @p0, @p1 in argument order, or as named
 * parameters built by CreateSqlParameter with an explicit SqlDbType. The two save methods return
 * the id the procedure writes back through an input-output parameter. Each call is its own command
 * and these methods open no transaction themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePoints;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
	/// <summary>
	/// Runs the list procedure with no arguments and buffers every row into SamplePointGroupResult
	/// objects; an empty result gives an empty list, not null.
	/// </summary>
	public IEnumerable<SamplePointGroupResult> GetSamplePointGroups()
	{
		return SamplePointGroup.FromSqlRaw("dbo.usp_SamplePointGroup_List").ToList();
	}
	public IEnumerable<SamplePointGroupResult> GetSiteSamplePointGroups(int siteId)
	{
		// siteId is bound positionally: EF Core turns it into parameter p0, so the placeholder
		// must stay @p0 and the argument order must match.
		return SamplePointGroup.FromSqlRaw("dbo.sp_ListGroupBySite @p0", siteId).ToList();
	}
	public IEnumerable<SamplePointGroupListResult> GetSamplePointGroupsForSamplePoint(int samplePointId)
	{
		// Unlike the positional calls, this builds a named Int parameter so its SQL type is set
		// explicitly; the name given to CreateSqlParameter must correspond to the @plSamplePointID
		// placeholder in the command text.
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		return SamplePointGroupList.FromSqlRaw("dbo.usp_Group_ListBySamplePoint @plSamplePointID", plSamplePointIDParm).ToList();
	}
	/// <summary>
	/// Returns the lithology log rows of one sample point; the construction and fill readers below
	/// follow the same pattern against their own procedures and result sets.
	/// </summary>
	public IEnumerable<GetLithologyResult> GetSamplePointLithology(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		return Lithology.FromSqlRaw("dbo.usp_SamplePointLog_ListLithology @plSamplePointID", plSamplePointIDParm).ToList();
	}
	public IEnumerable<GetConstructionResult> GetSamplePointConstruction(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		return Construction.FromSqlRaw("dbo.usp_SamplePointLog_ListConstruction @plSamplePointID", plSamplePointIDParm).ToList();
	}
	public IEnumerable<GetFillResult> GetSamplePointFill(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		return Fill.FromSqlRaw("dbo.usp_SamplePointLog_ListFill @plSamplePointID", plSamplePointIDParm).ToList();
	}
	public void CreateQaQcLocations(UpdateUserId userId)
	{
		// The cast sends the numeric value of the UpdateUserId enum as @p0, so the parameter goes
		// out as an int.
		Database.ExecuteSqlRaw("dbo.usp_SampleType_CreateNewQAQCLocations @p0", (int)userId);
	}
	/// <summary>
	/// Adds one membership; updateSelections is passed as the third positional value and sent as a
	/// bit, and what it controls is decided by the procedure.
	/// </summary>
	public void AddSamplePointToSamplePointGroup(int samplePointId, int samplePointGroupId, bool updateSelections, UpdateUserId updateUserId)
	{
		Database.ExecuteSqlRaw("dbo.usp_SamplePointGroup_AddSamplePoint @p0, @p1, @p2, @p3", samplePointId, samplePointGroupId, updateSelections, (int)updateUserId);
	}
	public void RemoveSamplePointFromSamplePointGroup(int samplePointId, int samplePointGroupId, bool updateSelections, UpdateUserId updateUserId)
	{
		// Mirror of the add call with the same four positional arguments in the same order;
		// swapping samplePointId and samplePointGroupId, both ints, would still compile but target
		// the wrong rows.
		Database.ExecuteSqlRaw("dbo.usp_SamplePointGroup_RemoveSamplePoint @p0, @p1, @p2, @p3", samplePointId, samplePointGroupId, updateSelections, (int)updateUserId);
	}
	/// <summary>
	/// Deletes the whole lithology log of the sample point in one command; AddSamplePointLithology
	/// then adds one interval per call, so a remove followed by several adds writes a new log
	/// without a shared transaction.
	/// </summary>
	public void RemoveAllSamplePointLithology(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_RemoveLithology @plSamplePointID", plSamplePointIDParm);
	}
	/// <summary>
	/// Adds a single lithology interval from depthFrom to depthTo; nothing in this method checks
	/// that depthFrom is below depthTo or that intervals do not overlap.
	/// </summary>
	public void AddSamplePointLithology(int samplePointId, double depthFrom, double depthTo, string lithCode, string description, DateTime? surveyDate, string surveyor, string udf1, string udf2, string udf3, string udf4, string udf5)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		var pdDepthFromParm = CreateSqlParameter("pdDepthFrom", depthFrom, SqlDbType.Float);
		var pdDepthToParm = CreateSqlParameter("pdDepthTo", depthTo, SqlDbType.Float);
		var psLithCodeParm = CreateSqlParameter("psLithCode", lithCode, SqlDbType.NVarChar);
		var psDescriptionParm = CreateSqlParameter("psDescription", description, SqlDbType.NVarChar);
		// surveyDate is nullable and goes out as a DateTime parameter; how a null becomes a
		// database value is left to CreateSqlParameter.
		var pdtSurveyParm = CreateSqlParameter("pdtSurvey", surveyDate, SqlDbType.DateTime);
		var psSurveyorParm = CreateSqlParameter("psSurveyor", surveyor, SqlDbType.NVarChar);
		var psUDF1Parm = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
		var psUDF2Parm = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
		var psUDF3Parm = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
		var psUDF4Parm = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
		var psUDF5Parm = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
		// The client parameters are bound to the placeholders by name, but the EXEC passes the
		// placeholders to the procedure by position, so their order in the text must match the
		// procedure's parameter order.
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_AddLithology @plSamplePointID, @pdDepthFrom, @pdDepthTo, @psLithCode, @psDescription, @pdtSurvey, @psSurveyor, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5", plSamplePointIDParm, pdDepthFromParm, pdDepthToParm, psLithCodeParm, psDescriptionParm, pdtSurveyParm, psSurveyorParm, psUDF1Parm, psUDF2Parm, psUDF3Parm, psUDF4Parm, psUDF5Parm);
	}
	public void RemoveAllSamplePointConstruction(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_RemoveConstruction @plSamplePointID", plSamplePointIDParm);
	}
	/// <summary>
	/// Adds one construction interval; besides the depth range it carries thickness and diameter as
	/// floats and ten free-text UDF fields, 21 values in all.
	/// </summary>
	public void AddSamplePointConstruction(int samplePointId, double depthFrom, double depthTo, double thickness, double diameter, string drillingMethod, string material, string opening, DateTime? constructionDate, string constructedBy, string comment, string udf1, string udf2, string udf3, string udf4, string udf5, string udf6, string udf7, string udf8, string udf9, string udf10)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		var pdDepthFromParm = CreateSqlParameter("pdDepthFrom", depthFrom, SqlDbType.Float);
		var pdDepthToParm = CreateSqlParameter("pdDepthTo", depthTo, SqlDbType.Float);
		var pdThicknessParm = CreateSqlParameter("pdThickness", thickness, SqlDbType.Float);
		var pdDiameterParm = CreateSqlParameter("pdDiameter", diameter, SqlDbType.Float);
		var psDrillingMethodParm = CreateSqlParameter("psDrillingMethod", drillingMethod, SqlDbType.NVarChar);
		var psMaterialParm = CreateSqlParameter("psMaterial", material, SqlDbType.NVarChar);
		var psOpeningParm = CreateSqlParameter("psOpening", opening, SqlDbType.NVarChar);
		var pdtConstructionParm = CreateSqlParameter("pdtConstruction", constructionDate, SqlDbType.DateTime);
		var psConstructedByParm = CreateSqlParameter("psConstructedBy", constructedBy, SqlDbType.NVarChar);
		var psCommentParm = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
		var psUDF1Parm = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
		var psUDF2Parm = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
		var psUDF3Parm = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
		var psUDF4Parm = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
		var psUDF5Parm = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
		var psUDF6Parm = CreateSqlParameter("psUDF6", udf6, SqlDbType.NVarChar);
		var psUDF7Parm = CreateSqlParameter("psUDF7", udf7, SqlDbType.NVarChar);
		var psUDF8Parm = CreateSqlParameter("psUDF8", udf8, SqlDbType.NVarChar);
		var psUDF9Parm = CreateSqlParameter("psUDF9", udf9, SqlDbType.NVarChar);
		var psUDF10Parm = CreateSqlParameter("psUDF10", udf10, SqlDbType.NVarChar);
		// 21 placeholders passed to the procedure by position; a new field has to be inserted at
		// the matching position in both the command text and the argument list.
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_AddConstruction @plSamplePointID, @pdDepthFrom, @pdDepthTo, @pdThickness, @pdDiameter, @psDrillingMethod, @psMaterial, @psOpening, @pdtConstruction, @psConstructedBy, @psComment, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @psUDF6, @psUDF7, @psUDF8, @psUDF9, @psUDF10", plSamplePointIDParm, pdDepthFromParm, pdDepthToParm, pdThicknessParm, pdDiameterParm, psDrillingMethodParm, psMaterialParm, psOpeningParm, pdtConstructionParm, psConstructedByParm, psCommentParm, psUDF1Parm, psUDF2Parm, psUDF3Parm, psUDF4Parm, psUDF5Parm, psUDF6Parm, psUDF7Parm, psUDF8Parm, psUDF9Parm, psUDF10Parm);
	}
	/// <summary>
	/// Clears the fill log of the sample point, the same way the lithology and construction
	/// removers do.
	/// </summary>
	public void RemoveAllSamplePointFill(int samplePointId)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_RemoveFill @plSamplePointID", plSamplePointIDParm);
	}
	/// <summary>
	/// Adds one fill interval; the signature matches AddSamplePointLithology except that fillCode
	/// takes the place of lithCode and is sent as psFillCode.
	/// </summary>
	public void AddSamplePointFill(int samplePointId, double depthFrom, double depthTo, string fillCode, string description, DateTime? surveyDate, string surveyor, string udf1, string udf2, string udf3, string udf4, string udf5)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
		var pdDepthFromParm = CreateSqlParameter("pdDepthFrom", depthFrom, SqlDbType.Float);
		var pdDepthToParm = CreateSqlParameter("pdDepthTo", depthTo, SqlDbType.Float);
		var psFillCodeParm = CreateSqlParameter("psFillCode", fillCode, SqlDbType.NVarChar);
		var psDescriptionParm = CreateSqlParameter("psDescription", description, SqlDbType.NVarChar);
		var pdtSurveyParm = CreateSqlParameter("pdtSurvey", surveyDate, SqlDbType.DateTime);
		var psSurveyorParm = CreateSqlParameter("psSurveyor", surveyor, SqlDbType.NVarChar);
		var psUDF1Parm = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
		var psUDF2Parm = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
		var psUDF3Parm = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
		var psUDF4Parm = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
		var psUDF5Parm = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
		Database.ExecuteSqlRaw("dbo.usp_SamplePointLog_AddFill @plSamplePointID, @pdDepthFrom, @pdDepthTo, @psFillCode, @psDescription, @pdtSurvey, @psSurveyor, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5", plSamplePointIDParm, pdDepthFromParm, pdDepthToParm, psFillCodeParm, psDescriptionParm, pdtSurveyParm, psSurveyorParm, psUDF1Parm, psUDF2Parm, psUDF3Parm, psUDF4Parm, psUDF5Parm);
	}
	/// <summary>
	/// Deletes a group through sp_DeleteGroup, passing the updating user and a status id as named,
	/// typed parameters.
	/// </summary>
	public void RemoveSamplePointGroup(int samplePointGroupId, UpdateUserId updateUserId, int statusId)
	{
		var plGroupIDParm = CreateSqlParameter("plGroupID", samplePointGroupId, SqlDbType.Int);
		var plUpdateUserIDParm = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
		// statusId is sent as TinyInt, so only values 0 to 255 fit that SQL type even though the
		// method accepts any int.
		var plStatusIDParm = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);
		Database.ExecuteSqlRaw("dbo.sp_DeleteGroup @plGroupID, @plUpdateUserID, @plStatusID", plGroupIDParm, plUpdateUserIDParm, plStatusIDParm);
	}
	public void RemoveSamplePoint(int samplePointID, UpdateUserId updateUserID, bool bPermanent, int statusID)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointID", samplePointID, SqlDbType.Int);
		var plUpdateUserIDParm = CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int);
		// bPermanent goes to the procedure as a bit; what the procedure does differently for true
		// and false is decided there.
		var pbPermanentParm = CreateSqlParameter("pbPermanent", bPermanent, SqlDbType.Bit);
		var plStatusIDParm = CreateSqlParameter("plStatusID", statusID, SqlDbType.TinyInt);
		Database.ExecuteSqlRaw("dbo.sp_DeleteSamplePoint @plSamplePointID, @plUpdateUserID, @pbPermanent, @plStatusID", plSamplePointIDParm, plUpdateUserIDParm, pbPermanentParm, plStatusIDParm);
	}
	/// <summary>
	/// Sends the group fields to sp_SaveGroup and returns the group id the procedure leaves in
	/// plGroupID.
	/// </summary>
	public int SaveSamplePointGroup(int id, string longName, string shortName, int siteId, UpdateUserId updateUserId, string comment, int? contactId, string udf1, string udf2, string udf3, string udf4, string udf5)
	{
		var plGroupIDParm = CreateSqlParameter("plGroupID", id, SqlDbType.Int);
		// InputOutput lets the id go in and the procedure's value come back into this same
		// parameter object after the call.
		plGroupIDParm.Direction = ParameterDirection.InputOutput;
		var psLongNameParm = CreateSqlParameter("psLongName", longName, SqlDbType.NVarChar);
		var psShortNameParm = CreateSqlParameter("psShortName", shortName, SqlDbType.NVarChar);
		var plSiteIDParm = CreateSqlParameter("plSiteID", siteId, SqlDbType.Int);
		var plUpdateUserIDParm = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
		var psCommentParm = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
		// contactId is nullable here, unlike contactID in SaveSamplePoint, which always sends an
		// int.
		var plContactIDParm = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
		// UDF values are coalesced to an empty string before sending, so a null UDF reaches the
		// procedure as an empty string; SaveSamplePoint passes its UDFs unchanged.
		var psUDF1Parm = CreateSqlParameter("psUDF1", udf1 ?? string.Empty, SqlDbType.NVarChar);
		var psUDF2Parm = CreateSqlParameter("psUDF2", udf2 ?? string.Empty, SqlDbType.NVarChar);
		var psUDF3Parm = CreateSqlParameter("psUDF3", udf3 ?? string.Empty, SqlDbType.NVarChar);
		var psUDF4Parm = CreateSqlParameter("psUDF4", udf4 ?? string.Empty, SqlDbType.NVarChar);
		var psUDF5Parm = CreateSqlParameter("psUDF5", udf5 ?? string.Empty, SqlDbType.NVarChar);
		// The out keyword after @plGroupID is what makes SQL Server return the parameter's value;
		// setting Direction alone would leave Value holding the input.
		Database.ExecuteSqlRaw("dbo.sp_SaveGroup @plGroupID out, @psLongName, @psShortName, @plSiteID, @plUpdateUserID, @psComment, @plContactID, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5", plGroupIDParm, psLongNameParm, psShortNameParm, plSiteIDParm, plUpdateUserIDParm, psCommentParm, plContactIDParm, psUDF1Parm, psUDF2Parm, psUDF3Parm, psUDF4Parm, psUDF5Parm);
		// Reads the id back after execution: passing 0 and having the procedure set 57 returns 57,
		// and if the procedure leaves it untouched the input id comes back; a NULL left in the
		// parameter arrives as DBNull and the int cast then throws.
		return (int)plGroupIDParm.Value;
	}
	/// <summary>
	/// Saves a sample point with two coordinate triples, fifteen UDFs and several flags, 36 values
	/// in all, and returns the id the procedure writes back the same way SaveSamplePointGroup does.
	/// </summary>
	public int SaveSamplePoint(int id, string longName, string shortName, int siteID, UpdateUserId updateUserID, int order, double? mainLocX, double? mainLocY, double? mainLocZ, double? secLocX, double? secLocY, double? secLocZ, int samplePointTypeID, string comment, int resultSamplePointID, int contactID, string udf1, string udf2, string udf3, string udf4, string udf5, string udf6, string udf7, string udf8, string udf9, string udf10, string udf11, string udf12, string udf13, string udf14, string udf15, string projection, string datum, bool? isKey, string fieldInstruction, bool updateAssociations)
	{
		var plSamplePointIDParm = CreateSqlParameter("plSamplePointId", id, SqlDbType.Int);
		// InputOutput here, plus the out keyword in the command text, carries the saved id back
		// into this parameter.
		plSamplePointIDParm.Direction = ParameterDirection.InputOutput;
		var psLongNameParm = CreateSqlParameter("psLongName", longName, SqlDbType.NVarChar);
		var psShortNameParm = CreateSqlParameter("psShortName", shortName, SqlDbType.NVarChar);
		var plSiteIDParm = CreateSqlParameter("plSiteID", siteID, SqlDbType.Int);
		var plUpdateUserIDParm = CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int);
		var plOrderParm = CreateSqlParameter("plOrder", order, SqlDbType.Int);
		// The six coordinates are nullable doubles sent as Float, so each may go out without a
		// value.
		var pdMainLocXParm = CreateSqlParameter("pdMainLocX", mainLocX, SqlDbType.Float);
		var pdMainLocYParm = CreateSqlParameter("pdMainLocY", mainLocY, SqlDbType.Float);
		var pdMainLocZParm = CreateSqlParameter("pdMainLocZ", mainLocZ, SqlDbType.Float);
		var pdSecLocXParm = CreateSqlParameter("pdSecLocX", secLocX, SqlDbType.Float);
		var pdSecLocYParm = CreateSqlParameter("pdSecLocY", secLocY, SqlDbType.Float);
		var pdSecLocZParm = CreateSqlParameter("pdSecLocZ", secLocZ, SqlDbType.Float);
		var plSamplePointTypeIDParm = CreateSqlParameter("plSamplePointTypeID", samplePointTypeID, SqlDbType.Int);
		var psCommentParm = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
		// resultSamplePointID is sent under the name plResultSPTID, which differs from the
		// argument name; check here when matching C# arguments to procedure parameters.
		var plResultSPTIDParm = CreateSqlParameter("plResultSPTID", resultSamplePointID, SqlDbType.Int);
		var plContactIDParm = CreateSqlParameter("plContactID", contactID, SqlDbType.Int);
		var psUDF1Parm = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
		var psUDF2Parm = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
		var psUDF3Parm = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
		var psUDF4Parm = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
		var psUDF5Parm = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
		var psUDF6Parm = CreateSqlParameter("psUDF6", udf6, SqlDbType.NVarChar);
		var psUDF7Parm = CreateSqlParameter("psUDF7", udf7, SqlDbType.NVarChar);
		var psUDF8Parm = CreateSqlParameter("psUDF8", udf8, SqlDbType.NVarChar);
		var psUDF9Parm = CreateSqlParameter("psUDF9", udf9, SqlDbType.NVarChar);
		var psUDF10Parm = CreateSqlParameter("psUDF10", udf10, SqlDbType.NVarChar);
		var psUDF11Parm = CreateSqlParameter("psUDF11", udf11, SqlDbType.NVarChar);
		var psUDF12Parm = CreateSqlParameter("psUDF12", udf12, SqlDbType.NVarChar);
		var psUDF13Parm = CreateSqlParameter("psUDF13", udf13, SqlDbType.NVarChar);
		var psUDF14Parm = CreateSqlParameter("psUDF14", udf14, SqlDbType.NVarChar);
		var psUDF15Parm = CreateSqlParameter("psUDF15", udf15, SqlDbType.NVarChar);
		var psProjectionParm = CreateSqlParameter("psProjection", projection, SqlDbType.NVarChar);
		var psDatumParm = CreateSqlParameter("psDatum", datum, SqlDbType.NVarChar);
		// isKey is a nullable bool, so the key flag may go out without a value, while
		// updateAssociations below is always true or false.
		var pbKeyParm = CreateSqlParameter("pbKey", isKey, SqlDbType.Bit);
		var psFieldInstructionParm = CreateSqlParameter("psFieldInstruction", fieldInstruction, SqlDbType.NVarChar);
		var pbUpdateAssociationsParm = CreateSqlParameter("pbUpdateAssociations", updateAssociations, SqlDbType.Bit);
		// 36 placeholders passed to the procedure by position; a field added to the procedure must
		// be inserted at the same position in both the command text and the argument list.
		Database.ExecuteSqlRaw("dbo.usp_SamplePoint_Save @plSamplePointID out, @psLongName, @psShortName, @plSiteID, @plUpdateUserID, @plOrder, @pdMainLocX, @pdMainLocY, @pdMainLocZ,  @pdSecLocX, @pdSecLocY, @pdSecLocZ, @plSamplePointTypeID, @psComment, @plResultSPTID, @plContactID, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @psUDF6, @psUDF7, @psUDF8, @psUDF9, @psUDF10, @psUDF11, @psUDF12, @psUDF13, @psUDF14, @psUDF15, @psProjection, @psDatum, @pbKey, @psFieldInstruction, @pbUpdateAssociations", plSamplePointIDParm, psLongNameParm, psShortNameParm, plSiteIDParm, plUpdateUserIDParm, plOrderParm, pdMainLocXParm, pdMainLocYParm, pdMainLocZParm, pdSecLocXParm, pdSecLocYParm, pdSecLocZParm, plSamplePointTypeIDParm, psCommentParm, plResultSPTIDParm, plContactIDParm, psUDF1Parm, psUDF2Parm, psUDF3Parm, psUDF4Parm, psUDF5Parm, psUDF6Parm, psUDF7Parm, psUDF8Parm, psUDF9Parm, psUDF10Parm, psUDF11Parm, psUDF12Parm, psUDF13Parm, psUDF14Parm, psUDF15Parm, psProjectionParm, psDatumParm, pbKeyParm, psFieldInstructionParm, pbUpdateAssociationsParm);
		// Same read-back as SaveSamplePointGroup: the cast throws if the procedure leaves the id
		// NULL.
		return (int)plSamplePointIDParm.Value;
	}
	public void SamplePointCheckForBreaches(int samplePointId)
	{
		Database.ExecuteSqlRaw("dbo.usp_ThresholdBreach_CheckSamplePoint @p0", samplePointId);
	}
}
