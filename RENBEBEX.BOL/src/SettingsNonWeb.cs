/*
 * Implements ISettings as plain stored values for use outside a web request. Every property keeps
 * what is assigned, bDataTypeModeOn is fixed at false, and GetFilterSelectionID always returns -1.
 * SaveCookieIfChanged and Clear throw NotImplementedException.
 */
using System;
using System.Web;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class SettingsNonWeb : ISettings
    {
        public bool AggregateSource { get; set; }
        public bool SingleColumn { get; set; }
        public string CurrentConnectionString { get; set; }
        public string DataTypeMode { get; set; }
        public int MP5UserID { get; set; }
        public string MP5UserName { get; set; }
        public MP5Role MP5Role { get; set; }
        public Guid? MP5LinkGUID { get; set; }
        public string PreviousSelectionName { get; set; }
        public string LanguageSetting { get; set; }
        public int MPField { get; set; }
        public string DatabaseName { get; set; }
        public int CurrentDatabaseID { get; set; }
        public double? CurrentDatabaseVersion { get; set; }

        public bool bDataTypeModeOn
        {
            get { return false; }
        }

        /// <summary>
        /// Unlike SimpleSettings, DatabaseDetails here is a stored value that the caller must set
        /// itself.
        /// </summary>
        public usp_Database_Load_Result DatabaseDetails { get; set; }

        public int GetFilterSelectionID()
        {
            return -1;
        }

        public void SaveCookieIfChanged()
        {
            throw new NotImplementedException();
        }

        public void Clear()
        {
            throw new NotImplementedException();
        }

    }
}
