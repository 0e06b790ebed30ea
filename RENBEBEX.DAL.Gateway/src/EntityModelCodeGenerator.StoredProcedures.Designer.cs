#pragma warning disable 1591

namespace RENBEBEX.DAL.Gateway {
    using RENBEBEX.DAL.Gateway.Entities.Identity;
    using Microsoft.Data.SqlClient;
    using System;
    using Microsoft.EntityFrameworkCore;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class MP5Feature
    {
            public System.Boolean bUserFeature {get; set;}

            public System.Int32 lFeatureID {get; set;}

            public System.String sGrantedFeatures {get; set;}

            public System.String sUsedFeatures {get; set;}
    }
    
    public class sproc_Dashboard_ListGlobal_Result
    {
            public System.Int32 lDashboardID {get; set;}

            public System.String sDashName {get; set;}
    }
    
    public class sproc_GetReportPathPrinoNex_Result
    {
            public System.Int32 ID {get; set;}

            public System.String ReportPathName {get; set;}

            public System.String WhichFolderToUse {get; set;}
    }
    
    public class sproc_WEB_Role_ListDatabase_Result
    {
            public System.Nullable<System.Int32> DatabaseID {get; set;}

            public System.String DatabaseName {get; set;}
    }
    
    public class sproc_WEB_User_ListDatabase_Result
    {
            public System.Nullable<System.Int32> DatabaseID {get; set;}

            public System.String DatabaseName {get; set;}
    }
    
    public class sproc_WEB_User_ListFreeDatabase_Result
    {
            public System.Int32 ID {get; set;}

            public System.String DatabaseName {get; set;}
    }
    
    public class usp_Database_Load_Result
    {
            public System.Int32 ID {get; set;}

            public System.String Description {get; set;}

            public System.String ServerName {get; set;}

            public System.String DatabaseName {get; set;}

            public System.String AdminEmail {get; set;}

            public System.String ConnectionOptions {get; set;}

            public System.Nullable<System.DateTime> dtUpdate {get; set;}

            public System.Nullable<System.Boolean> bDeleted {get; set;}

            public System.Boolean IsPlainText {get; set;}

            public System.String Username {get; set;}

            public System.String Password {get; set;}

            public System.Boolean IsWinAuth {get; set;}
    }
    
    public class usp_EmailProcessorLog_Result
    {
            public System.Nullable<System.Decimal> IDInsertedValue {get; set;}
    }
    
    public class usp_Role_GetAssignedDatabases_Result
    {
            public System.Nullable<System.Int32> ID {get; set;}

            public System.String DatabaseName {get; set;}
    }
    
    public class usp_Role_GetUnassignedDatabases_Result
    {
            public System.Int32 DatabaseID {get; set;}

            public System.String DatabaseName {get; set;}
    }
    
}
#pragma warning restore 1591
