/*
 * Implements ISettings with stored values, where only the plain properties are usable.
 * bDataTypeModeOn, GetFilterSelectionID, SaveCookieIfChanged, Clear and the DatabaseDetails setter
 * all throw NotImplementedException.
 */
using System;
using System.Web;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class SimpleSettings : ISettings
    {
        public bool AggregateSource { get; set; }

        public bool SingleColumn { get; set; }

        public string CurrentConnectionString { get; set; }

        public string DataTypeMode { get; set; }

        public bool bDataTypeModeOn
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int MP5UserID { get; set; }

        public MP5Role MP5Role { get; set; }

        public string MP5UserName { get; set; }

        public Guid? MP5LinkGUID { get; set; }

        /// <summary>
        /// Nothing is cached: each read with a positive CurrentDatabaseID calls
        /// GatewayDatabase.GetMP5Database again. CurrentDatabaseID must therefore be set first;
        /// zero or a negative id gives null.
        /// </summary>
        public usp_Database_Load_Result DatabaseDetails
        {
            get
            {
                if (CurrentDatabaseID > 0)
                {
                    return GatewayDatabase.GetMP5Database(CurrentDatabaseID);
                }
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }

        }

        public string LanguageSetting { get; set; }

        public int MPField { get; set; }

        public string DatabaseName { get; set; }

        public int CurrentDatabaseID { get; set; }

        public double? CurrentDatabaseVersion { get; set; }

        public int GetFilterSelectionID()
        {
            throw new NotImplementedException();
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
