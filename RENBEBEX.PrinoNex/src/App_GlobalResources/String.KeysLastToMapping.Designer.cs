namespace RENBEBEX.PrinoNex.App_GlobalResources {
    public partial class String {
        /// <summary>
        /// Each property looks up its key when it is read, so a language switch takes effect on the
        /// next read without a restart. Lookups are case-sensitive by default, so the key string
        /// must match the resource entry's casing exactly. If no culture, including the neutral
        /// fallback, holds the key, GetString returns null, so views receive null rather than an
        /// exception.
        /// </summary>
        public static string LastPasswordChangedDate
        {
            get {
                return ResourceManager.GetString("LastPasswordChangedDate", resourceCulture);
            }
        }
        
        public static string LastQuarter
        {
            get {
                return ResourceManager.GetString("LastQuarter", resourceCulture);
            }
        }
        
        public static string LastRan
        {
            get {
                return ResourceManager.GetString("LastRan", resourceCulture);
            }
        }
        
        public static string LastRanStatus
        {
            get {
                return ResourceManager.GetString("LastRanStatus", resourceCulture);
            }
        }
        
        public static string LastReadingTakenOn
        {
            get {
                return ResourceManager.GetString("LastReadingTakenOn", resourceCulture);
            }
        }
        
        public static string LastRefreshed
        {
            get {
                return ResourceManager.GetString("LastRefreshed", resourceCulture);
            }
        }
        
        public static string LastRun
        {
            get {
                return ResourceManager.GetString("LastRun", resourceCulture);
            }
        }
        
        public static string LastThreeMonths
        {
            get {
                return ResourceManager.GetString("LastThreeMonths", resourceCulture);
            }
        }
        
        public static string LastTwelveMonths
        {
            get {
                return ResourceManager.GetString("LastTwelveMonths", resourceCulture);
            }
        }
        
        public static string LastUpdate
        {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }
        
        public static string LastUpdated
        {
            get {
                return ResourceManager.GetString("LastUpdated", resourceCulture);
            }
        }
        
        public static string LastWeek
        {
            get {
                return ResourceManager.GetString("LastWeek", resourceCulture);
            }
        }
        
        public static string LastYear
        {
            get {
                return ResourceManager.GetString("LastYear", resourceCulture);
            }
        }
        
        public static string LatestDate
        {
            get {
                return ResourceManager.GetString("LatestDate", resourceCulture);
            }
        }
        
        public static string LatestNews
        {
            get {
                return ResourceManager.GetString("LatestNews", resourceCulture);
            }
        }
        
        public static string LatestPoint
        {
            get {
                return ResourceManager.GetString("LatestPoint", resourceCulture);
            }
        }
        
        public static string Latitude
        {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        public static string Layergrouppictures
        {
            get {
                return ResourceManager.GetString("Layergrouppictures", resourceCulture);
            }
        }
        
        public static string LeavePasswordToKeep
        {
            get {
                return ResourceManager.GetString("LeavePasswordToKeep", resourceCulture);
            }
        }
        
        public static string LessThan
        {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }
        
        public static string LessThanBinColour
        {
            get {
                return ResourceManager.GetString("LessThanBinColour", resourceCulture);
            }
        }
        
        public static string LessThanMultiplier
        {
            get {
                return ResourceManager.GetString("LessThanMultiplier", resourceCulture);
            }
        }
        
        /// <summary>
        /// These three numbered keys are separate entries. A view that builds the full description
        /// from them depends on all three existing in each language, or the missing part falls back
        /// to the neutral text.
        /// </summary>
        public static string LessThanMultiplierDescription1
        {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription1", resourceCulture);
            }
        }
        
        public static string LessThanMultiplierDescription2
        {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription2", resourceCulture);
            }
        }
        
        public static string LessThanMultiplierDescription3
        {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text states the rule that the multiplier lies between zero and one, but this
        /// property only returns the message; the range check itself happens wherever this text is
        /// shown.
        /// </summary>
        public static string LessThanMultiplierMustBeBetweenZeroAndOne
        {
            get {
                return ResourceManager.GetString("LessThanMultiplierMustBeBetweenZeroAndOne", resourceCulture);
            }
        }
        
        public static string LessThanPhysicalMinimum
        {
            get {
                return ResourceManager.GetString("LessThanPhysicalMinimum", resourceCulture);
            }
        }
        
        public static string Level
        {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        public static string LevelType
        {
            get {
                return ResourceManager.GetString("LevelType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase, underscored name mirrors its key exactly; changing the casing of either
        /// one alone would break the lookup.
        /// </summary>
        public static string licence_home
        {
            get {
                return ResourceManager.GetString("licence_home", resourceCulture);
            }
        }
        
        public static string LicenceSummary
        {
            get {
                return ResourceManager.GetString("LicenceSummary", resourceCulture);
            }
        }
        
        public static string Licencing_FeatureGranted
        {
            get {
                return ResourceManager.GetString("Licencing_FeatureGranted", resourceCulture);
            }
        }
        
        public static string Licencing_UserTypeGranted
        {
            get {
                return ResourceManager.GetString("Licencing_UserTypeGranted", resourceCulture);
            }
        }
        
        public static string License
        {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        public static string LicenseLimitReached
        {
            get {
                return ResourceManager.GetString("LicenseLimitReached", resourceCulture);
            }
        }
        
        public static string LimitsToSetAgainst
        {
            get {
                return ResourceManager.GetString("LimitsToSetAgainst", resourceCulture);
            }
        }
        
        public static string Line
        {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        public static string LinearInterpolation
        {
            get {
                return ResourceManager.GetString("LinearInterpolation", resourceCulture);
            }
        }
        
        public static string LinearInterpolationDescription
        {
            get {
                return ResourceManager.GetString("LinearInterpolationDescription", resourceCulture);
            }
        }
        
        public static string LineAxis
        {
            get {
                return ResourceManager.GetString("LineAxis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 5, 10 and 20 percentile labels are separate keys, so adding another percentile
        /// option needs its own resource entry and property.
        /// </summary>
        public static string LineGraph10Percentile
        {
            get {
                return ResourceManager.GetString("LineGraph10Percentile", resourceCulture);
            }
        }
        
        public static string LineGraph20Percentile
        {
            get {
                return ResourceManager.GetString("LineGraph20Percentile", resourceCulture);
            }
        }
        
        public static string LineGraph5Percentile
        {
            get {
                return ResourceManager.GetString("LineGraph5Percentile", resourceCulture);
            }
        }
        
        public static string LineGraphOptions
        {
            get {
                return ResourceManager.GetString("LineGraphOptions", resourceCulture);
            }
        }
        
        public static string LineSamplePoint
        {
            get {
                return ResourceManager.GetString("LineSamplePoint", resourceCulture);
            }
        }
        
        public static string LineSamplePoints
        {
            get {
                return ResourceManager.GetString("LineSamplePoints", resourceCulture);
            }
        }
        
        public static string LineSite
        {
            get {
                return ResourceManager.GetString("LineSite", resourceCulture);
            }
        }
        
        public static string LineSummaryPeriod
        {
            get {
                return ResourceManager.GetString("LineSummaryPeriod", resourceCulture);
            }
        }
        
        public static string LineVariable
        {
            get {
                return ResourceManager.GetString("LineVariable", resourceCulture);
            }
        }
        
        public static string LineVariables
        {
            get {
                return ResourceManager.GetString("LineVariables", resourceCulture);
            }
        }
        
        public static string Link
        {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        public static string Linked
        {
            get {
                return ResourceManager.GetString("Linked", resourceCulture);
            }
        }
        
        public static string LinkedObjects
        {
            get {
                return ResourceManager.GetString("LinkedObjects", resourceCulture);
            }
        }
        
        public static string LinkedTask
        {
            get {
                return ResourceManager.GetString("LinkedTask", resourceCulture);
            }
        }
        
        public static string LinkedTaskOffset
        {
            get {
                return ResourceManager.GetString("LinkedTaskOffset", resourceCulture);
            }
        }
        
        public static string LinkedToTableBuilder
        {
            get {
                return ResourceManager.GetString("LinkedToTableBuilder", resourceCulture);
            }
        }
        
        public static string LinkedToWidget
        {
            get {
                return ResourceManager.GetString("LinkedToWidget", resourceCulture);
            }
        }
        
        public static string Links
        {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        public static string LinksExplanation
        {
            get {
                return ResourceManager.GetString("LinksExplanation", resourceCulture);
            }
        }
        
        public static string List
        {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        public static string ListofSamplePoints
        {
            get {
                return ResourceManager.GetString("ListofSamplePoints", resourceCulture);
            }
        }
        
        public static string ListofSamplePointsbyGroups
        {
            get {
                return ResourceManager.GetString("ListofSamplePointsbyGroups", resourceCulture);
            }
        }
        
        public static string ListofSamplePointsbyGroupswithLatLong
        {
            get {
                return ResourceManager.GetString("ListofSamplePointsbyGroupswithLatLong", resourceCulture);
            }
        }
        
        public static string ListofSamplePointswithLatLong
        {
            get {
                return ResourceManager.GetString("ListofSamplePointswithLatLong", resourceCulture);
            }
        }
        
        public static string ListofVariables
        {
            get {
                return ResourceManager.GetString("ListofVariables", resourceCulture);
            }
        }
        
        public static string ListReportAdditionalInfo
        {
            get {
                return ResourceManager.GetString("ListReportAdditionalInfo", resourceCulture);
            }
        }
        
        public static string LithCode
        {
            get {
                return ResourceManager.GetString("LithCode", resourceCulture);
            }
        }
        
        public static string Lithology
        {
            get {
                return ResourceManager.GetString("Lithology", resourceCulture);
            }
        }

        /// <summary>
        /// The key contains a space, which a C# identifier cannot, so this property's name differs
        /// from its key; renaming the property is safe, but the string "Lithology Report" must
        /// match the resource entry exactly.
        /// </summary>
        public static string Lithology_Report
        {
            get {
                return ResourceManager.GetString("Lithology Report", resourceCulture);
            }
        }
        
        public static string LithologyUdf
        {
            get {
                return ResourceManager.GetString("LithologyUdf", resourceCulture);
            }
        }
        
        public static string LivePreview
        {
            get {
                return ResourceManager.GetString("LivePreview", resourceCulture);
            }
        }
        
        public static string LoadAll
        {
            get {
                return ResourceManager.GetString("LoadAll", resourceCulture);
            }
        }
        
        public static string LoadGraphs
        {
            get {
                return ResourceManager.GetString("LoadGraphs", resourceCulture);
            }
        }
        
        public static string Loading
        {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LoadingContent
        {
            get {
                return ResourceManager.GetString("LoadingContent", resourceCulture);
            }
        }
        
        public static string LoadingHomePage
        {
            get {
                return ResourceManager.GetString("LoadingHomePage", resourceCulture);
            }
        }
        
        public static string LoadingMap
        {
            get {
                return ResourceManager.GetString("LoadingMap", resourceCulture);
            }
        }
        
        public static string LoadingOoo
        {
            get {
                return ResourceManager.GetString("LoadingOoo", resourceCulture);
            }
        }
        
        public static string LoadingPlot
        {
            get {
                return ResourceManager.GetString("LoadingPlot", resourceCulture);
            }
        }
        
        public static string LoadingSamplePoints
        {
            get {
                return ResourceManager.GetString("LoadingSamplePoints", resourceCulture);
            }
        }
        
        public static string LoadingSummaryData
        {
            get {
                return ResourceManager.GetString("LoadingSummaryData", resourceCulture);
            }
        }
        
        public static string LoadingTabData
        {
            get {
                return ResourceManager.GetString("LoadingTabData", resourceCulture);
            }
        }
        
        public static string LoadingTableData
        {
            get {
                return ResourceManager.GetString("LoadingTableData", resourceCulture);
            }
        }
        
        public static string LoadingUserProfilePage
        {
            get {
                return ResourceManager.GetString("LoadingUserProfilePage", resourceCulture);
            }
        }
        
        public static string LoadLargeData
        {
            get {
                return ResourceManager.GetString("LoadLargeData", resourceCulture);
            }
        }
        
        public static string LocalStorageNotAvailable
        {
            get {
                return ResourceManager.GetString("LocalStorageNotAvailable", resourceCulture);
            }
        }
        
        public static string LocationInUseByAnotherImporter
        {
            get {
                return ResourceManager.GetString("LocationInUseByAnotherImporter", resourceCulture);
            }
        }
        
        public static string LocationNotSupportOnDevice
        {
            get {
                return ResourceManager.GetString("LocationNotSupportOnDevice", resourceCulture);
            }
        }
        
        public static string LocationType
        {
            get {
                return ResourceManager.GetString("LocationType", resourceCulture);
            }
        }
        
        public static string LocationX
        {
            get {
                return ResourceManager.GetString("LocationX", resourceCulture);
            }
        }
        
        public static string LocationXMustBeNumber
        {
            get {
                return ResourceManager.GetString("LocationXMustBeNumber", resourceCulture);
            }
        }
        
        public static string LocationY
        {
            get {
                return ResourceManager.GetString("LocationY", resourceCulture);
            }
        }
        
        public static string LocationYMustBeNumber
        {
            get {
                return ResourceManager.GetString("LocationYMustBeNumber", resourceCulture);
            }
        }
        
        public static string LocationZ
        {
            get {
                return ResourceManager.GetString("LocationZ", resourceCulture);
            }
        }
        
        public static string LocationZMustBeNumber
        {
            get {
                return ResourceManager.GetString("LocationZMustBeNumber", resourceCulture);
            }
        }
        
        public static string LockedOut
        {
            get {
                return ResourceManager.GetString("LockedOut", resourceCulture);
            }
        }
        
        public static string LockedOutUsers
        {
            get {
                return ResourceManager.GetString("LockedOutUsers", resourceCulture);
            }
        }
        
        public static string Log
        {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }
        
        public static string LogarithmicAxis
        {
            get {
                return ResourceManager.GetString("LogarithmicAxis", resourceCulture);
            }
        }
        
        public static string LogBase
        {
            get {
                return ResourceManager.GetString("LogBase", resourceCulture);
            }
        }
        
        public static string LogCommonBase
        {
            get {
                return ResourceManager.GetString("LogCommonBase", resourceCulture);
            }
        }
        
        public static string LogDate
        {
            get {
                return ResourceManager.GetString("LogDate", resourceCulture);
            }
        }
        
        public static string LoggedOut
        {
            get {
                return ResourceManager.GetString("LoggedOut", resourceCulture);
            }
        }
        
        public static string LoggingOut
        {
            get {
                return ResourceManager.GetString("LoggingOut", resourceCulture);
            }
        }
        
        public static string Login
        {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LoginAgainMPFieldTimeout
        {
            get {
                return ResourceManager.GetString("LoginAgainMPFieldTimeout", resourceCulture);
            }
        }
        
        public static string LoginError
        {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }
        
        public static string LoginMissingPassword
        {
            get {
                return ResourceManager.GetString("LoginMissingPassword", resourceCulture);
            }
        }
        
        public static string LoginMissingUser
        {
            get {
                return ResourceManager.GetString("LoginMissingUser", resourceCulture);
            }
        }
        
        public static string LoginPassword
        {
            get {
                return ResourceManager.GetString("LoginPassword", resourceCulture);
            }
        }
        
        public static string LoginRememberMe
        {
            get {
                return ResourceManager.GetString("LoginRememberMe", resourceCulture);
            }
        }
        
        public static string LoginToUpload
        {
            get {
                return ResourceManager.GetString("LoginToUpload", resourceCulture);
            }
        }
        
        public static string LoginUser
        {
            get {
                return ResourceManager.GetString("LoginUser", resourceCulture);
            }
        }
        
        public static string LogoDeletedFromDatabase
        {
            get {
                return ResourceManager.GetString("LogoDeletedFromDatabase", resourceCulture);
            }
        }
        
        public static string LogonInformation
        {
            get {
                return ResourceManager.GetString("LogonInformation", resourceCulture);
            }
        }
        
        public static string LogoUploadedToDatabase
        {
            get {
                return ResourceManager.GetString("LogoUploadedToDatabase", resourceCulture);
            }
        }
        
        public static string Logout
        {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        public static string LongDashedLine
        {
            get {
                return ResourceManager.GetString("LongDashedLine", resourceCulture);
            }
        }
        
        public static string Longitude
        {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        public static string LongListFormat
        {
            get {
                return ResourceManager.GetString("LongListFormat", resourceCulture);
            }
        }
        
        public static string LongName
        {
            get {
                return ResourceManager.GetString("LongName", resourceCulture);
            }
        }
        
        public static string Low
        {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string Lower
        {
            get {
                return ResourceManager.GetString("Lower", resourceCulture);
            }
        }
        
        public static string LowerLimit
        {
            get {
                return ResourceManager.GetString("LowerLimit", resourceCulture);
            }
        }
        
        public static string LowerOrEqual
        {
            get {
                return ResourceManager.GetString("LowerOrEqual", resourceCulture);
            }
        }
        
        public static string LowerValuesWillBeLost
        {
            get {
                return ResourceManager.GetString("LowerValuesWillBeLost", resourceCulture);
            }
        }
        
        public static string LowestIRHeat
        {
            get {
                return ResourceManager.GetString("LowestIRHeat", resourceCulture);
            }
        }
        
        public static string LowestMoisture
        {
            get {
                return ResourceManager.GetString("LowestMoisture", resourceCulture);
            }
        }
        
        public static string LowestVegetation
        {
            get {
                return ResourceManager.GetString("LowestVegetation", resourceCulture);
            }
        }
        
        public static string Main
        {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        public static string MainAxis
        {
            get {
                return ResourceManager.GetString("MainAxis", resourceCulture);
            }
        }
        
        public static string MainInfo
        {
            get {
                return ResourceManager.GetString("MainInfo", resourceCulture);
            }
        }
        
        public static string MainWebsiteLogo
        {
            get {
                return ResourceManager.GetString("MainWebsiteLogo", resourceCulture);
            }
        }
        
        public static string MakeAvailabletoAllContacts
        {
            get {
                return ResourceManager.GetString("MakeAvailabletoAllContacts", resourceCulture);
            }
        }
        
        public static string ManageAdvancedSettings
        {
            get {
                return ResourceManager.GetString("ManageAdvancedSettings", resourceCulture);
            }
        }
        
        public static string ManageAnonUsers
        {
            get {
                return ResourceManager.GetString("ManageAnonUsers", resourceCulture);
            }
        }
        
        /// <summary>
        /// Help paragraphs are split into numbered keys, so reordering or adding a paragraph means
        /// adding a key and updating the view that lists them.
        /// </summary>
        public static string ManageApplicationTranslationsHelpPara1
        {
            get {
                return ResourceManager.GetString("ManageApplicationTranslationsHelpPara1", resourceCulture);
            }
        }
        
        public static string ManageApplicationTranslationsHelpPara2
        {
            get {
                return ResourceManager.GetString("ManageApplicationTranslationsHelpPara2", resourceCulture);
            }
        }
        
        public static string ManageApplicationTranslationsHelpTitle
        {
            get {
                return ResourceManager.GetString("ManageApplicationTranslationsHelpTitle", resourceCulture);
            }
        }
        
        public static string ManageByFolder
        {
            get {
                return ResourceManager.GetString("ManageByFolder", resourceCulture);
            }
        }
        
        public static string ManageByFolderDescription
        {
            get {
                return ResourceManager.GetString("ManageByFolderDescription", resourceCulture);
            }
        }
        
        public static string ManageBySampleTemplates
        {
            get {
                return ResourceManager.GetString("ManageBySampleTemplates", resourceCulture);
            }
        }
        
        public static string ManageBySuites
        {
            get {
                return ResourceManager.GetString("ManageBySuites", resourceCulture);
            }
        }
        
        public static string ManageBySuitesAndVariables
        {
            get {
                return ResourceManager.GetString("ManageBySuitesAndVariables", resourceCulture);
            }
        }
        
        public static string ManageByVariables
        {
            get {
                return ResourceManager.GetString("ManageByVariables", resourceCulture);
            }
        }
        
        /// <summary>
        /// The all-lowercase key must stay lowercase to match the resource entry, because the
        /// lookup does not ignore case.
        /// </summary>
        public static string managedataset
        {
            get {
                return ResourceManager.GetString("managedataset", resourceCulture);
            }
        }
        
        public static string ManageEQuotes
        {
            get {
                return ResourceManager.GetString("ManageEQuotes", resourceCulture);
            }
        }
        
        public static string ManageFormSelections
        {
            get {
                return ResourceManager.GetString("ManageFormSelections", resourceCulture);
            }
        }
        
        public static string ManageGrid
        {
            get {
                return ResourceManager.GetString("ManageGrid", resourceCulture);
            }
        }
        
        public static string ManageList
        {
            get {
                return ResourceManager.GetString("ManageList", resourceCulture);
            }
        }
        
        public static string Management
        {
            get {
                return ResourceManager.GetString("Management", resourceCulture);
            }
        }
        
        public static string ManageNamedUsers
        {
            get {
                return ResourceManager.GetString("ManageNamedUsers", resourceCulture);
            }
        }
        
        public static string ManagePortal
        {
            get {
                return ResourceManager.GetString("ManagePortal", resourceCulture);
            }
        }
        
        public static string Manager
        {
            get {
                return ResourceManager.GetString("Manager", resourceCulture);
            }
        }
        
        public static string ManageReportSelections
        {
            get {
                return ResourceManager.GetString("ManageReportSelections", resourceCulture);
            }
        }
        
        public static string ManageSamplePoints
        {
            get {
                return ResourceManager.GetString("ManageSamplePoints", resourceCulture);
            }
        }
        
        public static string ManageSelectionFolders
        {
            get {
                return ResourceManager.GetString("ManageSelectionFolders", resourceCulture);
            }
        }
        
        public static string ManageSites
        {
            get {
                return ResourceManager.GetString("ManageSites", resourceCulture);
            }
        }
        
        public static string ManageTables
        {
            get {
                return ResourceManager.GetString("ManageTables", resourceCulture);
            }
        }
        
        public static string ManageUserDatasets
        {
            get {
                return ResourceManager.GetString("ManageUserDatasets", resourceCulture);
            }
        }
        
        public static string ManageUserGroups
        {
            get {
                return ResourceManager.GetString("ManageUserGroups", resourceCulture);
            }
        }
        
        public static string ManageUsers
        {
            get {
                return ResourceManager.GetString("ManageUsers", resourceCulture);
            }
        }
        
        public static string ManageUserSettings
        {
            get {
                return ResourceManager.GetString("ManageUserSettings", resourceCulture);
            }
        }
        
        public static string ManualDataEntry
        {
            get {
                return ResourceManager.GetString("ManualDataEntry", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ManualDataEntry_ messages are fragments that a caller may join with values and other
        /// fragments. Changing the wording in one language can change how the assembled sentence
        /// reads, so translate them as a set.
        /// </summary>
        public static string ManualDataEntry_AndTheRuleNameIs
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_AndTheRuleNameIs", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_LargerThanTheExpectedMaximum
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_LargerThanTheExpectedMaximum", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_LargerThanTheNextReading
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_LargerThanTheNextReading", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_Numeric
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_Numeric", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_PleaseCorrectTheEntry
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_PleaseCorrectTheEntry", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_PleaseEnsureToEnterACommentToEXplainWhy
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_PleaseEnsureToEnterACommentToEXplainWhy", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_SmallerThanTheExpectedMinimum
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_SmallerThanTheExpectedMinimum", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_SmallerThanThePreviousReading
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_SmallerThanThePreviousReading", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_TooComplicatedToDisplay
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_TooComplicatedToDisplay", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_ValueIsAboveMaximumOf
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_ValueIsAboveMaximumOf", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_ValueIsBelowMinimumOf
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_ValueIsBelowMinimumOf", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular "LimitIs" and plural "LimitsAre" variants are chosen by the caller
        /// according to how many limits are breached; both must exist in every language.
        /// </summary>
        public static string ManualDataEntry_WarningTheValueIsBreachLimitIs
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_WarningTheValueIsBreachLimitIs", resourceCulture);
            }
        }
        
        public static string ManualDataEntry_WarningTheValueIsBreachLimitsAre
        {
            get {
                return ResourceManager.GetString("ManualDataEntry_WarningTheValueIsBreachLimitsAre", resourceCulture);
            }
        }
        
        public static string ManualEntry
        {
            get {
                return ResourceManager.GetString("ManualEntry", resourceCulture);
            }
        }
        
        public static string ManualSuccess
        {
            get {
                return ResourceManager.GetString("ManualSuccess", resourceCulture);
            }
        }
        
        public static string Map
        {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        public static string Map_Avg_Column
        {
            get {
                return ResourceManager.GetString("Map_Avg_Column", resourceCulture);
            }
        }
        
        public static string Map_Breaches
        {
            get {
                return ResourceManager.GetString("Map_Breaches", resourceCulture);
            }
        }
        
        public static string Map_Breaches_Tip
        {
            get {
                return ResourceManager.GetString("Map_Breaches_Tip", resourceCulture);
            }
        }
        
        public static string Map_BreachLegend_NoData
        {
            get {
                return ResourceManager.GetString("Map_BreachLegend_NoData", resourceCulture);
            }
        }
        
        public static string Map_BreachLegend_Title
        {
            get {
                return ResourceManager.GetString("Map_BreachLegend_Title", resourceCulture);
            }
        }
        
        public static string Map_CloudTip
        {
            get {
                return ResourceManager.GetString("Map_CloudTip", resourceCulture);
            }
        }
        
        public static string Map_DataAvailability
        {
            get {
                return ResourceManager.GetString("Map_DataAvailability", resourceCulture);
            }
        }
        
        public static string Map_DataAvailability_Tip
        {
            get {
                return ResourceManager.GetString("Map_DataAvailability_Tip", resourceCulture);
            }
        }
        
        public static string Map_EndDateTip
        {
            get {
                return ResourceManager.GetString("Map_EndDateTip", resourceCulture);
            }
        }
        
        public static string Map_GEOLOGY
        {
            get {
                return ResourceManager.GetString("Map_GEOLOGY", resourceCulture);
            }
        }
        
        public static string Map_GEOLOGY_Tip
        {
            get {
                return ResourceManager.GetString("Map_GEOLOGY_Tip", resourceCulture);
            }
        }
        
        public static string Map_Last_Column
        {
            get {
                return ResourceManager.GetString("Map_Last_Column", resourceCulture);
            }
        }
        
        public static string Map_Max_Column
        {
            get {
                return ResourceManager.GetString("Map_Max_Column", resourceCulture);
            }
        }
        
        public static string Map_Min_Column
        {
            get {
                return ResourceManager.GetString("Map_Min_Column", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses a hyphen, which is not allowed in an identifier, so the property swaps it
        /// for an underscore. Searching the resource file for the property name will not find this
        /// entry; search for the key instead.
        /// </summary>
        public static string Map_MOISTURE_INDEX
        {
            get {
                return ResourceManager.GetString("Map_MOISTURE-INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        /// The hyphenated key and the underscored property name differ here too; keep
        /// "Map_MOISTURE-INDEX_Tip" in step with the resource entry.
        /// </summary>
        public static string Map_MOISTURE_INDEX_Tip
        {
            get {
                return ResourceManager.GetString("Map_MOISTURE-INDEX_Tip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is "Map_NATURAL-COLOUR" with a hyphen, so a rename of the resource entry has to
        /// be mirrored in this string, not in the property name.
        /// </summary>
        public static string Map_NATURAL_COLOUR
        {
            get {
                return ResourceManager.GetString("Map_NATURAL-COLOUR", resourceCulture);
            }
        }
        
        public static string Map_NATURAL_COLOUR_Tip
        {
            get {
                return ResourceManager.GetString("Map_NATURAL-COLOUR_Tip", resourceCulture);
            }
        }
        
        public static string Map_NDWI
        {
            get {
                return ResourceManager.GetString("Map_NDWI", resourceCulture);
            }
        }
        
        public static string Map_NDWI_Tip
        {
            get {
                return ResourceManager.GetString("Map_NDWI_Tip", resourceCulture);
            }
        }
        
        public static string Map_OpacityTip
        {
            get {
                return ResourceManager.GetString("Map_OpacityTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The legend title and its two state labels are looked up separately, so each must be
        /// present for the legend to read fully in every language.
        /// </summary>
        public static string Map_PopulatedLegend_DataAvailable
        {
            get {
                return ResourceManager.GetString("Map_PopulatedLegend_DataAvailable", resourceCulture);
            }
        }
        
        public static string Map_PopulatedLegend_NoDataAvailable
        {
            get {
                return ResourceManager.GetString("Map_PopulatedLegend_NoDataAvailable", resourceCulture);
            }
        }
        
        public static string Map_PopulatedLegend_Title
        {
            get {
                return ResourceManager.GetString("Map_PopulatedLegend_Title", resourceCulture);
            }
        }
        
        public static string Map_SamplePointGroup
        {
            get {
                return ResourceManager.GetString("Map_SamplePointGroup", resourceCulture);
            }
        }
        
        public static string Map_SamplePointGroup_Tip
        {
            get {
                return ResourceManager.GetString("Map_SamplePointGroup_Tip", resourceCulture);
            }
        }
        
        public static string Map_ShowTileDates
        {
            get {
                return ResourceManager.GetString("Map_ShowTileDates", resourceCulture);
            }
        }
        
        public static string Map_SWIR
        {
            get {
                return ResourceManager.GetString("Map_SWIR", resourceCulture);
            }
        }
        
        public static string Map_SWIR_Tip
        {
            get {
                return ResourceManager.GetString("Map_SWIR_Tip", resourceCulture);
            }
        }
        
        public static string Map_Thematics
        {
            get {
                return ResourceManager.GetString("Map_Thematics", resourceCulture);
            }
        }
        
        public static string Map_Thematics_Tip
        {
            get {
                return ResourceManager.GetString("Map_Thematics_Tip", resourceCulture);
            }
        }
        
        public static string Map_ThematicsLegend_Title
        {
            get {
                return ResourceManager.GetString("Map_ThematicsLegend_Title", resourceCulture);
            }
        }
        
        public static string Map_Trend_Column
        {
            get {
                return ResourceManager.GetString("Map_Trend_Column", resourceCulture);
            }
        }
        
        public static string Map_VEGETATION
        {
            get {
                return ResourceManager.GetString("Map_VEGETATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and Map_VEGETATION's key differ only by "-INDEX", so they are two separate
        /// entries. Merging or renaming one leaves the other unaffected.
        /// </summary>
        public static string Map_VEGETATION_INDEX
        {
            get {
                return ResourceManager.GetString("Map_VEGETATION-INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the hyphen form "Map_VEGETATION-INDEX_Tip", while the underscore form
        /// belongs to Map_VEGETATION_Tip below.
        /// </summary>
        public static string Map_VEGETATION_INDEX_Tip
        {
            get {
                return ResourceManager.GetString("Map_VEGETATION-INDEX_Tip", resourceCulture);
            }
        }
        
        public static string Map_VEGETATION_Tip
        {
            get {
                return ResourceManager.GetString("Map_VEGETATION_Tip", resourceCulture);
            }
        }
        
        public static string MapBreaches_ChooseAVariable
        {
            get {
                return ResourceManager.GetString("MapBreaches_ChooseAVariable", resourceCulture);
            }
        }
        
        public static string MapBreaches_ConfigureBreaches
        {
            get {
                return ResourceManager.GetString("MapBreaches_ConfigureBreaches", resourceCulture);
            }
        }
        
        public static string MapEditAreaTooltip
        {
            get {
                return ResourceManager.GetString("MapEditAreaTooltip", resourceCulture);
            }
        }
        
        public static string MapEditBreachTooltip
        {
            get {
                return ResourceManager.GetString("MapEditBreachTooltip", resourceCulture);
            }
        }
        
        public static string MapEditImageTooltip
        {
            get {
                return ResourceManager.GetString("MapEditImageTooltip", resourceCulture);
            }
        }
        
        public static string MapHelpText
        {
            get {
                return ResourceManager.GetString("MapHelpText", resourceCulture);
            }
        }
        
        public static string MapHome
        {
            get {
                return ResourceManager.GetString("MapHome", resourceCulture);
            }
        }
        
        public static string MapLinkNoSamplePoints
        {
            get {
                return ResourceManager.GetString("MapLinkNoSamplePoints", resourceCulture);
            }
        }
        
        public static string MapLocation
        {
            get {
                return ResourceManager.GetString("MapLocation", resourceCulture);
            }
        }
        
        public static string MapLocations
        {
            get {
                return ResourceManager.GetString("MapLocations", resourceCulture);
            }
        }
        
        public static string Mapping
        {
            get {
                return ResourceManager.GetString("Mapping", resourceCulture);
            }
        }
        
        public static string MappingFieldsWithValues
        {
            get {
                return ResourceManager.GetString("MappingFieldsWithValues", resourceCulture);
            }
        }
        
        public static string MappingFieldsWithValuesDelete
        {
            get {
                return ResourceManager.GetString("MappingFieldsWithValuesDelete", resourceCulture);
            }
        }
        
        public static string MappingManagement
        {
            get {
                return ResourceManager.GetString("MappingManagement", resourceCulture);
            }
        }
        
        public static string MappingNotice
        {
            get {
                return ResourceManager.GetString("MappingNotice", resourceCulture);
            }
        }
        
        public static string MappingOptions
        {
            get {
                return ResourceManager.GetString("MappingOptions", resourceCulture);
            }
        }
    }
}
