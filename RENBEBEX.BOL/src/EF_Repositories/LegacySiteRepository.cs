/*
 * Repository that reads and writes sites, site groups and sample-point groups by calling stored
 * procedures on a data context and wrapping each returned row in a short or big view object. Most
 * methods share the one context opened in the constructor for the current database ID; SaveSite
 * and DeleteSitePermanently instead open their own context from the settings object and dispose it
 * when done. Saves return the record ID through an input-output SQL parameter, and the delete
 * methods also clear a favourites entry keyed by a text prefix plus the record ID.
 */
using BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Mail.ClientMails;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LegacySiteRepository : ILegacySiteRepository
    {
        private readonly ISettings _settings;
        /// <summary>
        /// Created once per repository and reused by every call except SaveSite and
        /// DeleteSitePermanently.
        /// </summary>
        private readonly DataDBContext _mp5Db;

        public LegacySiteRepository(ISettings settings)
        {
            _settings = settings;
            // The context is bound to the database ID read at construction, so later changes to
            // the settings do not affect this field.
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        public List<SiteGroupShort> SiteGroupList()
        {
            // ToList below runs the procedure and builds every wrapper while the context is still
            // open; the list methods that follow all use this pattern.
            var list = _mp5Db.usp_SiteGroup_List()
                .Select(siteGroup => new SiteGroupShort(siteGroup));

            return list.ToList();
        }

        public List<SiteGroupSiteShort> SiteGroup_ListSites(int siteGroupId)
        {
            var list = _mp5Db.usp_SiteGroup_ListSites(siteGroupId)
                .Select(site => new SiteGroupSiteShort(site));

            return list.ToList();
        }

        public List<SiteGroupSiteAllShort> ListSites(int? statusFilterId)
        {
            var list = _mp5Db.sp_ListSites(statusFilterId)
                .Select(site => new SiteGroupSiteAllShort(site));

            return list.ToList();
        }

        public List<SiteGroupGroupShort> ListGroupBySite(int siteId)
        {
            var list = _mp5Db.sp_ListGroupBySite(siteId)
                .Select(site => new SiteGroupGroupShort(site));

            return list.ToList();
        }

        public List<SiteGroupMultiGroupShort> ListGroupMulti()
        {
            var list = _mp5Db.sp_ListGroupMulti()
                .Select(site => new SiteGroupMultiGroupShort(site));

            return list.ToList();
        }

        public List<SiteGroupSamplePointShort> ListSamplePointBySite(int siteId)
        {
            var list = _mp5Db.sp_ListSamplePointBySite(siteId)
                .Select(site => new SiteGroupSamplePointShort(site));

            return list.ToList();
        }
        public List<SiteGroupSamplePointFastShort> ListSamplePointByGroupFast(int groupId, int siteId)
        {
            var list = _mp5Db.sp_ListSamplePointByGroupFast(groupId, siteId)
                .Select(site => new SiteGroupSamplePointFastShort(site));

            return list.ToList();
        }

        public List<SiteGroupSiteShort> SiteGroup_ListSitesUnselected(int siteGroupId)
        {
            var list = _mp5Db.usp_SiteGroup_ListSitesUnselected(siteGroupId)
                .Select(site => new SiteGroupSiteShort(site));

            return list.ToList();
        }

        public int SiteGroup_Save(int siteGroupId, string siteGroup, int updateUserId, DateTime updateDateTime, int? contactId)
        {
            var plSiteGroupIDParameter = DataDBContext.CreateSqlParameter("plSiteGroupID", siteGroupId, System.Data.SqlDbType.Int);
            // InputOutput lets the procedure receive the given group ID and write an ID back into
            // the same parameter, which is read after the call.
            plSiteGroupIDParameter.Direction = System.Data.ParameterDirection.InputOutput;
            _mp5Db.usp_SiteGroup_Save(plSiteGroupIDParameter, siteGroup, updateUserId, updateDateTime, contactId);
            // If the procedure leaves the parameter as DBNull, Convert.ToInt32 throws rather than
            // returning a number.
            return Convert.ToInt32(plSiteGroupIDParameter.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void SiteGroup_AddSite(int? siteId, int? siteGroupId)
        {
            _mp5Db.usp_SiteGroup_AddSite(siteId, siteGroupId);
        }

        public int SaveSite(Site site)
        {
            var plSiteIDParameter = DataDBContext.CreateSqlParameter("plSiteID", site.ID, System.Data.SqlDbType.Int);
            plSiteIDParameter.Direction = System.Data.ParameterDirection.InputOutput;

            // A separate context is opened and disposed here, so this save does not go through the
            // shared _mp5Db context.
            using (var dataContext = DalManager.MP5DAL(_settings))
            {
                dataContext.sp_SaveSite(plSiteIDParameter, site.sLongName, site.sShortName, site.dLocX, site.dLocY, site.dLocZ, site.sClient,
                    site.lContactId, site.dtUpdate, site.lUpdateUserId, site.sComment, site.siteAddress.Address, site.siteAddress.Town, site.siteAddress.County,
                    site.siteAddress.Country, site.siteAddress.PostCode, site.sEmail, site.sPhone, site.sMobile, site.sPermitNumber, site.sUDF1, site.sUDF2,
                    site.sUDF3, site.sUDF4, site.sUDF5, site.lPrimaryContactId, site.lTertiaryContactId);

                // The value is read inside the using block, after the procedure has set the output
                // parameter.
                return Convert.ToInt32(plSiteIDParameter.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public SiteGroupShort SiteGroup_Load(int siteGroupId)
        {
            var list = _mp5Db.usp_SiteGroup_Load(siteGroupId)
                .Select(siteGroup => new SiteGroupShort(siteGroup));

            // Returns null when the procedure yields no row; any rows after the first are ignored.
            return list.FirstOrDefault();
        }

        public void DeleteAllSitesFromSiteGroup(int siteGroupId)
        {
            _mp5Db.usp_SiteGroup_RemoveSites(siteGroupId);
        }

        public SiteGroupSiteBig GetSite(int siteId)
        {
            var list = _mp5Db.sp_LoadSite(siteId)
                .Select(sites => new SiteGroupSiteBig(sites));

            return list.FirstOrDefault();
        }

        public SiteGroupGroupShort LoadSamplePointGroup(int samplePointGroupId)
        {
            var list = _mp5Db.sp_LoadGroup(samplePointGroupId)
                .Select(samplePointGroup => new SiteGroupGroupShort(samplePointGroup));

            return list.FirstOrDefault();
        }

        /// <summary>
        /// Always returns two status strings, one for the delete and one for the favourite clear.
        /// For example, a failed delete followed by a successful clear gives ["errordelete",
        /// "successclearbyobject"].
        /// </summary>
        public List<string> DeleteGroup(int? groupId, int? updateUserId, byte? statusId)
        {
            var result = new List<string>();

            // Each step has its own try block, so the favourite clear still runs after a failed
            // delete, and no exception reaches the caller.
            try
            {
                _mp5Db.sp_DeleteGroup(groupId, updateUserId, statusId);
                result.Add("successdelete");
            }
            catch (Exception)
            {
                result.Add("errordelete");
            }
            try
            {
                // When groupId is null, the concatenation yields only the prefix text.
                _mp5Db.usp_Favourite_ClearByObjectKey("GROUF" + groupId); //if favourite frequent list exists, delete item
                result.Add("successclearbyobject");
            }
            catch (Exception)
            {
                result.Add("errorclearbyobject");
            }

            return result;
        }

        /// <summary>
        /// Unlike DeleteGroup, exceptions are not caught: if the delete throws, the favourite entry
        /// is not cleared.
        /// </summary>
        public void SiteGroup_Delete(int? siteGroupId, int? updateUserId, byte? statusId)
        {
            _mp5Db.usp_SiteGroup_Delete(siteGroupId, updateUserId, statusId);
            _mp5Db.usp_Favourite_ClearByObjectKey("SITGR" + siteGroupId); //if favourite frequent list exists, delete item
        }

        public List<SiteGroupSiteAllShort> Site_ListDeleted(byte? statusId)
        {
            var list = _mp5Db.usp_Site_ListDeleted(statusId)
                .Select(site => new SiteGroupSiteAllShort(site));

            return list.ToList();
        }

        public List<SiteGroupShort> SiteGroup_ListDeleted(byte? statusId)
        {
            var list = _mp5Db.usp_SiteGroup_ListDeleted(statusId)
                .Select(site => new SiteGroupShort(site));

            return list.ToList();
        }

        public List<SiteGroupGroupShort> Group_ListDeleted(byte? statusId)
        {
            var list = _mp5Db.usp_Group_ListDeleted(statusId)
                .Select(site => new SiteGroupGroupShort(site));

            return list.ToList();
        }

        public void DeleteSite(int siteId, int updateUserId, bool isPermanent, int statusId)
        {
            // The int status is cast to byte. Unless checked arithmetic is enabled, values above
            // 255 wrap, for example 300 becomes 44.
            _mp5Db.sp_DeleteSite(siteId, updateUserId, isPermanent, (byte)statusId);
            _mp5Db.usp_Favourite_ClearByObjectKey("SITEF" + siteId); //if favourite frequent list exists, delete item
        }

        /// <summary>
        /// Deletes the row directly through Entity Framework instead of a stored procedure, using a
        /// context that is disposed afterwards.
        /// </summary>
        public void DeleteSitePermanently(int dataSiteId)
        {
            using (DataDBContext dataContext = DalManager.MP5DAL(_settings))
            {
                // First throws InvalidOperationException when no site has this ID, so nothing is
                // removed or saved in that case.
                var site = dataContext.tblSites.Where(dataSite => dataSite.lSiteID == dataSiteId).First();
                dataContext.tblSites.Remove(site);
                dataContext.SaveChanges();
            }
        }
    }
}
