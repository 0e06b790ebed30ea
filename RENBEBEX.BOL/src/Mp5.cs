/*
 * Serves lookup lists from the client database that the settings name when an instance is made,
 * and builds links that carry a new session. Most methods call one stored procedure, wrap each row
 * in a short client object and return a materialised list. CreateMp5LinkUrl depends on
 * CreateMp5Session. That method asks the database for a session GUID for the settings' user and
 * role, then pairs it with the gateway's server and database names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;

namespace RENBEBEX.BOL
{
    public sealed class Mp5
    {
        readonly MPCurrentDB _mp5Db;

        public Mp5()
        {
            ISettings settings = new Settings();
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
        }
        #region "Client List"

        public List<ContactShort> ListContactFast()
        {
            var contactsList  =
                from sites in _mp5Db.sp_ListContactFast()
                select new ContactShort(sites);
            return contactsList.ToList();
        }

        public List<ContactShort> ListFilteredContactsFast()
        {
            var contactsList =
                from sites in _mp5Db.sp_ListContactFast().Where(sites => (sites.sContact.StartsWith("_") == false))
                select new ContactShort(sites);

            return contactsList.ToList();
        }


        /// <summary>
        /// This method is static, so it needs no client database. The repository is disposed when
        /// the using block ends, after the list has been returned.
        /// </summary>
        public static List<IDAndName> ListDashboards()
        {
            using (var helper = new EF_Repositories.GatewayDashboardRepository())
            {
                return helper.GetGlobalList();
            }
        }

        public List<IDAndName> ListStoredSelections()
        {
            var favsList = from items in _mp5Db.sproc_WEB_Selection_List()

                           select new IDAndName
                           {
                               ID = items.lSelectionID,
                               Name = items.sSelectionStoreName
                           };

            return favsList.ToList();
        }

        public List<RENBEBEX.BOL.ClientData.Variables.VariableSuiteSampleTypeShort> SampleType_List()
        {
            var sampleList =
                from sites in _mp5Db.usp_SampleType_List()
                select new VariableSuiteSampleTypeShort(sites);

            return sampleList.ToList();
        }

        public List<VariableSuiteUnitShort> ListUnits()
        {
            var unitsList =
                from sites in _mp5Db.sp_ListUnits()
                select new VariableSuiteUnitShort(sites);

            return unitsList.ToList();
        }

        public MP5SessionDetails CreateMp5Session()
        {
            var gatewayDatabase = DalManager.GetDatabase();
            var settings = new Settings();

            var session = new MP5SessionDetails
            {
                Server = Convert.ToString(gatewayDatabase.ServerName),
                DB = Convert.ToString(gatewayDatabase.DatabaseName),
                GUID = Convert.ToString(_mp5Db.sproc_PrinoNexLink_CreateUserSession(settings.MP5UserID, (byte)settings.MP5Role, "").FirstOrDefault()),
            };

            return session;
        }

        /// <summary>
        /// Each call creates a new session through CreateMp5Session before the URL is built.
        /// </summary>
        public string CreateMp5LinkUrl(string url)
        {
            var mp5Session = CreateMp5Session();
            // If a query string is already present, the parameters are appended with '&';
            // otherwise a query string is started with '?'. For example, "page.aspx?id=1" becomes
            // "page.aspx?id=1&SERVER=...".
            if (url.Contains("?"))
            {
                url += "&";
            }
            else
            {
                url += "?";
            }
            // Each value is URL-encoded, so spaces or '&' in a server or database name cannot
            // split the query string.
            url += "SERVER=" + System.Web.HttpUtility.UrlEncode(mp5Session.Server)
                + "&DB=" + System.Web.HttpUtility.UrlEncode(mp5Session.DB)
                + "&GUID=" + System.Web.HttpUtility.UrlEncode(mp5Session.GUID);

            return url;
        }
        #endregion
    }

}
