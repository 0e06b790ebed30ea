namespace Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class String {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal String() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.String", typeof(String).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        internal static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }
        
        internal static string AccountName {
            get {
                return ResourceManager.GetString("AccountName", resourceCulture);
            }
        }
        
        internal static string AccountNameDescription {
            get {
                return ResourceManager.GetString("AccountNameDescription", resourceCulture);
            }
        }
        
        internal static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        internal static string ActionCenter {
            get {
                return ResourceManager.GetString("ActionCenter", resourceCulture);
            }
        }
        
        internal static string ActionCentre {
            get {
                return ResourceManager.GetString("ActionCentre", resourceCulture);
            }
        }
        
        internal static string ActionCentreBreaches {
            get {
                return ResourceManager.GetString("ActionCentreBreaches", resourceCulture);
            }
        }
        
        internal static string ActionCentreSitePlans {
            get {
                return ResourceManager.GetString("ActionCentreSitePlans", resourceCulture);
            }
        }
        
        internal static string ActionDateTime {
            get {
                return ResourceManager.GetString("ActionDateTime", resourceCulture);
            }
        }
        
        internal static string ActionPlan {
            get {
                return ResourceManager.GetString("ActionPlan", resourceCulture);
            }
        }
        
        internal static string ActionPlanBreaches {
            get {
                return ResourceManager.GetString("ActionPlanBreaches", resourceCulture);
            }
        }
        
        internal static string ActionPlanBreaches_Breaches {
            get {
                return ResourceManager.GetString("ActionPlanBreaches_Breaches", resourceCulture);
            }
        }
        
        internal static string ActionPlanBreaches_Remove {
            get {
                return ResourceManager.GetString("ActionPlanBreaches_Remove", resourceCulture);
            }
        }
        
        internal static string ActionPlanCompleteness {
            get {
                return ResourceManager.GetString("ActionPlanCompleteness", resourceCulture);
            }
        }
        
        internal static string ActionPlanName {
            get {
                return ResourceManager.GetString("ActionPlanName", resourceCulture);
            }
        }
        
        internal static string ActionPlans {
            get {
                return ResourceManager.GetString("ActionPlans", resourceCulture);
            }
        }
        
        internal static string ActionPlansNonDatabound {
            get {
                return ResourceManager.GetString("ActionPlansNonDatabound", resourceCulture);
            }
        }
        
        internal static string ActionPlanTask {
            get {
                return ResourceManager.GetString("ActionPlanTask", resourceCulture);
            }
        }
        
        internal static string ActionPlanTasks {
            get {
                return ResourceManager.GetString("ActionPlanTasks", resourceCulture);
            }
        }
        
        internal static string ActionPlanTaskStatus_Closed {
            get {
                return ResourceManager.GetString("ActionPlanTaskStatus_Closed", resourceCulture);
            }
        }
        
        internal static string ActionPlanTaskStatus_InProgress {
            get {
                return ResourceManager.GetString("ActionPlanTaskStatus_InProgress", resourceCulture);
            }
        }
        
        internal static string ActionPlanTaskStatus_Open {
            get {
                return ResourceManager.GetString("ActionPlanTaskStatus_Open", resourceCulture);
            }
        }
        
        internal static string ActionPlanTaskStatus_UpdateStatus {
            get {
                return ResourceManager.GetString("ActionPlanTaskStatus_UpdateStatus", resourceCulture);
            }
        }
        
        internal static string ActionPlanTask_No {
            get {
                return ResourceManager.GetString("ActionPlanTask_No", resourceCulture);
            }
        }
        
        internal static string ActionPlan_DateCreated {
            get {
                return ResourceManager.GetString("ActionPlan_DateCreated", resourceCulture);
            }
        }
        
        internal static string ActionPlan_DueDate {
            get {
                return ResourceManager.GetString("ActionPlan_DueDate", resourceCulture);
            }
        }
        
        internal static string ActionPlan_MyTasks {
            get {
                return ResourceManager.GetString("ActionPlan_MyTasks", resourceCulture);
            }
        }
        
        internal static string ActionPlan_MyTasksGo {
            get {
                return ResourceManager.GetString("ActionPlan_MyTasksGo", resourceCulture);
            }
        }
        
        internal static string ActionPlan_NameIsRequired {
            get {
                return ResourceManager.GetString("ActionPlan_NameIsRequired", resourceCulture);
            }
        }
        
        internal static string ActionPlan_NoActionPlansFound {
            get {
                return ResourceManager.GetString("ActionPlan_NoActionPlansFound", resourceCulture);
            }
        }
        
        internal static string ActionPlan_NotFound {
            get {
                return ResourceManager.GetString("ActionPlan_NotFound", resourceCulture);
            }
        }
        
        internal static string ActionPlan_PlanHasNoBreaches {
            get {
                return ResourceManager.GetString("ActionPlan_PlanHasNoBreaches", resourceCulture);
            }
        }
        
        internal static string ActionPlan_PlanHasNoTasks {
            get {
                return ResourceManager.GetString("ActionPlan_PlanHasNoTasks", resourceCulture);
            }
        }
        
        internal static string ActivationFeatureCodeApplied {
            get {
                return ResourceManager.GetString("ActivationFeatureCodeApplied", resourceCulture);
            }
        }
        
        internal static string ActivationFeatureCodeHasExpired {
            get {
                return ResourceManager.GetString("ActivationFeatureCodeHasExpired", resourceCulture);
            }
        }
        
        internal static string ActivationFeatureKeyIsNotValidOnThisMachine {
            get {
                return ResourceManager.GetString("ActivationFeatureKeyIsNotValidOnThisMachine", resourceCulture);
            }
        }
        
        internal static string ActivationInvalidCompanyCode {
            get {
                return ResourceManager.GetString("ActivationInvalidCompanyCode", resourceCulture);
            }
        }
        
        internal static string ActivationInvalidFeatureCode {
            get {
                return ResourceManager.GetString("ActivationInvalidFeatureCode", resourceCulture);
            }
        }
        
        internal static string ActivationNoFreeActivations {
            get {
                return ResourceManager.GetString("ActivationNoFreeActivations", resourceCulture);
            }
        }
        
        internal static string ActivationNonMatchingCompanyCode {
            get {
                return ResourceManager.GetString("ActivationNonMatchingCompanyCode", resourceCulture);
            }
        }
        
        internal static string ActivationUnableToConnect {
            get {
                return ResourceManager.GetString("ActivationUnableToConnect", resourceCulture);
            }
        }
        
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        internal static string ActiveUser {
            get {
                return ResourceManager.GetString("ActiveUser", resourceCulture);
            }
        }
        
        internal static string ActiveUsers {
            get {
                return ResourceManager.GetString("ActiveUsers", resourceCulture);
            }
        }
        
        internal static string ActualDate {
            get {
                return ResourceManager.GetString("ActualDate", resourceCulture);
            }
        }
        
        internal static string ActualRunDate {
            get {
                return ResourceManager.GetString("ActualRunDate", resourceCulture);
            }
        }
        
        internal static string ActualSamplingDate {
            get {
                return ResourceManager.GetString("ActualSamplingDate", resourceCulture);
            }
        }
        
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string AddAComment {
            get {
                return ResourceManager.GetString("AddAComment", resourceCulture);
            }
        }
        
        internal static string AddActionPlan {
            get {
                return ResourceManager.GetString("AddActionPlan", resourceCulture);
            }
        }
        
        internal static string AddActionPlansNonDatabound {
            get {
                return ResourceManager.GetString("AddActionPlansNonDatabound", resourceCulture);
            }
        }
        
        internal static string AddAdditionalLicences {
            get {
                return ResourceManager.GetString("AddAdditionalLicences", resourceCulture);
            }
        }
        
        internal static string AddAdditionalUsers {
            get {
                return ResourceManager.GetString("AddAdditionalUsers", resourceCulture);
            }
        }
        
        internal static string AddAdHocVisitRecord {
            get {
                return ResourceManager.GetString("AddAdHocVisitRecord", resourceCulture);
            }
        }
        
        internal static string AddAnalysis {
            get {
                return ResourceManager.GetString("AddAnalysis", resourceCulture);
            }
        }
        
        internal static string AddAQaQc {
            get {
                return ResourceManager.GetString("AddAQaQc", resourceCulture);
            }
        }
        
        internal static string AddASample {
            get {
                return ResourceManager.GetString("AddASample", resourceCulture);
            }
        }
        
        internal static string AddAtLeastOneElement {
            get {
                return ResourceManager.GetString("AddAtLeastOneElement", resourceCulture);
            }
        }
        
        internal static string AddBusinessArea {
            get {
                return ResourceManager.GetString("AddBusinessArea", resourceCulture);
            }
        }
        
        internal static string AddCompletenessChecker {
            get {
                return ResourceManager.GetString("AddCompletenessChecker", resourceCulture);
            }
        }
        
        internal static string AddCompliance {
            get {
                return ResourceManager.GetString("AddCompliance", resourceCulture);
            }
        }
        
        internal static string AddCondition {
            get {
                return ResourceManager.GetString("AddCondition", resourceCulture);
            }
        }
        
        internal static string AddConditionType {
            get {
                return ResourceManager.GetString("AddConditionType", resourceCulture);
            }
        }
        
        internal static string AddConstruction {
            get {
                return ResourceManager.GetString("AddConstruction", resourceCulture);
            }
        }
        
        internal static string AddContact {
            get {
                return ResourceManager.GetString("AddContact", resourceCulture);
            }
        }
        
        internal static string AddContainerType {
            get {
                return ResourceManager.GetString("AddContainerType", resourceCulture);
            }
        }
        
        internal static string AddDatabase {
            get {
                return ResourceManager.GetString("AddDatabase", resourceCulture);
            }
        }
        
        internal static string AddDatabaseDisplayName {
            get {
                return ResourceManager.GetString("AddDatabaseDisplayName", resourceCulture);
            }
        }
        
        internal static string AddDatabaseName {
            get {
                return ResourceManager.GetString("AddDatabaseName", resourceCulture);
            }
        }
        
        internal static string AddDataQualifier {
            get {
                return ResourceManager.GetString("AddDataQualifier", resourceCulture);
            }
        }
        
        internal static string AddDataSource {
            get {
                return ResourceManager.GetString("AddDataSource", resourceCulture);
            }
        }
        
        internal static string AddDataSourceFamily {
            get {
                return ResourceManager.GetString("AddDataSourceFamily", resourceCulture);
            }
        }
        
        internal static string AddDocument {
            get {
                return ResourceManager.GetString("AddDocument", resourceCulture);
            }
        }
        
        internal static string AddEmailAddress {
            get {
                return ResourceManager.GetString("AddEmailAddress", resourceCulture);
            }
        }
        
        internal static string AddEmailAlert {
            get {
                return ResourceManager.GetString("AddEmailAlert", resourceCulture);
            }
        }
        
        internal static string AddEmailAlertRecipient {
            get {
                return ResourceManager.GetString("AddEmailAlertRecipient", resourceCulture);
            }
        }
        
        internal static string AddExistingArea {
            get {
                return ResourceManager.GetString("AddExistingArea", resourceCulture);
            }
        }
        
        internal static string AddField {
            get {
                return ResourceManager.GetString("AddField", resourceCulture);
            }
        }
        
        internal static string AddFiles {
            get {
                return ResourceManager.GetString("AddFiles", resourceCulture);
            }
        }
        
        internal static string AddFill {
            get {
                return ResourceManager.GetString("AddFill", resourceCulture);
            }
        }
        
        internal static string AddFilter {
            get {
                return ResourceManager.GetString("AddFilter", resourceCulture);
            }
        }
        
        internal static string AddImage {
            get {
                return ResourceManager.GetString("AddImage", resourceCulture);
            }
        }
        
        internal static string AddIssuingAuthority {
            get {
                return ResourceManager.GetString("AddIssuingAuthority", resourceCulture);
            }
        }
        
        internal static string AddItem {
            get {
                return ResourceManager.GetString("AddItem", resourceCulture);
            }
        }
        
        internal static string Additional {
            get {
                return ResourceManager.GetString("Additional", resourceCulture);
            }
        }
        
        internal static string AddLicencesFeatures {
            get {
                return ResourceManager.GetString("AddLicencesFeatures", resourceCulture);
            }
        }
        
        internal static string AddLithology {
            get {
                return ResourceManager.GetString("AddLithology", resourceCulture);
            }
        }
        
        internal static string AddMapDashboard {
            get {
                return ResourceManager.GetString("AddMapDashboard", resourceCulture);
            }
        }
        
        internal static string AddMonitoringSchedule {
            get {
                return ResourceManager.GetString("AddMonitoringSchedule", resourceCulture);
            }
        }
        
        internal static string AddMonitoringScheduleFolder {
            get {
                return ResourceManager.GetString("AddMonitoringScheduleFolder", resourceCulture);
            }
        }
        
        internal static string AddMP5Database {
            get {
                return ResourceManager.GetString("AddMP5Database", resourceCulture);
            }
        }
        
        internal static string AddNewArea {
            get {
                return ResourceManager.GetString("AddNewArea", resourceCulture);
            }
        }
        
        internal static string AddNewComplianceGrid {
            get {
                return ResourceManager.GetString("AddNewComplianceGrid", resourceCulture);
            }
        }
        
        internal static string AddNewDefinedField {
            get {
                return ResourceManager.GetString("AddNewDefinedField", resourceCulture);
            }
        }
        
        internal static string AddNewImage {
            get {
                return ResourceManager.GetString("AddNewImage", resourceCulture);
            }
        }
        
        internal static string AddNewImporter {
            get {
                return ResourceManager.GetString("AddNewImporter", resourceCulture);
            }
        }
        
        internal static string AddNewObligationConditon {
            get {
                return ResourceManager.GetString("AddNewObligationConditon", resourceCulture);
            }
        }
        
        internal static string AddNewUser {
            get {
                return ResourceManager.GetString("AddNewUser", resourceCulture);
            }
        }
        
        internal static string AddObligation {
            get {
                return ResourceManager.GetString("AddObligation", resourceCulture);
            }
        }
        
        internal static string AddObligationGroup {
            get {
                return ResourceManager.GetString("AddObligationGroup", resourceCulture);
            }
        }
        
        internal static string AddObligationType {
            get {
                return ResourceManager.GetString("AddObligationType", resourceCulture);
            }
        }
        
        internal static string AddOrUploadImage {
            get {
                return ResourceManager.GetString("AddOrUploadImage", resourceCulture);
            }
        }
        
        internal static string AddPolicy {
            get {
                return ResourceManager.GetString("AddPolicy", resourceCulture);
            }
        }
        
        internal static string AddPreservative {
            get {
                return ResourceManager.GetString("AddPreservative", resourceCulture);
            }
        }
        
        internal static string AddRecipient {
            get {
                return ResourceManager.GetString("AddRecipient", resourceCulture);
            }
        }
        
        internal static string AddRemoveDatabases {
            get {
                return ResourceManager.GetString("AddRemoveDatabases", resourceCulture);
            }
        }
        
        internal static string AddReplicatesDetails {
            get {
                return ResourceManager.GetString("AddReplicatesDetails", resourceCulture);
            }
        }
        
        internal static string AddReportToWidget {
            get {
                return ResourceManager.GetString("AddReportToWidget", resourceCulture);
            }
        }
        
        internal static string AddRequiredQAQCBlanks {
            get {
                return ResourceManager.GetString("AddRequiredQAQCBlanks", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string AddRule {
            get {
                return ResourceManager.GetString("AddRule", resourceCulture);
            }
        }
        
        internal static string AddSamplePoint {
            get {
                return ResourceManager.GetString("AddSamplePoint", resourceCulture);
            }
        }
        
        internal static string AddSamplePointGroup {
            get {
                return ResourceManager.GetString("AddSamplePointGroup", resourceCulture);
            }
        }
        
        internal static string AddSampleTemplate {
            get {
                return ResourceManager.GetString("AddSampleTemplate", resourceCulture);
            }
        }
        
        internal static string AddSampleTemplateFolder {
            get {
                return ResourceManager.GetString("AddSampleTemplateFolder", resourceCulture);
            }
        }
        
        internal static string AddSampleType {
            get {
                return ResourceManager.GetString("AddSampleType", resourceCulture);
            }
        }
        
        internal static string AddScheduledTask {
            get {
                return ResourceManager.GetString("AddScheduledTask", resourceCulture);
            }
        }
        
        internal static string AddScheduledTaskFolder {
            get {
                return ResourceManager.GetString("AddScheduledTaskFolder", resourceCulture);
            }
        }
        
        internal static string AddSelectionFolder {
            get {
                return ResourceManager.GetString("AddSelectionFolder", resourceCulture);
            }
        }
        
        internal static string AddSite {
            get {
                return ResourceManager.GetString("AddSite", resourceCulture);
            }
        }
        
        internal static string AddSiteGroup {
            get {
                return ResourceManager.GetString("AddSiteGroup", resourceCulture);
            }
        }
        
        internal static string AddThreshold {
            get {
                return ResourceManager.GetString("AddThreshold", resourceCulture);
            }
        }
        
        internal static string AddTo {
            get {
                return ResourceManager.GetString("AddTo", resourceCulture);
            }
        }
        
        internal static string AddToDashboard {
            get {
                return ResourceManager.GetString("AddToDashboard", resourceCulture);
            }
        }
        
        internal static string AddToFavourites {
            get {
                return ResourceManager.GetString("AddToFavourites", resourceCulture);
            }
        }
        
        internal static string AddToForm {
            get {
                return ResourceManager.GetString("AddToForm", resourceCulture);
            }
        }
        
        internal static string AddToGroup {
            get {
                return ResourceManager.GetString("AddToGroup", resourceCulture);
            }
        }
        
        internal static string AddToHomePage {
            get {
                return ResourceManager.GetString("AddToHomePage", resourceCulture);
            }
        }
        
        internal static string AddToRole {
            get {
                return ResourceManager.GetString("AddToRole", resourceCulture);
            }
        }
        
        internal static string AddToUser {
            get {
                return ResourceManager.GetString("AddToUser", resourceCulture);
            }
        }
        
        internal static string AddUnit {
            get {
                return ResourceManager.GetString("AddUnit", resourceCulture);
            }
        }
        
        internal static string AddUser {
            get {
                return ResourceManager.GetString("AddUser", resourceCulture);
            }
        }
        
        internal static string AddUserAdminManager {
            get {
                return ResourceManager.GetString("AddUserAdminManager", resourceCulture);
            }
        }
        
        internal static string AddUserAtLeastOneRole {
            get {
                return ResourceManager.GetString("AddUserAtLeastOneRole", resourceCulture);
            }
        }
        
        internal static string AddUserDefinedField {
            get {
                return ResourceManager.GetString("AddUserDefinedField", resourceCulture);
            }
        }
        
        internal static string AddUserDefinedFieldOrGroup {
            get {
                return ResourceManager.GetString("AddUserDefinedFieldOrGroup", resourceCulture);
            }
        }
        
        internal static string AddUserEmptyEmail {
            get {
                return ResourceManager.GetString("AddUserEmptyEmail", resourceCulture);
            }
        }
        
        internal static string AddUserEmptyPassword {
            get {
                return ResourceManager.GetString("AddUserEmptyPassword", resourceCulture);
            }
        }
        
        internal static string AddUserEmptyPasswordConfirm {
            get {
                return ResourceManager.GetString("AddUserEmptyPasswordConfirm", resourceCulture);
            }
        }
        
        internal static string AddUserEmptyUser {
            get {
                return ResourceManager.GetString("AddUserEmptyUser", resourceCulture);
            }
        }
        
        internal static string AddUserErr {
            get {
                return ResourceManager.GetString("AddUserErr", resourceCulture);
            }
        }
        
        internal static string AddVariable {
            get {
                return ResourceManager.GetString("AddVariable", resourceCulture);
            }
        }
        
        internal static string AddVariableSuite {
            get {
                return ResourceManager.GetString("AddVariableSuite", resourceCulture);
            }
        }
        
        internal static string AdHocVisitRecord {
            get {
                return ResourceManager.GetString("AdHocVisitRecord", resourceCulture);
            }
        }
        
        internal static string adminAdvanced {
            get {
                return ResourceManager.GetString("adminAdvanced", resourceCulture);
            }
        }
        
        internal static string adminDatabaseAccess {
            get {
                return ResourceManager.GetString("adminDatabaseAccess", resourceCulture);
            }
        }
        
        internal static string adminDatabaseAdministration {
            get {
                return ResourceManager.GetString("adminDatabaseAdministration", resourceCulture);
            }
        }
        
        internal static string adminDataEntryOptions {
            get {
                return ResourceManager.GetString("adminDataEntryOptions", resourceCulture);
            }
        }
        
        internal static string adminInternationalisation {
            get {
                return ResourceManager.GetString("adminInternationalisation", resourceCulture);
            }
        }
        
        internal static string Administration {
            get {
                return ResourceManager.GetString("Administration", resourceCulture);
            }
        }
        
        internal static string AdminPage {
            get {
                return ResourceManager.GetString("AdminPage", resourceCulture);
            }
        }
        
        internal static string adminPortalAdministration {
            get {
                return ResourceManager.GetString("adminPortalAdministration", resourceCulture);
            }
        }
        
        internal static string adminSelectionManagement {
            get {
                return ResourceManager.GetString("adminSelectionManagement", resourceCulture);
            }
        }
        
        internal static string AdminsHaveAccessToEverything {
            get {
                return ResourceManager.GetString("AdminsHaveAccessToEverything", resourceCulture);
            }
        }
        
        internal static string adminUserManagement {
            get {
                return ResourceManager.GetString("adminUserManagement", resourceCulture);
            }
        }
        
        internal static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        internal static string AdvancedGraphing {
            get {
                return ResourceManager.GetString("AdvancedGraphing", resourceCulture);
            }
        }
        
        internal static string AfterLinkedTask {
            get {
                return ResourceManager.GetString("AfterLinkedTask", resourceCulture);
            }
        }
        
        internal static string AfterLinkedTaskCompletion {
            get {
                return ResourceManager.GetString("AfterLinkedTaskCompletion", resourceCulture);
            }
        }
        
        internal static string AfterScheduledDate {
            get {
                return ResourceManager.GetString("AfterScheduledDate", resourceCulture);
            }
        }
        
        internal static string AgentDetails {
            get {
                return ResourceManager.GetString("AgentDetails", resourceCulture);
            }
        }
        
        internal static string Aggregate {
            get {
                return ResourceManager.GetString("Aggregate", resourceCulture);
            }
        }
        
        internal static string AggregateSourceAndRefs {
            get {
                return ResourceManager.GetString("AggregateSourceAndRefs", resourceCulture);
            }
        }
        
        internal static string AJAXErrorOccurred {
            get {
                return ResourceManager.GetString("AJAXErrorOccurred", resourceCulture);
            }
        }
        
        internal static string Alert {
            get {
                return ResourceManager.GetString("Alert", resourceCulture);
            }
        }
        
        internal static string AlertName {
            get {
                return ResourceManager.GetString("AlertName", resourceCulture);
            }
        }
        
        internal static string Alerts {
            get {
                return ResourceManager.GetString("Alerts", resourceCulture);
            }
        }
        
        internal static string Alert_NotFound {
            get {
                return ResourceManager.GetString("Alert_NotFound", resourceCulture);
            }
        }
        
        internal static string Alert_SessionExpired {
            get {
                return ResourceManager.GetString("Alert_SessionExpired", resourceCulture);
            }
        }
        
        internal static string Alert_YouDoNotHaveThisFeatureEnabled {
            get {
                return ResourceManager.GetString("Alert_YouDoNotHaveThisFeatureEnabled", resourceCulture);
            }
        }
        
        internal static string Alias {
            get {
                return ResourceManager.GetString("Alias", resourceCulture);
            }
        }
        
        internal static string Aliases {
            get {
                return ResourceManager.GetString("Aliases", resourceCulture);
            }
        }
        
        internal static string AliasRequired {
            get {
                return ResourceManager.GetString("AliasRequired", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string AllAdhocVisitRecords {
            get {
                return ResourceManager.GetString("AllAdhocVisitRecords", resourceCulture);
            }
        }
        
        internal static string AllDataQualifiers {
            get {
                return ResourceManager.GetString("AllDataQualifiers", resourceCulture);
            }
        }
        
        internal static string AllDataSources {
            get {
                return ResourceManager.GetString("AllDataSources", resourceCulture);
            }
        }
        
        internal static string AllDates {
            get {
                return ResourceManager.GetString("AllDates", resourceCulture);
            }
        }
        
        internal static string AllFastTrackVisitRecords {
            get {
                return ResourceManager.GetString("AllFastTrackVisitRecords", resourceCulture);
            }
        }
        
        internal static string AllFieldsRequired {
            get {
                return ResourceManager.GetString("AllFieldsRequired", resourceCulture);
            }
        }
        
        internal static string AllHighFrequencyVisitRecords {
            get {
                return ResourceManager.GetString("AllHighFrequencyVisitRecords", resourceCulture);
            }
        }
        
        internal static string AllImporters {
            get {
                return ResourceManager.GetString("AllImporters", resourceCulture);
            }
        }
        
        internal static string AllImportFolders {
            get {
                return ResourceManager.GetString("AllImportFolders", resourceCulture);
            }
        }
        
        internal static string AllLowFrequencyVisitRecords {
            get {
                return ResourceManager.GetString("AllLowFrequencyVisitRecords", resourceCulture);
            }
        }
        
        internal static string AllMonitoringSchedules {
            get {
                return ResourceManager.GetString("AllMonitoringSchedules", resourceCulture);
            }
        }
        
        internal static string AllObligations {
            get {
                return ResourceManager.GetString("AllObligations", resourceCulture);
            }
        }
        
        internal static string AllObligationsReport {
            get {
                return ResourceManager.GetString("AllObligationsReport", resourceCulture);
            }
        }
        
        internal static string AllocatedDatabases {
            get {
                return ResourceManager.GetString("AllocatedDatabases", resourceCulture);
            }
        }
        
        internal static string AllowManagerTo {
            get {
                return ResourceManager.GetString("AllowManagerTo", resourceCulture);
            }
        }
        
        internal static string AllRecordsImported {
            get {
                return ResourceManager.GetString("AllRecordsImported", resourceCulture);
            }
        }
        
        internal static string AllRowsAreDuplicates {
            get {
                return ResourceManager.GetString("AllRowsAreDuplicates", resourceCulture);
            }
        }
        
        internal static string AllSamplePoints {
            get {
                return ResourceManager.GetString("AllSamplePoints", resourceCulture);
            }
        }
        
        internal static string AllSamplePointsAtSites {
            get {
                return ResourceManager.GetString("AllSamplePointsAtSites", resourceCulture);
            }
        }
        
        internal static string AllSampleTemplates {
            get {
                return ResourceManager.GetString("AllSampleTemplates", resourceCulture);
            }
        }
        
        internal static string AllSampleTypes {
            get {
                return ResourceManager.GetString("AllSampleTypes", resourceCulture);
            }
        }
        
        internal static string AllSampleTypesAndFuture {
            get {
                return ResourceManager.GetString("AllSampleTypesAndFuture", resourceCulture);
            }
        }
        
        internal static string AllScheduledTasks {
            get {
                return ResourceManager.GetString("AllScheduledTasks", resourceCulture);
            }
        }
        
        internal static string AllServicesFailedComplete {
            get {
                return ResourceManager.GetString("AllServicesFailedComplete", resourceCulture);
            }
        }
        
        internal static string AllServicesFailedToRun {
            get {
                return ResourceManager.GetString("AllServicesFailedToRun", resourceCulture);
            }
        }
        
        internal static string AllSites {
            get {
                return ResourceManager.GetString("AllSites", resourceCulture);
            }
        }
        
        internal static string AllTasksComplete {
            get {
                return ResourceManager.GetString("AllTasksComplete", resourceCulture);
            }
        }
        
        internal static string Allthresholdbreaches {
            get {
                return ResourceManager.GetString("Allthresholdbreaches", resourceCulture);
            }
        }
        
        internal static string AllVariables {
            get {
                return ResourceManager.GetString("AllVariables", resourceCulture);
            }
        }
        
        internal static string Alpha {
            get {
                return ResourceManager.GetString("Alpha", resourceCulture);
            }
        }
        
        internal static string AlteredBy {
            get {
                return ResourceManager.GetString("AlteredBy", resourceCulture);
            }
        }
        
        internal static string AlwaysChange {
            get {
                return ResourceManager.GetString("AlwaysChange", resourceCulture);
            }
        }
        
        internal static string AlwaysNotify {
            get {
                return ResourceManager.GetString("AlwaysNotify", resourceCulture);
            }
        }
        
        internal static string AlwaysRespondToSender {
            get {
                return ResourceManager.GetString("AlwaysRespondToSender", resourceCulture);
            }
        }
        
        internal static string AlwaysSendConfirmationEmailTo {
            get {
                return ResourceManager.GetString("AlwaysSendConfirmationEmailTo", resourceCulture);
            }
        }
        
        internal static string Analyse {
            get {
                return ResourceManager.GetString("Analyse", resourceCulture);
            }
        }
        
        internal static string AnalysedDateRequired {
            get {
                return ResourceManager.GetString("AnalysedDateRequired", resourceCulture);
            }
        }
        
        internal static string Analysis {
            get {
                return ResourceManager.GetString("Analysis", resourceCulture);
            }
        }
        
        internal static string AnalysisPeriod {
            get {
                return ResourceManager.GetString("AnalysisPeriod", resourceCulture);
            }
        }
        
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        internal static string AndCondition {
            get {
                return ResourceManager.GetString("AndCondition", resourceCulture);
            }
        }
        
        internal static string ANDOVER_CONTROLS_A_IMPORT {
            get {
                return ResourceManager.GetString("ANDOVER_CONTROLS_A_IMPORT", resourceCulture);
            }
        }
        
        internal static string AndString {
            get {
                return ResourceManager.GetString("AndString", resourceCulture);
            }
        }
        
        internal static string AnEmailAlert {
            get {
                return ResourceManager.GetString("AnEmailAlert", resourceCulture);
            }
        }
        
        internal static string AnErrorOccurred {
            get {
                return ResourceManager.GetString("AnErrorOccurred", resourceCulture);
            }
        }
        
        internal static string AnErrorOccurredTitle {
            get {
                return ResourceManager.GetString("AnErrorOccurredTitle", resourceCulture);
            }
        }
        
        internal static string AnErrorOccurredWithFilter {
            get {
                return ResourceManager.GetString("AnErrorOccurredWithFilter", resourceCulture);
            }
        }
        
        internal static string AnonLoginError {
            get {
                return ResourceManager.GetString("AnonLoginError", resourceCulture);
            }
        }
        
        internal static string AnonLoginText {
            get {
                return ResourceManager.GetString("AnonLoginText", resourceCulture);
            }
        }
        
        internal static string AnonManager {
            get {
                return ResourceManager.GetString("AnonManager", resourceCulture);
            }
        }
        
        internal static string AnonymousLogin {
            get {
                return ResourceManager.GetString("AnonymousLogin", resourceCulture);
            }
        }
        
        internal static string AnyPermitted {
            get {
                return ResourceManager.GetString("AnyPermitted", resourceCulture);
            }
        }
    }
}
