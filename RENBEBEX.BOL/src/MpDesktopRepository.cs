/*
 * Read-only lists for the desktop client: contacts, dashboards, stored selections, sample types
 * and units. The constructor opens one context from the current database ID, and the instance
 * methods share it. ListDashboards is static and goes through a separate gateway repository
 * instead. GetContacts is the only method that returns its query without ToList.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    public sealed class MpDesktopRepository : IMpDesktopRepository
    {
        /// <summary>
        /// Created once per repository and shared by every instance method.
        /// </summary>
        readonly DataDBContext _mp5Db;

        public MpDesktopRepository()
        {
            ISettings Settings = new Settings();
            _mp5Db = DalManager.MP5DAL(Settings.CurrentDatabaseID);
        }

        public IEnumerable<ContactShort> GetContacts()
        {
          // Not materialised, so the mapping to ContactShort runs only when the caller enumerates
          // the result, using the held context.
          var contacts = from sites in _mp5Db.sp_ListContactFast()
            select new ContactShort(sites);

          return contacts;
        }

        public IEnumerable<ContactShort> ListFilteredContactsFast()
        {
          var contacts = from sites in _mp5Db.sp_ListContactFast()
            where sites.sContact.StartsWith("_") == false 
            select new ContactShort(sites);

          return contacts.ToList();
        }

        public static List<IDAndName> ListDashboards()
        {
            // Needs no instance: it uses its own gateway repository, disposed on return, and never
            // touches _mp5Db.
            using (var dashboardRepository = new GatewayDashboardRepository())
            {
                return dashboardRepository.GetGlobalList();
            }
        }

        public IEnumerable<IDAndName> ListStoredSelections()
        {
            var selections = from items in _mp5Db.sproc_WEB_Selection_List()
                select new IDAndName()
                {
                    // The selection ID is explicitly cast to int to fit IDAndName.ID.
                    ID = (int) items.lSelectionID, Name = items.sSelectionStoreName
                };

            return selections.ToList();
        }

        public IEnumerable<VariableSuiteSampleTypeShort> SampleType_List()
        {
          return (from sites in _mp5Db.usp_SampleType_List()
            select new VariableSuiteSampleTypeShort(sites)).ToList();
        }

        public IEnumerable<VariableSuiteUnitShort> ListUnits()
        {
          return (from sites in _mp5Db.sp_ListUnits()
            select new VariableSuiteUnitShort(sites)).ToList();
        }

        
    }
}
