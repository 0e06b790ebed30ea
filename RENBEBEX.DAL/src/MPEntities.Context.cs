/*
 * Gives the rest of the program one unit-of-work object for the database: a set of typed
 * collections over its tables and views, plus one wrapper per stored procedure. The mapping
 * between classes and tables is not built in code, so the context has to be created with a
 * connection string that carries model metadata. Each procedure wrapper turns its nullable C#
 * arguments into named ObjectParameter values and hands them to the underlying ObjectContext,
 * which runs the matching function import. Wrappers return either the affected-row count or a
 * single-pass result stream. A context instance is not shared state across threads and should be
 * disposed by whoever creates it.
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
        /// Uses the given string as is; it may be a full connection string or a "name=..."
        /// reference, but it must carry the entity model metadata, otherwise model building falls
        /// into OnModelCreating and throws.
        /// </summary>
        public MPEntities(string connectionString)
            : base(connectionString)
        {
        }
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string called MPEntities in
        /// the application's configuration file, and construction fails if no such entry exists
        /// rather than falling back to a database guessed from the class name.
        /// </summary>
        public MPEntities()
            : base("name=MPEntities")
        {
        }
    
        /// <summary>
        /// Is only reached when Entity Framework tries to build the model from the classes instead
        /// of loading it from the metadata in the connection string, which happens for example when
        /// a plain database connection string is supplied.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes a wrong connection string fail loudly at first use, instead of
            // letting Code First infer a model that may not match the real schema and then query
            // or create the wrong tables.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Every collection below is filled in by DbContext when the context is constructed, so the
        /// setters are for that and for test doubles; being virtual lets a mock or subclass replace
        /// any one set. Queries on a set are sent to the database only when enumerated, and added
        /// or changed entities reach it only on SaveChanges.
        /// </summary>
        public virtual DbSet<tblActionPlan> tblActionPlans { get; set; }
        public virtual DbSet<tblActionPlan_Breaches> tblActionPlan_Breaches { get; set; }
        public virtual DbSet<tblActionPlanAutoAction> tblActionPlanAutoActions { get; set; }
        public virtual DbSet<tblActionPlanTask> tblActionPlanTasks { get; set; }
        public virtual DbSet<tblActionPlanTaskStatu> tblActionPlanTaskStatus { get; set; }
        public virtual DbSet<tblActionPlanType> tblActionPlanTypes { get; set; }
        public virtual DbSet<tblActionPlanTypeTask> tblActionPlanTypeTasks { get; set; }
        /// <summary>
        /// The entity class and the property are named differently here (tblAlia and tblAlias), and
        /// likewise for other sets; code must use the class name for types and the property name
        /// for queries.
        /// </summary>
        public virtual DbSet<tblAlia> tblAlias { get; set; }
        public virtual DbSet<tblApplicationIntervalSetting> tblApplicationIntervalSettings { get; set; }
        public virtual DbSet<tblAutoImport> tblAutoImports { get; set; }
        public virtual DbSet<tblBatch> tblBatches { get; set; }
        public virtual DbSet<tblBatch_DataTable> tblBatch_DataTable { get; set; }
        public virtual DbSet<tblBatch_DataTable_Column> tblBatch_DataTable_Column { get; set; }
        public virtual DbSet<tblBatch_DataTable_Header_ResolvedVariables> tblBatch_DataTable_Header_ResolvedVariables { get; set; }
        public virtual DbSet<tblBatch_DataTable_Issue> tblBatch_DataTable_Issue { get; set; }
        public virtual DbSet<tblBatch_DataTable_Issue_Cells> tblBatch_DataTable_Issue_Cells { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedAnalysisDates> tblBatch_DataTable_ResolvedAnalysisDates { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedDates> tblBatch_DataTable_ResolvedDates { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedLabRef> tblBatch_DataTable_ResolvedLabRef { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedSamplePoints> tblBatch_DataTable_ResolvedSamplePoints { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedSampleRef> tblBatch_DataTable_ResolvedSampleRef { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedSampleTypes> tblBatch_DataTable_ResolvedSampleTypes { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedSites> tblBatch_DataTable_ResolvedSites { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedSources> tblBatch_DataTable_ResolvedSources { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedUnits> tblBatch_DataTable_ResolvedUnits { get; set; }
        public virtual DbSet<tblBatch_DataTable_ResolvedVariables> tblBatch_DataTable_ResolvedVariables { get; set; }
        public virtual DbSet<tblBusinessArea> tblBusinessAreas { get; set; }
        public virtual DbSet<tblContact> tblContacts { get; set; }
        public virtual DbSet<tblContactGroup> tblContactGroups { get; set; }
        public virtual DbSet<tblContactSelection> tblContactSelections { get; set; }
        public virtual DbSet<tblCustomForm> tblCustomForms { get; set; }
        public virtual DbSet<tblCustomForm_Schedule6_Breaches> tblCustomForm_Schedule6_Breaches { get; set; }
        public virtual DbSet<tblCustomForm_Selection> tblCustomForm_Selection { get; set; }
        public virtual DbSet<tblDashboard> tblDashboards { get; set; }
        public virtual DbSet<tblDashboardWidget> tblDashboardWidgets { get; set; }
        /// <summary>
        /// Several sets have a property name that differs from the table-style entity name by a
        /// plural ending, such as tblDatas, tblKeyInfoes and tblPolicies; renaming them breaks
        /// every query that refers to them.
        /// </summary>
        public virtual DbSet<tblData> tblDatas { get; set; }
        public virtual DbSet<tblDataType> tblDataTypes { get; set; }
        public virtual DbSet<tblDataWidget> tblDataWidgets { get; set; }
        public virtual DbSet<tblDBLog> tblDBLogs { get; set; }
        public virtual DbSet<tblEmailAccountSetting> tblEmailAccountSettings { get; set; }
        public virtual DbSet<tblEmbeddedFile> tblEmbeddedFiles { get; set; }
        public virtual DbSet<tblFieldLog> tblFieldLogs { get; set; }
        public virtual DbSet<tblGroup> tblGroups { get; set; }
        public virtual DbSet<tblImportData> tblImportDatas { get; set; }
        public virtual DbSet<tblKeyInfo> tblKeyInfoes { get; set; }
        public virtual DbSet<tblLinkSamplePointToGroup> tblLinkSamplePointToGroups { get; set; }
        public virtual DbSet<tblLinkSourceToSourceGroup> tblLinkSourceToSourceGroups { get; set; }
        public virtual DbSet<tblLinkVariableToSuite> tblLinkVariableToSuites { get; set; }
        public virtual DbSet<tblMonitoringSchedule> tblMonitoringSchedules { get; set; }
        public virtual DbSet<tblObligation_Condition> tblObligation_Condition { get; set; }
        public virtual DbSet<tblObligation_Condition_Type> tblObligation_Condition_Type { get; set; }
        public virtual DbSet<tblObligation_ConditionComplianceGrid> tblObligation_ConditionComplianceGrid { get; set; }
        public virtual DbSet<tblObligation_ConditionMonitoringSchedule> tblObligation_ConditionMonitoringSchedule { get; set; }
        public virtual DbSet<tblObligation_ConditionScheduledTask> tblObligation_ConditionScheduledTask { get; set; }
        public virtual DbSet<tblObligation_IssuingAuthority> tblObligation_IssuingAuthority { get; set; }
        public virtual DbSet<tblObligation_Picture> tblObligation_Picture { get; set; }
        public virtual DbSet<tblObligation_Type> tblObligation_Type { get; set; }
        public virtual DbSet<tblOption> tblOptions { get; set; }
        public virtual DbSet<tblPicture> tblPictures { get; set; }
        public virtual DbSet<tblPictureLayer> tblPictureLayers { get; set; }
        public virtual DbSet<tblPictureLayerSelection> tblPictureLayerSelections { get; set; }
        public virtual DbSet<tblPolicy> tblPolicies { get; set; }
        public virtual DbSet<tblSample> tblSamples { get; set; }
        public virtual DbSet<tblSamplePoint> tblSamplePoints { get; set; }
        public virtual DbSet<tblSampleType> tblSampleTypes { get; set; }
        public virtual DbSet<tblSelectedSamplePoint> tblSelectedSamplePoints { get; set; }
        public virtual DbSet<tblSelectedSite> tblSelectedSites { get; set; }
        public virtual DbSet<tblSelectedSuite> tblSelectedSuites { get; set; }
        public virtual DbSet<tblSelectedVariable> tblSelectedVariables { get; set; }
        public virtual DbSet<tblSelection> tblSelections { get; set; }
        public virtual DbSet<tblSelectionFolder> tblSelectionFolders { get; set; }
        public virtual DbSet<tblSelectionOutputFilter> tblSelectionOutputFilters { get; set; }
        public virtual DbSet<tblServiceStatu> tblServiceStatus { get; set; }
        public virtual DbSet<tblSite> tblSites { get; set; }
        public virtual DbSet<tblSiteGroup> tblSiteGroups { get; set; }
        public virtual DbSet<tblSource> tblSources { get; set; }
        public virtual DbSet<tblSourceGroup> tblSourceGroups { get; set; }
        public virtual DbSet<tblSourceGroupHistory> tblSourceGroupHistories { get; set; }
        public virtual DbSet<tblSourceHistory> tblSourceHistories { get; set; }
        public virtual DbSet<tblSpecial> tblSpecials { get; set; }
        public virtual DbSet<tblSuite> tblSuites { get; set; }
        public virtual DbSet<tblThreshold> tblThresholds { get; set; }
        public virtual DbSet<tblThresholdLevel> tblThresholdLevels { get; set; }
        public virtual DbSet<tblThresholdRule> tblThresholdRules { get; set; }
        public virtual DbSet<tblUnit> tblUnits { get; set; }
        public virtual DbSet<tblUser> tblUsers { get; set; }
        public virtual DbSet<tblVariable> tblVariables { get; set; }
        public virtual DbSet<tblVisitRecord> tblVisitRecords { get; set; }
        public virtual DbSet<tblVisitRecord_ExclusionList> tblVisitRecord_ExclusionList { get; set; }
        public virtual DbSet<tblVisitRecord_SamplePoint> tblVisitRecord_SamplePoint { get; set; }
        public virtual DbSet<tblVisitRecord_Site> tblVisitRecord_Site { get; set; }
        public virtual DbSet<tblVisitRecord_Source> tblVisitRecord_Source { get; set; }
        public virtual DbSet<tblVisitRecord_StatusReportEmailAddress> tblVisitRecord_StatusReportEmailAddress { get; set; }
        public virtual DbSet<tblVisitRecord_Suite> tblVisitRecord_Suite { get; set; }
        public virtual DbSet<tblVisitRecord_SuiteExclude> tblVisitRecord_SuiteExclude { get; set; }
        public virtual DbSet<tblVisitRecord_Variable> tblVisitRecord_Variable { get; set; }
        public virtual DbSet<tblWeb_Globalisation_DisplayName> tblWeb_Globalisation_DisplayName { get; set; }
        public virtual DbSet<tblWeb_Globalisation_Objects> tblWeb_Globalisation_Objects { get; set; }
        public virtual DbSet<tblWeb_UserGroupSelection> tblWeb_UserGroupSelection { get; set; }
        public virtual DbSet<tblWeb_UserSelection> tblWeb_UserSelection { get; set; }
        public virtual DbSet<tblWebFileUpload> tblWebFileUploads { get; set; }
        public virtual DbSet<tlkpThresholdLevelType> tlkpThresholdLevelTypes { get; set; }
        /// <summary>
        /// The sets from here to the end of the list are typed and queried the same way as those
        /// above; whether saving through them is accepted depends on how each one is mapped in the
        /// model metadata.
        /// </summary>
        public virtual DbSet<tblDBLog_LatestActivity> tblDBLog_LatestActivity { get; set; }
        public virtual DbSet<tblThresholdBreach> tblThresholdBreaches { get; set; }
        /// <summary>
        /// Sets whose names start with mpvw_ are ordinary DbSet properties in C#, so nothing at
        /// compile time stops code from adding to them; their keys and writability come only from
        /// the model metadata.
        /// </summary>
        public virtual DbSet<mpvw_Contact_Sources> mpvw_Contact_Sources { get; set; }
        public virtual DbSet<mpvw_ContactGroup_Summary> mpvw_ContactGroup_Summary { get; set; }
        public virtual DbSet<mpvw_Permissions_ContactSelectionDetails> mpvw_Permissions_ContactSelectionDetails { get; set; }
        public virtual DbSet<mpvw_Permissions_ContactSelections> mpvw_Permissions_ContactSelections { get; set; }
        public virtual DbSet<mpvw_Permissions_UserSelections> mpvw_Permissions_UserSelections { get; set; }
        public virtual DbSet<mpvw_Selection_Groups> mpvw_Selection_Groups { get; set; }
        public virtual DbSet<mpvw_Selection_SamplePoints_Direct> mpvw_Selection_SamplePoints_Direct { get; set; }
        public virtual DbSet<mpvw_VisitRecord_ByJobListStatus> mpvw_VisitRecord_ByJobListStatus { get; set; }
        public virtual DbSet<mpvw_VisitRecord_Statuses> mpvw_VisitRecord_Statuses { get; set; }
        public virtual DbSet<tblObligation> tblObligations { get; set; }
    
        /// <summary>
        /// Runs the sp_AddGroupSamplePointLink function import and returns the row count reported
        /// for the command, not a value computed by the procedure. All three arguments are optional
        /// in C#; a missing one is sent as a typed database null, and what the procedure does with
        /// that is up to the procedure.
        /// </summary>
        public virtual int sp_AddGroupSamplePointLink(Nullable<int> plSamplePointID, Nullable<int> plGroupID, Nullable<bool> pbUpdateSelectionsEtc)
        {
            // When there is no value, the ObjectParameter is built from the type alone, which
            // gives a parameter of type int with no value, so the database receives NULL rather
            // than 0. Passing 0 is therefore not the same as passing null.
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            var pbUpdateSelectionsEtcParameter = pbUpdateSelectionsEtc.HasValue ?
                new ObjectParameter("pbUpdateSelectionsEtc", pbUpdateSelectionsEtc) :
                new ObjectParameter("pbUpdateSelectionsEtc", typeof(bool));
    
            // The strings given to ExecuteFunction and to each ObjectParameter have to match the
            // function import and its parameter names in the model, so renaming the C# arguments
            // is harmless but changing these strings makes the call fail at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddGroupSamplePointLink", plSamplePointIDParameter, plGroupIDParameter, pbUpdateSelectionsEtcParameter);
        }
    
        /// <summary>
        /// Follows the same pattern as sp_AddGroupSamplePointLink, but for a suite and a variable.
        /// The returned int is the affected-row count, and a null pbUpdateSelectionsEtc is sent as
        /// NULL rather than false.
        /// </summary>
        public virtual int sp_AddSuiteVariableLink(Nullable<int> plSuiteID, Nullable<int> plVariableID, Nullable<bool> pbUpdateSelectionsEtc)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var pbUpdateSelectionsEtcParameter = pbUpdateSelectionsEtc.HasValue ?
                new ObjectParameter("pbUpdateSelectionsEtc", pbUpdateSelectionsEtc) :
                new ObjectParameter("pbUpdateSelectionsEtc", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddSuiteVariableLink", plSuiteIDParameter, plVariableIDParameter, pbUpdateSelectionsEtcParameter);
        }
    
        /// <summary>
        /// Takes the threshold level ID before the threshold ID. The arguments are both nullable
        /// ints, so swapping them still compiles and is only caught, if at all, by the procedure.
        /// </summary>
        public virtual int sp_AddThresholdThresholdLevelLink(Nullable<int> plThresholdLevelID, Nullable<int> plThresholdID)
        {
            var plThresholdLevelIDParameter = plThresholdLevelID.HasValue ?
                new ObjectParameter("plThresholdLevelID", plThresholdLevelID) :
                new ObjectParameter("plThresholdLevelID", typeof(int));
    
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddThresholdThresholdLevelLink", plThresholdLevelIDParameter, plThresholdIDParameter);
        }
    
        /// <summary>
        /// Returns an ObjectResult that reads rows from an open data reader as it is enumerated. It
        /// can be enumerated only once, and enumerating it again throws; call ToList first if the
        /// rows are needed more than once or after the context is disposed.
        /// </summary>
        public virtual ObjectResult<sp_CheckForName_Result> sp_CheckForName(string psName)
        {
            // A null name becomes a typed string parameter with no value, so the procedure sees
            // NULL, while an empty string is sent as a real, zero-length value.
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            // The generic overload materialises each row into sp_CheckForName_Result by matching
            // column names to that class's properties as mapped in the model, so a column renamed
            // in the procedure stops filling the matching property.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_CheckForName_Result>("sp_CheckForName", psNameParameter);
        }
    
        /// <summary>
        /// The caller passes the acting user's ID alongside the data ID. If plUpdateUserID is null
        /// it is sent as NULL, and the returned int is only the affected-row count reported for the
        /// command.
        /// </summary>
        public virtual int sp_DeleteData(Nullable<int> plDataID, Nullable<int> plUpdateUserID)
        {
            var plDataIDParameter = plDataID.HasValue ?
                new ObjectParameter("plDataID", plDataID) :
                new ObjectParameter("plDataID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteData", plDataIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// plStatusID is a byte, so the procedure receives it as a single-byte integer; values
        /// above 255 cannot be passed, and null is sent as NULL.
        /// </summary>
        public virtual int sp_DeleteGroup(Nullable<int> plGroupID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // The byte type given here keeps the null case typed the same as the non-null case.
            // Without it, the parameter type could not be inferred from a missing value.
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteGroup", plGroupIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Takes four optional arguments in the order the function import declares them: sample
        /// point, acting user, pbPermanent flag and status byte. The returned row count says
        /// nothing about which kind of delete the procedure performed.
        /// </summary>
        public virtual int sp_DeleteSamplePoint(Nullable<int> plSamplePointID, Nullable<int> plUpdateUserID, Nullable<bool> pbPermanent, Nullable<byte> plStatusID)
        {
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // When pbPermanent has no value it is sent as a typed NULL bit, not as false. Callers
            // that mean false should pass false explicitly.
            var pbPermanentParameter = pbPermanent.HasValue ?
                new ObjectParameter("pbPermanent", pbPermanent) :
                new ObjectParameter("pbPermanent", typeof(bool));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteSamplePoint", plSamplePointIDParameter, plUpdateUserIDParameter, pbPermanentParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Has the same shape and null handling as sp_DeleteSamplePoint, applied to a site ID; the
        /// arguments are passed in the order site, user, pbPermanent, status.
        /// </summary>
        public virtual int sp_DeleteSite(Nullable<int> plSiteID, Nullable<int> plUpdateUserID, Nullable<bool> pbPermanent, Nullable<byte> plStatusID)
        {
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pbPermanentParameter = pbPermanent.HasValue ?
                new ObjectParameter("pbPermanent", pbPermanent) :
                new ObjectParameter("pbPermanent", typeof(bool));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteSite", plSiteIDParameter, plUpdateUserIDParameter, pbPermanentParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Takes a suite ID, the acting user and a status byte, with no pbPermanent flag. Each null
        /// argument becomes a typed NULL, and the result is the affected-row count.
        /// </summary>
        public virtual int sp_DeleteSuite(Nullable<int> plSuiteID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteSuite", plSuiteIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Matches sp_DeleteSuite argument for argument, but for a variable ID. The status byte and
        /// the user ID are forwarded unchanged.
        /// </summary>
        public virtual int sp_DeleteVariable(Nullable<int> plVariableID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteVariable", plVariableIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Both filters are optional: a null pbImportWizard or plDataTypeID reaches the procedure
        /// as NULL. Whether NULL means "no filter" is decided inside the procedure, not here.
        /// </summary>
        public virtual ObjectResult<sp_ListAutoImport_Result> sp_ListAutoImport(Nullable<bool> pbImportWizard, Nullable<int> plDataTypeID)
        {
            var pbImportWizardParameter = pbImportWizard.HasValue ?
                new ObjectParameter("pbImportWizard", pbImportWizard) :
                new ObjectParameter("pbImportWizard", typeof(bool));
    
            var plDataTypeIDParameter = plDataTypeID.HasValue ?
                new ObjectParameter("plDataTypeID", plDataTypeID) :
                new ObjectParameter("plDataTypeID", typeof(int));
    
            // Rows are streamed into sp_ListAutoImport_Result objects only while the result is
            // being enumerated. The context must therefore stay undisposed until enumeration
            // finishes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListAutoImport_Result>("sp_ListAutoImport", pbImportWizardParameter, plDataTypeIDParameter);
        }
    
        /// <summary>
        /// plMonthsBack is forwarded as an int and sCulture as a string, each becoming NULL when
        /// absent. The wrapper does no range check, so negative or zero month counts reach the
        /// procedure unchanged.
        /// </summary>
        public virtual ObjectResult<sp_ListBatch_Result> sp_ListBatch(Nullable<int> plMonthsBack, string sCulture)
        {
            var plMonthsBackParameter = plMonthsBack.HasValue ?
                new ObjectParameter("plMonthsBack", plMonthsBack) :
                new ObjectParameter("plMonthsBack", typeof(int));
    
            // Only null is turned into a database NULL; an empty culture string is passed through
            // as a real value.
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListBatch_Result>("sp_ListBatch", plMonthsBackParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so ExecuteFunction is called with the function name alone. The
        /// result is still a single-pass stream tied to this context.
        /// </summary>
        public virtual ObjectResult<sp_ListContactFast_Result> sp_ListContactFast()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListContactFast_Result>("sp_ListContactFast");
        }
    
        /// <summary>
        /// Returns the rows the procedure yields for one data ID. Passing null sends NULL, and the
        /// shape of each row is fixed by sp_ListDataHistory_Result.
        /// </summary>
        public virtual ObjectResult<sp_ListDataHistory_Result> sp_ListDataHistory(Nullable<int> plDataID)
        {
            var plDataIDParameter = plDataID.HasValue ?
                new ObjectParameter("plDataID", plDataID) :
                new ObjectParameter("plDataID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListDataHistory_Result>("sp_ListDataHistory", plDataIDParameter);
        }
    
        /// <summary>
        /// Filters by site through plSiteID, which becomes NULL when the argument has no value.
        /// </summary>
        public virtual ObjectResult<sp_ListGroupBySite_Result> sp_ListGroupBySite(Nullable<int> plSiteID)
        {
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            // Like the other list wrappers, this returns before any row is read, so database
            // errors from the procedure can surface on first enumeration rather than here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListGroupBySite_Result>("sp_ListGroupBySite", plSiteIDParameter);
        }
    }
}
