/*
 * Exposes database stored procedures as typed methods on an Entity Framework 6 DbContext. Each
 * method turns its arguments into ObjectParameter objects, one per procedure parameter. It then
 * hands them, with the procedure name, to ObjectContext.ExecuteFunction, which it reaches by
 * casting the context to IObjectContextAdapter. Methods with a result type return an ObjectResult
 * of rows mapped to that type, while the others return the integer that ExecuteFunction reports. A
 * missing argument is never dropped: it becomes a parameter that carries only its CLR type, so the
 * procedure still receives every parameter, with a database null in place of the value.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Runs the paged graph-data procedure for one selection and one variable and returns its
        /// rows as sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable_Result objects. The
        /// returned ObjectResult can be enumerated only once, so a caller that needs the rows twice
        /// must copy them first, for instance with ToList.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable_Result> sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable(Nullable<int> piSelectionID, Nullable<int> piStartRow, Nullable<int> piMaxRows, string psSortExpression, string sCulture, Nullable<int> lVariableID)
        {
            // A null piSelectionID yields a parameter typed as int with no value, which reaches
            // the procedure as a database null; passing 5 yields a parameter whose value is 5. The
            // name string must match the parameter name of the function import, because that is
            // how the value is bound.
            var piSelectionIDParameter = piSelectionID.HasValue ?
                new ObjectParameter("piSelectionID", piSelectionID) :
                new ObjectParameter("piSelectionID", typeof(int));

            // piStartRow and piMaxRows are forwarded unchanged. No range check happens here, so a
            // negative or zero value goes to the procedure as given, and the procedure decides how
            // to page.
            var piStartRowParameter = piStartRow.HasValue ?
                new ObjectParameter("piStartRow", piStartRow) :
                new ObjectParameter("piStartRow", typeof(int));

            var piMaxRowsParameter = piMaxRows.HasValue ?
                new ObjectParameter("piMaxRows", piMaxRows) :
                new ObjectParameter("piMaxRows", typeof(int));

            // Reference-type arguments use a null test instead of HasValue. A null sort expression
            // becomes a parameter created with typeof(string), so the provider still knows which
            // database type to use for the null.
            var psSortExpressionParameter = psSortExpression != null ?
                new ObjectParameter("psSortExpression", psSortExpression) :
                new ObjectParameter("psSortExpression", typeof(string));

            // The culture string is passed through as text; nothing here checks that it names a
            // valid culture.
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            // lVariableID is the sixth parameter and is what separates this call from the
            // variables variant below, which takes the same first five arguments.
            var lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));

            // The generic overload of ExecuteFunction maps each returned row onto the result type.
            // The call is not wrapped in any error handling, so a failing procedure raises its
            // exception directly to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable_Result>("sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable", piSelectionIDParameter, piStartRowParameter, piMaxRowsParameter, psSortExpressionParameter, sCultureParameter, lVariableIDParameter);
        }
    
        /// <summary>
        /// Takes the same first five parameters as the method above, without the variable filter,
        /// and returns sproc_WEB_Selection_Data_Paged_ForGraph_Variables_Result rows. The same
        /// single-enumeration rule applies.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Data_Paged_ForGraph_Variables_Result> sproc_WEB_Selection_Data_Paged_ForGraph_Variables(Nullable<int> piSelectionID, Nullable<int> piStartRow, Nullable<int> piMaxRows, string psSortExpression, string sCulture)
        {
            // Built the same way as in the method above: a null argument still produces a typed
            // parameter, so the procedure receives all five.
            var piSelectionIDParameter = piSelectionID.HasValue ?
                new ObjectParameter("piSelectionID", piSelectionID) :
                new ObjectParameter("piSelectionID", typeof(int));
    
            var piStartRowParameter = piStartRow.HasValue ?
                new ObjectParameter("piStartRow", piStartRow) :
                new ObjectParameter("piStartRow", typeof(int));
    
            var piMaxRowsParameter = piMaxRows.HasValue ?
                new ObjectParameter("piMaxRows", piMaxRows) :
                new ObjectParameter("piMaxRows", typeof(int));
    
            var psSortExpressionParameter = psSortExpression != null ?
                new ObjectParameter("psSortExpression", psSortExpression) :
                new ObjectParameter("psSortExpression", typeof(string));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Data_Paged_ForGraph_Variables_Result>("sproc_WEB_Selection_Data_Paged_ForGraph_Variables", piSelectionIDParameter, piStartRowParameter, piMaxRowsParameter, psSortExpressionParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with the procedure name alone, and the
        /// rows come back as sproc_WEB_Selection_List_Result objects.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_List_Result> sproc_WEB_Selection_List()
        {
            // Casting to IObjectContextAdapter exposes the ObjectContext behind this DbContext,
            // which is where ExecuteFunction is defined.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_List_Result>("sproc_WEB_Selection_List");
        }
    
        /// <summary>
        /// Returns sample-point rows for one selection, with sCulture forwarded as text alongside
        /// plSelectionID.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_List_SamplePoint_Result> sproc_WEB_Selection_List_SamplePoint(Nullable<int> plSelectionID, string sCulture)
        {
            // The selection identifier is bound here under the name plSelectionID, not
            // piSelectionID as in the paged methods, so each method's names must follow its own
            // procedure.
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_List_SamplePoint_Result>("sproc_WEB_Selection_List_SamplePoint", plSelectionIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Single-argument variant that returns sproc_WEB_Selection_Site_List_Result rows. A null
        /// plSelectionID is sent as a typed null rather than being rejected here.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Site_List_Result> sproc_WEB_Selection_Site_List(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Site_List_Result>("sproc_WEB_Selection_Site_List", plSelectionIDParameter);
        }
    
        /// <summary>
        /// The procedure returns no mapped rows, so the non-generic ExecuteFunction is used. Its
        /// integer result, the affected-row count reported by the provider, is returned unchanged.
        /// </summary>
        public virtual int sproc_WEB_Selection_UpdateDateStartDateEndComplete(Nullable<int> plSelectionID, Nullable<System.DateTime> pdtStart, Nullable<System.DateTime> pdtEnd, Nullable<System.DateTime> pdtUpdate, Nullable<int> lDateOption, Nullable<int> lDateMultiple, Nullable<int> lDateUnitsID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            // Each date parameter is created with typeof(System.DateTime) when empty, so a missing
            // start, end or update date still carries a date type. pdtStart and pdtEnd are not
            // compared with each other here.
            var pdtStartParameter = pdtStart.HasValue ?
                new ObjectParameter("pdtStart", pdtStart) :
                new ObjectParameter("pdtStart", typeof(System.DateTime));
    
            var pdtEndParameter = pdtEnd.HasValue ?
                new ObjectParameter("pdtEnd", pdtEnd) :
                new ObjectParameter("pdtEnd", typeof(System.DateTime));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            // lDateOption, lDateMultiple and lDateUnitsID are plain integers passed through
            // unchanged; their allowed values are decided by the procedure.
            var lDateOptionParameter = lDateOption.HasValue ?
                new ObjectParameter("lDateOption", lDateOption) :
                new ObjectParameter("lDateOption", typeof(int));
    
            var lDateMultipleParameter = lDateMultiple.HasValue ?
                new ObjectParameter("lDateMultiple", lDateMultiple) :
                new ObjectParameter("lDateMultiple", typeof(int));
    
            var lDateUnitsIDParameter = lDateUnitsID.HasValue ?
                new ObjectParameter("lDateUnitsID", lDateUnitsID) :
                new ObjectParameter("lDateUnitsID", typeof(int));
    
            // Returns the integer from ExecuteFunction directly. Nothing is caught here, so a
            // procedure error propagates to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Selection_UpdateDateStartDateEndComplete", plSelectionIDParameter, pdtStartParameter, pdtEndParameter, pdtUpdateParameter, lDateOptionParameter, lDateMultipleParameter, lDateUnitsIDParameter);
        }
    
        /// <summary>
        /// plThresholdInstanceID arrives as an ObjectParameter that the caller builds, not as a
        /// nullable value. This lets the caller read back whatever value the procedure writes to
        /// it. The caller must create it with the name plThresholdInstanceID and a suitable type.
        /// </summary>
        public virtual int sproc_WEB_TblThresholdInstance_Save(ObjectParameter plThresholdInstanceID, Nullable<int> plThresholdLevelID, Nullable<int> plSamplePointID, Nullable<int> plVariableID, Nullable<double> pdLowerLimit, Nullable<double> pdUpperLimit, Nullable<System.DateTime> pdtDateStart, Nullable<System.DateTime> pdtDateEnd, string psName, string psAction, string psComment, Nullable<int> plThresholdLevelTypeID, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<int> plThresholdRuleID)
        {
            var plThresholdLevelIDParameter = plThresholdLevelID.HasValue ?
                new ObjectParameter("plThresholdLevelID", plThresholdLevelID) :
                new ObjectParameter("plThresholdLevelID", typeof(int));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            // The lower and upper limits are bound as double and forwarded without any check that
            // the lower one does not exceed the upper one; either may be null.
            var pdLowerLimitParameter = pdLowerLimit.HasValue ?
                new ObjectParameter("pdLowerLimit", pdLowerLimit) :
                new ObjectParameter("pdLowerLimit", typeof(double));
    
            var pdUpperLimitParameter = pdUpperLimit.HasValue ?
                new ObjectParameter("pdUpperLimit", pdUpperLimit) :
                new ObjectParameter("pdUpperLimit", typeof(double));
    
            var pdtDateStartParameter = pdtDateStart.HasValue ?
                new ObjectParameter("pdtDateStart", pdtDateStart) :
                new ObjectParameter("pdtDateStart", typeof(System.DateTime));
    
            var pdtDateEndParameter = pdtDateEnd.HasValue ?
                new ObjectParameter("pdtDateEnd", pdtDateEnd) :
                new ObjectParameter("pdtDateEnd", typeof(System.DateTime));
    
            // psName, psAction and psComment each fall back to a string-typed parameter when null,
            // so an omitted text field reaches the procedure as a database null.
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            var psActionParameter = psAction != null ?
                new ObjectParameter("psAction", psAction) :
                new ObjectParameter("psAction", typeof(string));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            var plThresholdLevelTypeIDParameter = plThresholdLevelTypeID.HasValue ?
                new ObjectParameter("plThresholdLevelTypeID", plThresholdLevelTypeID) :
                new ObjectParameter("plThresholdLevelTypeID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // pdtUpdate comes from the caller rather than from the clock, so the recorded update
            // time is whatever the caller supplies.
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            // plThresholdInstanceID is passed exactly as received, first in the list, and the
            // caller keeps its reference. After ExecuteFunction returns, that same object holds
            // any value the procedure wrote back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_TblThresholdInstance_Save", plThresholdInstanceID, plThresholdLevelIDParameter, plSamplePointIDParameter, plVariableIDParameter, pdLowerLimitParameter, pdUpperLimitParameter, pdtDateStartParameter, pdtDateEndParameter, psNameParameter, psActionParameter, psCommentParameter, plThresholdLevelTypeIDParameter, plUpdateUserIDParameter, pdtUpdateParameter, plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// Takes the same arguments as sproc_WEB_TblThresholdInstance_Save plus psActionChoose,
        /// placed between pdtUpdate and plThresholdRuleID, and calls a separate procedure.
        /// </summary>
        public virtual int sproc_WEB_TblThresholdInstance_Save_2(ObjectParameter plThresholdInstanceID, Nullable<int> plThresholdLevelID, Nullable<int> plSamplePointID, Nullable<int> plVariableID, Nullable<double> pdLowerLimit, Nullable<double> pdUpperLimit, Nullable<System.DateTime> pdtDateStart, Nullable<System.DateTime> pdtDateEnd, string psName, string psAction, string psComment, Nullable<int> plThresholdLevelTypeID, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<int> psActionChoose, Nullable<int> plThresholdRuleID)
        {
            var plThresholdLevelIDParameter = plThresholdLevelID.HasValue ?
                new ObjectParameter("plThresholdLevelID", plThresholdLevelID) :
                new ObjectParameter("plThresholdLevelID", typeof(int));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var pdLowerLimitParameter = pdLowerLimit.HasValue ?
                new ObjectParameter("pdLowerLimit", pdLowerLimit) :
                new ObjectParameter("pdLowerLimit", typeof(double));
    
            var pdUpperLimitParameter = pdUpperLimit.HasValue ?
                new ObjectParameter("pdUpperLimit", pdUpperLimit) :
                new ObjectParameter("pdUpperLimit", typeof(double));
    
            var pdtDateStartParameter = pdtDateStart.HasValue ?
                new ObjectParameter("pdtDateStart", pdtDateStart) :
                new ObjectParameter("pdtDateStart", typeof(System.DateTime));
    
            var pdtDateEndParameter = pdtDateEnd.HasValue ?
                new ObjectParameter("pdtDateEnd", pdtDateEnd) :
                new ObjectParameter("pdtDateEnd", typeof(System.DateTime));
    
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            var psActionParameter = psAction != null ?
                new ObjectParameter("psAction", psAction) :
                new ObjectParameter("psAction", typeof(string));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            var plThresholdLevelTypeIDParameter = plThresholdLevelTypeID.HasValue ?
                new ObjectParameter("plThresholdLevelTypeID", plThresholdLevelTypeID) :
                new ObjectParameter("plThresholdLevelTypeID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            // psActionChoose is bound as int, so a null becomes an int-typed parameter with no
            // value.
            var psActionChooseParameter = psActionChoose.HasValue ?
                new ObjectParameter("psActionChoose", psActionChoose) :
                new ObjectParameter("psActionChoose", typeof(int));
    
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            // Sixteen parameters are sent. The shared plThresholdInstanceID object behaves as in
            // the first save method, so its value can be read after the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_TblThresholdInstance_Save_2", plThresholdInstanceID, plThresholdLevelIDParameter, plSamplePointIDParameter, plVariableIDParameter, pdLowerLimitParameter, pdUpperLimitParameter, pdtDateStartParameter, pdtDateEndParameter, psNameParameter, psActionParameter, psCommentParameter, plThresholdLevelTypeIDParameter, plUpdateUserIDParameter, pdtUpdateParameter, psActionChooseParameter, plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// Returns the limit rows for one sample point and variable as
        /// sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval_Result objects. If both
        /// identifiers are null, both reach the procedure as database nulls.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval_Result> sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval(Nullable<int> plSamplePointID, Nullable<int> plVariableID)
        {
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval_Result>("sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval", plSamplePointIDParameter, plVariableIDParameter);
        }
    
        /// <summary>
        /// Parameterless read that returns the rows of sproc_WEB_ThresholdTable_Select as result
        /// objects. As with every ObjectResult here, they can be iterated only once.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_ThresholdTable_Select_Result> sproc_WEB_ThresholdTable_Select()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ThresholdTable_Select_Result>("sproc_WEB_ThresholdTable_Select");
        }
    
        /// <summary>
        /// Forwards eight values to sproc_WEB_VariableSaveRestoreFromGrid: a position value, the
        /// variable identifier, long and short names, unit, physical range and updating user. It
        /// returns the integer from ExecuteFunction.
        /// </summary>
        public virtual int sproc_WEB_VariableSaveRestoreFromGrid(Nullable<int> webpsPositionUpdate, Nullable<int> webplVariableID, string webpsLongName, string webpsShortName, Nullable<int> webplUnitID, Nullable<double> webpdPhysicalMin, Nullable<double> webpdPhysicalMax, string webplUpdateUser)
        {
            var webpsPositionUpdateParameter = webpsPositionUpdate.HasValue ?
                new ObjectParameter("webpsPositionUpdate", webpsPositionUpdate) :
                new ObjectParameter("webpsPositionUpdate", typeof(int));
    
            var webplVariableIDParameter = webplVariableID.HasValue ?
                new ObjectParameter("webplVariableID", webplVariableID) :
                new ObjectParameter("webplVariableID", typeof(int));
    
            var webpsLongNameParameter = webpsLongName != null ?
                new ObjectParameter("webpsLongName", webpsLongName) :
                new ObjectParameter("webpsLongName", typeof(string));
    
            var webpsShortNameParameter = webpsShortName != null ?
                new ObjectParameter("webpsShortName", webpsShortName) :
                new ObjectParameter("webpsShortName", typeof(string));
    
            var webplUnitIDParameter = webplUnitID.HasValue ?
                new ObjectParameter("webplUnitID", webplUnitID) :
                new ObjectParameter("webplUnitID", typeof(int));
    
            // webpdPhysicalMin and webpdPhysicalMax are sent as doubles, with no check that the
            // minimum is below the maximum.
            var webpdPhysicalMinParameter = webpdPhysicalMin.HasValue ?
                new ObjectParameter("webpdPhysicalMin", webpdPhysicalMin) :
                new ObjectParameter("webpdPhysicalMin", typeof(double));
    
            var webpdPhysicalMaxParameter = webpdPhysicalMax.HasValue ?
                new ObjectParameter("webpdPhysicalMax", webpdPhysicalMax) :
                new ObjectParameter("webpdPhysicalMax", typeof(double));
    
            // Unlike plUpdateUserID in the save and delete methods, webplUpdateUser is a string,
            // so it gets a string-typed null when missing.
            var webplUpdateUserParameter = webplUpdateUser != null ?
                new ObjectParameter("webplUpdateUser", webplUpdateUser) :
                new ObjectParameter("webplUpdateUser", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_VariableSaveRestoreFromGrid", webpsPositionUpdateParameter, webplVariableIDParameter, webpsLongNameParameter, webpsShortNameParameter, webplUnitIDParameter, webpdPhysicalMinParameter, webpdPhysicalMaxParameter, webplUpdateUserParameter);
        }
    
        /// <summary>
        /// Returns column detail rows for one batch. A null plBatchID is not rejected and becomes
        /// an int-typed null.
        /// </summary>
        public virtual ObjectResult<usp_Batch_Columns_ListDetails_Result> usp_Batch_Columns_ListDetails(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_Columns_ListDetails_Result>("usp_Batch_Columns_ListDetails", plBatchIDParameter);
        }
    
        /// <summary>
        /// Passes a source identifier, an updating user and a status to sp_DeleteSource and returns
        /// the integer from ExecuteFunction. The status is a byte, so only values 0 to 255 can be
        /// passed.
        /// </summary>
        public virtual int sp_DeleteSource(Nullable<int> plSourceID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // An empty status becomes a byte-typed parameter, matching the byte type of a supplied
            // value.
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteSource", plSourceIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Same three-parameter shape as sp_DeleteSource, applied to a threshold identifier.
        /// </summary>
        public virtual int sp_DeleteThreshold(Nullable<int> plThresholdID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteThreshold", plThresholdIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Parameterless call that returns sp_List_Aggregate_Result rows.
        /// </summary>
        public virtual ObjectResult<sp_List_Aggregate_Result> sp_List_Aggregate()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_List_Aggregate_Result>("sp_List_Aggregate");
        }
    
        /// <summary>
        /// Lists sample-point rows for one threshold. The next two methods call different
        /// procedures keyed by the same plThresholdID.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByThreshold_Result> sp_ListSamplePointByThreshold(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByThreshold_Result>("sp_ListSamplePointByThreshold", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Takes the same plThresholdID as the method above but calls
        /// sp_ListSamplePointByThresholdUnselected, which returns its own result type.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByThresholdUnselected_Result> sp_ListSamplePointByThresholdUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByThresholdUnselected_Result>("sp_ListSamplePointByThresholdUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Adds a psText string to the threshold identifier. A null search text becomes a
        /// string-typed null, so any filtering by it is left entirely to the procedure.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByThresholdUnselectedFastForSearch_Result> sp_ListSamplePointByThresholdUnselectedFastForSearch(Nullable<int> plThresholdID, string psText)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            var psTextParameter = psText != null ?
                new ObjectParameter("psText", psText) :
                new ObjectParameter("psText", typeof(string));
    
            // Both parameters go to the procedure in one call, and the result is a once-only
            // ObjectResult like the others.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByThresholdUnselectedFastForSearch_Result>("sp_ListSamplePointByThresholdUnselectedFastForSearch", plThresholdIDParameter, psTextParameter);
        }
    }
}
