/*
 * Exposes database stored procedures as typed methods on the MPEntities Entity Framework context,
 * one method per procedure, all routed through the underlying ObjectContext.ExecuteFunction. The
 * parameterless list methods simply name their procedure. The other methods first turn each C#
 * argument into an ObjectParameter: a value when one is given, or a typed empty parameter when the
 * argument is null, which sends a database null. Methods with a result type return an ObjectResult
 * of rows mapped to that type. The int-returning methods return the count reported by
 * ExecuteFunction, and the save methods also pass a caller-owned ObjectParameter through unchanged
 * so that the caller can read back any value written to it.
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
        /// Takes no arguments, so the procedure is called with an empty parameter list.
        /// ExecuteFunction runs it when this method is called, and the returned ObjectResult can be
        /// enumerated only once, so a caller that needs the rows twice must copy them, for example
        /// with ToList.
        /// </summary>
        public virtual ObjectResult<sp_ListGroupMulti_Result> sp_ListGroupMulti()
        {
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the only way
            // to reach ObjectContext from inside the context. The string must equal a function
            // import name in the model, or the call fails at run time instead of at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListGroupMulti_Result>("sp_ListGroupMulti");
        }

        /// <summary>
        /// Same shape as sp_ListGroupMulti. Each row is materialised as sp_ListOptions_Result
        /// through the result mapping of the function import.
        /// </summary>
        public virtual ObjectResult<sp_ListOptions_Result> sp_ListOptions()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListOptions_Result>("sp_ListOptions");
        }

        /// <summary>
        /// Parameterless list call. Compare it with sp_ListPictureFast below, which takes a
        /// plLinkTypeID filter and maps to a different result type, sp_ListPictureFast_Result.
        /// </summary>
        public virtual ObjectResult<sp_ListPicture_Result> sp_ListPicture()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListPicture_Result>("sp_ListPicture");
        }

        /// <summary>
        /// A null plLinkTypeID does not skip the parameter; the parameter is still sent, with a
        /// null value. For example, passing 3 sends plLinkTypeID = 3, while passing null sends
        /// plLinkTypeID = NULL, and the procedure decides what that means.
        /// </summary>
        public virtual ObjectResult<sp_ListPictureFast_Result> sp_ListPictureFast(Nullable<int> plLinkTypeID)
        {
            // Without a value, ObjectParameter cannot infer a type, so typeof(int) is given
            // explicitly. This lets Entity Framework build a correctly typed null parameter
            // instead of failing on an untyped null.
            var plLinkTypeIDParameter = plLinkTypeID.HasValue ?
                new ObjectParameter("plLinkTypeID", plLinkTypeID) :
                new ObjectParameter("plLinkTypeID", typeof(int));
    
            // The parameter name "plLinkTypeID" must match the function import's parameter name,
            // because the parameter is bound by that name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListPictureFast_Result>("sp_ListPictureFast", plLinkTypeIDParameter);
        }

        /// <summary>
        /// Each argument is wrapped on its own, so any mix is valid. For example, (5, null) sends
        /// plGroupID = 5 and plSiteID = NULL.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByGroupFast_Result> sp_ListSamplePointByGroupFast(Nullable<int> plGroupID, Nullable<int> plSiteID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            // Built the same way as plGroupID. A null plSiteID produces a typed int parameter with
            // no value.
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            // Both parameters are passed to ExecuteFunction, and the result is an ObjectResult
            // that is read forward only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByGroupFast_Result>("sp_ListSamplePointByGroupFast", plGroupIDParameter, plSiteIDParameter);
        }

        /// <summary>
        /// Takes only the group key. The same null-to-typed-parameter rule applies to plGroupID.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByGroupUnselected_Result> sp_ListSamplePointByGroupUnselected(Nullable<int> plGroupID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByGroupUnselected_Result>("sp_ListSamplePointByGroupUnselected", plGroupIDParameter);
        }

        /// <summary>
        /// Single-filter call. A null plSiteID is forwarded as a database null rather than being
        /// rejected here.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointBySite_Result> sp_ListSamplePointBySite(Nullable<int> plSiteID)
        {
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointBySite_Result>("sp_ListSamplePointBySite", plSiteIDParameter);
        }

        /// <summary>
        /// The arguments here are ordered site first, then group, which is the reverse of
        /// sp_ListSamplePointByGroupFast. Because both arguments are Nullable&lt;int&gt;, swapping
        /// them at a call site still compiles, so check the order when calling.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointBySiteUnselectedInGroup_Result> sp_ListSamplePointBySiteUnselectedInGroup(Nullable<int> plSiteID, Nullable<int> plGroupID)
        {
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointBySiteUnselectedInGroup_Result>("sp_ListSamplePointBySiteUnselectedInGroup", plSiteIDParameter, plGroupIDParameter);
        }

        /// <summary>
        /// Parameterless call, with the same one-pass ObjectResult behaviour as the other list
        /// methods.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointFast_Result> sp_ListSamplePointFast()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointFast_Result>("sp_ListSamplePointFast");
        }

        public virtual ObjectResult<sp_ListSamplePointType_Result> sp_ListSamplePointType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointType_Result>("sp_ListSamplePointType");
        }

        /// <summary>
        /// plStatusFilterID follows the same null handling: null becomes a typed int parameter with
        /// no value.
        /// </summary>
        public virtual ObjectResult<sp_ListSites_Result> sp_ListSites(Nullable<int> plStatusFilterID)
        {
            var plStatusFilterIDParameter = plStatusFilterID.HasValue ?
                new ObjectParameter("plStatusFilterID", plStatusFilterID) :
                new ObjectParameter("plStatusFilterID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSites_Result>("sp_ListSites", plStatusFilterIDParameter);
        }

        public virtual ObjectResult<sp_ListSource_Result> sp_ListSource()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSource_Result>("sp_ListSource");
        }

        /// <summary>
        /// sp_ListSourceByFamily and sp_ListSourceNotInFamily take the same single plSourceFamilyID
        /// argument and differ only in the procedure name and the result type.
        /// </summary>
        public virtual ObjectResult<sp_ListSourceByFamily_Result> sp_ListSourceByFamily(Nullable<int> plSourceFamilyID)
        {
            var plSourceFamilyIDParameter = plSourceFamilyID.HasValue ?
                new ObjectParameter("plSourceFamilyID", plSourceFamilyID) :
                new ObjectParameter("plSourceFamilyID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSourceByFamily_Result>("sp_ListSourceByFamily", plSourceFamilyIDParameter);
        }

        public virtual ObjectResult<sp_ListSourceNotInFamily_Result> sp_ListSourceNotInFamily(Nullable<int> plSourceFamilyID)
        {
            var plSourceFamilyIDParameter = plSourceFamilyID.HasValue ?
                new ObjectParameter("plSourceFamilyID", plSourceFamilyID) :
                new ObjectParameter("plSourceFamilyID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSourceNotInFamily_Result>("sp_ListSourceNotInFamily", plSourceFamilyIDParameter);
        }

        /// <summary>
        /// The parameterless calls sp_ListSuite, sp_ListThresholdLevelType, sp_ListUnits and
        /// sp_ListVariable each just name their procedure and map the rows to their own result
        /// type.
        /// </summary>
        public virtual ObjectResult<sp_ListSuite_Result> sp_ListSuite()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSuite_Result>("sp_ListSuite");
        }

        public virtual ObjectResult<sp_ListThresholdLevelType_Result> sp_ListThresholdLevelType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListThresholdLevelType_Result>("sp_ListThresholdLevelType");
        }

        public virtual ObjectResult<sp_ListUnits_Result> sp_ListUnits()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListUnits_Result>("sp_ListUnits");
        }

        public virtual ObjectResult<sp_ListVariable_Result> sp_ListVariable()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariable_Result>("sp_ListVariable");
        }

        /// <summary>
        /// plSuiteID is wrapped the same way in sp_ListVariableBySuite,
        /// sp_ListVariableUnselectedBySuite, sp_LoadSuite and sp_RemoveSuiteVariables.
        /// </summary>
        public virtual ObjectResult<sp_ListVariableBySuite_Result> sp_ListVariableBySuite(Nullable<int> plSuiteID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariableBySuite_Result>("sp_ListVariableBySuite", plSuiteIDParameter);
        }

        public virtual ObjectResult<sp_ListVariableUnselectedBySuite_Result> sp_ListVariableUnselectedBySuite(Nullable<int> plSuiteID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariableUnselectedBySuite_Result>("sp_ListVariableUnselectedBySuite", plSuiteIDParameter);
        }

        /// <summary>
        /// The load methods sp_LoadBatch, sp_LoadData, sp_LoadGroup, sp_LoadPicture, sp_LoadSite,
        /// sp_LoadSuite and sp_LoadUser each take one nullable key and still return an
        /// ObjectResult. Any number of rows the procedure yields is passed through to the caller
        /// without being reduced to a single row here.
        /// </summary>
        public virtual ObjectResult<sp_LoadBatch_Result> sp_LoadBatch(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadBatch_Result>("sp_LoadBatch", plBatchIDParameter);
        }

        public virtual ObjectResult<sp_LoadData_Result> sp_LoadData(Nullable<int> plDataID)
        {
            var plDataIDParameter = plDataID.HasValue ?
                new ObjectParameter("plDataID", plDataID) :
                new ObjectParameter("plDataID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadData_Result>("sp_LoadData", plDataIDParameter);
        }

        public virtual ObjectResult<sp_LoadGroup_Result> sp_LoadGroup(Nullable<int> plGroupID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadGroup_Result>("sp_LoadGroup", plGroupIDParameter);
        }

        public virtual ObjectResult<sp_LoadPicture_Result> sp_LoadPicture(Nullable<int> plPictureID)
        {
            var plPictureIDParameter = plPictureID.HasValue ?
                new ObjectParameter("plPictureID", plPictureID) :
                new ObjectParameter("plPictureID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadPicture_Result>("sp_LoadPicture", plPictureIDParameter);
        }

        /// <summary>
        /// Mixes one int key with two strings, and each argument is wrapped independently. For
        /// example, (null, "A", null) sends plSamplePointID = NULL, psLongName = "A" and
        /// psSiteLongName = NULL.
        /// </summary>
        public virtual ObjectResult<sp_LoadSamplePoint_Result> sp_LoadSamplePoint(Nullable<int> plSamplePointID, string psLongName, string psSiteLongName)
        {
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            // Strings are tested with != null rather than HasValue. Only null becomes a database
            // null, so an empty string is sent as an empty string value.
            var psLongNameParameter = psLongName != null ?
                new ObjectParameter("psLongName", psLongName) :
                new ObjectParameter("psLongName", typeof(string));
    
            var psSiteLongNameParameter = psSiteLongName != null ?
                new ObjectParameter("psSiteLongName", psSiteLongName) :
                new ObjectParameter("psSiteLongName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadSamplePoint_Result>("sp_LoadSamplePoint", plSamplePointIDParameter, psLongNameParameter, psSiteLongNameParameter);
        }

        public virtual ObjectResult<sp_LoadSite_Result> sp_LoadSite(Nullable<int> plSiteID)
        {
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadSite_Result>("sp_LoadSite", plSiteIDParameter);
        }

        /// <summary>
        /// The same int-plus-string pattern as sp_LoadSamplePoint, with plSourceID and psName each
        /// independently null or set.
        /// </summary>
        public virtual ObjectResult<sp_LoadSource_Result> sp_LoadSource(Nullable<int> plSourceID, string psName)
        {
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadSource_Result>("sp_LoadSource", plSourceIDParameter, psNameParameter);
        }

        public virtual ObjectResult<sp_LoadSuite_Result> sp_LoadSuite(Nullable<int> plSuiteID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadSuite_Result>("sp_LoadSuite", plSuiteIDParameter);
        }

        public virtual ObjectResult<sp_LoadUser_Result> sp_LoadUser(Nullable<int> plUserID)
        {
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadUser_Result>("sp_LoadUser", plUserIDParameter);
        }

        /// <summary>
        /// psLongName is wrapped with the same != null test, so the variable key and the name can
        /// each be null or set in any combination.
        /// </summary>
        public virtual ObjectResult<sp_LoadVariable_Result> sp_LoadVariable(Nullable<int> plVariableID, string psLongName)
        {
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var psLongNameParameter = psLongName != null ?
                new ObjectParameter("psLongName", psLongName) :
                new ObjectParameter("psLongName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadVariable_Result>("sp_LoadVariable", plVariableIDParameter, psLongNameParameter);
        }

        /// <summary>
        /// Uses the non-generic ExecuteFunction, so no rows are materialised. The returned int is
        /// the count reported by the database for the call, not a value produced by the procedure.
        /// </summary>
        public virtual int sp_RemoveSuiteVariables(Nullable<int> plSuiteID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_RemoveSuiteVariables", plSuiteIDParameter);
        }

        /// <summary>
        /// psObjectType is a string and the two IDs are nullable ints. Each one is sent as a
        /// database null when it is missing.
        /// </summary>
        public virtual int sp_RestoreObject(string psObjectType, Nullable<int> plObjectID, Nullable<int> plUpdateUserID)
        {
            var psObjectTypeParameter = psObjectType != null ?
                new ObjectParameter("psObjectType", psObjectType) :
                new ObjectParameter("psObjectType", typeof(string));
    
            var plObjectIDParameter = plObjectID.HasValue ?
                new ObjectParameter("plObjectID", plObjectID) :
                new ObjectParameter("plObjectID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // As with sp_RemoveSuiteVariables, the result is only the reported count, so no rows
            // are read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_RestoreObject", psObjectTypeParameter, plObjectIDParameter, plUpdateUserIDParameter);
        }

        /// <summary>
        /// plAliasID is an ObjectParameter that the caller creates and owns, and it is handed to
        /// ExecuteFunction without being wrapped. The caller must name it "plAliasID" and give it a
        /// value or a type, and afterwards can read its Value to see whatever the procedure wrote
        /// back.
        /// </summary>
        public virtual int sp_SaveAlias(ObjectParameter plAliasID, string pstrAliasKey, string pstrAliasType, Nullable<int> plAutoImportID, string pstrReplacementValue, Nullable<System.DateTime> pdtUpdate, Nullable<int> plUpdateUserID)
        {
            var pstrAliasKeyParameter = pstrAliasKey != null ?
                new ObjectParameter("pstrAliasKey", pstrAliasKey) :
                new ObjectParameter("pstrAliasKey", typeof(string));
    
            var pstrAliasTypeParameter = pstrAliasType != null ?
                new ObjectParameter("pstrAliasType", pstrAliasType) :
                new ObjectParameter("pstrAliasType", typeof(string));
    
            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));
    
            var pstrReplacementValueParameter = pstrReplacementValue != null ?
                new ObjectParameter("pstrReplacementValue", pstrReplacementValue) :
                new ObjectParameter("pstrReplacementValue", typeof(string));
    
            // DateTime arguments follow the same rule, so a null pdtUpdate becomes a typed
            // System.DateTime parameter with no value.
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // The caller's plAliasID object goes first, followed by the six parameters built in
            // this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveAlias", plAliasID, pstrAliasKeyParameter, pstrAliasTypeParameter, plAutoImportIDParameter, pstrReplacementValueParameter, pdtUpdateParameter, plUpdateUserIDParameter);
        }

        /// <summary>
        /// Follows the same pattern as sp_SaveAlias. plGroupID is supplied as a ready-made
        /// ObjectParameter by the caller, while the other seven arguments are wrapped here, with
        /// null mapped to a typed empty parameter.
        /// </summary>
        public virtual int sp_SaveGroup(ObjectParameter plGroupID, string psLongName, string psShortName, Nullable<int> plSiteID, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, string psComment, Nullable<int> plContactID)
        {
            var psLongNameParameter = psLongName != null ?
                new ObjectParameter("psLongName", psLongName) :
                new ObjectParameter("psLongName", typeof(string));
    
            var psShortNameParameter = psShortName != null ?
                new ObjectParameter("psShortName", psShortName) :
                new ObjectParameter("psShortName", typeof(string));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            // plContactID is the last argument and is wrapped like the other nullable ints before
            // the call.
            var plContactIDParameter = plContactID.HasValue ?
                new ObjectParameter("plContactID", plContactID) :
                new ObjectParameter("plContactID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveGroup", plGroupID, psLongNameParameter, psShortNameParameter, plSiteIDParameter, plUpdateUserIDParameter, pdtUpdateParameter, psCommentParameter, plContactIDParameter);
        }

        /// <summary>
        /// Takes fourteen arguments. plPictureID is passed through as the caller's own
        /// ObjectParameter, and the remaining strings, doubles, DateTimes and ints are each
        /// wrapped, so any subset of them can be null.
        /// </summary>
        public virtual int sp_SavePicture(ObjectParameter plPictureID, string psDescription, string psFilename, string psFileDisplay, Nullable<double> pdX_BR, Nullable<double> pdY_BR, Nullable<double> pdZ, Nullable<double> pdX_TL, Nullable<double> pdY_TL, string psAuthor, Nullable<System.DateTime> pdtDate, Nullable<System.DateTime> pdtUpdate, Nullable<int> plUpdateUserID, Nullable<int> plEmbeddedFileID)
        {
            var psDescriptionParameter = psDescription != null ?
                new ObjectParameter("psDescription", psDescription) :
                new ObjectParameter("psDescription", typeof(string));
    
            var psFilenameParameter = psFilename != null ?
                new ObjectParameter("psFilename", psFilename) :
                new ObjectParameter("psFilename", typeof(string));
    
            var psFileDisplayParameter = psFileDisplay != null ?
                new ObjectParameter("psFileDisplay", psFileDisplay) :
                new ObjectParameter("psFileDisplay", typeof(string));
    
            // The five coordinate-like doubles, pdX_BR, pdY_BR, pdZ, pdX_TL and pdY_TL, each use
            // typeof(double) when null, so a missing value is sent as a null double rather than as
            // 0.
            var pdX_BRParameter = pdX_BR.HasValue ?
                new ObjectParameter("pdX_BR", pdX_BR) :
                new ObjectParameter("pdX_BR", typeof(double));
    
            var pdY_BRParameter = pdY_BR.HasValue ?
                new ObjectParameter("pdY_BR", pdY_BR) :
                new ObjectParameter("pdY_BR", typeof(double));
    
            var pdZParameter = pdZ.HasValue ?
                new ObjectParameter("pdZ", pdZ) :
                new ObjectParameter("pdZ", typeof(double));
    
            var pdX_TLParameter = pdX_TL.HasValue ?
                new ObjectParameter("pdX_TL", pdX_TL) :
                new ObjectParameter("pdX_TL", typeof(double));
    
            var pdY_TLParameter = pdY_TL.HasValue ?
                new ObjectParameter("pdY_TL", pdY_TL) :
                new ObjectParameter("pdY_TL", typeof(double));
    
            var psAuthorParameter = psAuthor != null ?
                new ObjectParameter("psAuthor", psAuthor) :
                new ObjectParameter("psAuthor", typeof(string));
    
            // pdtDate and pdtUpdate are separate DateTime parameters, and either can be null
            // independently of the other.
            var pdtDateParameter = pdtDate.HasValue ?
                new ObjectParameter("pdtDate", pdtDate) :
                new ObjectParameter("pdtDate", typeof(System.DateTime));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plEmbeddedFileIDParameter = plEmbeddedFileID.HasValue ?
                new ObjectParameter("plEmbeddedFileID", plEmbeddedFileID) :
                new ObjectParameter("plEmbeddedFileID", typeof(int));
    
            // Every argument is forwarded, with the caller's plPictureID object first. The
            // returned int is the count reported by the database, so read plPictureID.Value for
            // any value the procedure wrote back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SavePicture", plPictureID, psDescriptionParameter, psFilenameParameter, psFileDisplayParameter, pdX_BRParameter, pdY_BRParameter, pdZParameter, pdX_TLParameter, pdY_TLParameter, psAuthorParameter, pdtDateParameter, pdtUpdateParameter, plUpdateUserIDParameter, plEmbeddedFileIDParameter);
        }
    }
}
