/*
 * Reads and writes sites, site groups, sample-point groups and their sample points through one
 * database context, mostly by calling stored procedures. List and load methods run a procedure and
 * copy each row into a small client-side object. Save methods send the id in an in/out parameter
 * and return whatever id the procedure leaves there. Delete methods never throw; they report each
 * step as a status string and then call a favourite-clearing procedure with a key built from the
 * object's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System.Data.Entity.Core.Objects;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;

namespace RENBEBEX.BOL
{
    public class SiteManager
    {
        private readonly ISettings _settings;
        /// <summary>
        /// Context opened once in the constructor and shared by most methods; SaveSite and
        /// DeleteSitePermanently open their own from the settings object instead.
        /// </summary>
        private readonly MPCurrentDB _mp5Db;
        public SiteManager(ISettings settings)
        {
            _settings = settings;
            // The database id is read once here, so a later change to CurrentDatabaseID on the
            // settings does not move this manager's shared context to another database.
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }
        public List<SiteGroupShort> SiteGroupList()
        {
            var testRowToBe = _mp5Db.usp_SiteGroup_List().Select(siteGroup => new SiteGroupShort(siteGroup));
            // ToList reads the whole procedure result now, so callers get a finished list rather
            // than a deferred query tied to the context.
            return testRowToBe.ToList();
        }
        public List<SiteGroupSiteShort> SiteGroup_ListSites(int siteGroupId)
        {
            var testRowToBe = _mp5Db.usp_SiteGroup_ListSites(siteGroupId).Select(site => new SiteGroupSiteShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupSiteAllShort> ListSites(int? statusFilterId)
        {
            var testRowToBe = _mp5Db.sp_ListSites(statusFilterId).Select(site => new SiteGroupSiteAllShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupGroupShort> ListGroupBySite(int siteId)
        {
            var testRowToBe = _mp5Db.sp_ListGroupBySite(siteId).Select(site => new SiteGroupGroupShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupMultiGroupShort> ListGroupMulti()
        {
            var testRowToBe = _mp5Db.sp_ListGroupMulti().Select(site => new SiteGroupMultiGroupShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupSamplePointShort> ListSamplePointBySite(int siteId)
        {
            var testRowToBe = _mp5Db.sp_ListSamplePointBySite(siteId).Select(site => new SiteGroupSamplePointShort(site));
            return testRowToBe.ToList();
        }
        /// <summary>
        /// global:: is needed because inside RENBEBEX.BOL a bare BOL would resolve to RENBEBEX.BOL,
        /// not to the top-level BOL namespace that holds this type.
        /// </summary>
        public List<global::BOL.ClientData.SiteGroupSamplePointFastShort> ListSamplePointByGroupFast(int groupId, int siteId)
        {
            var testRowToBe = _mp5Db.sp_ListSamplePointByGroupFast(groupId, siteId).Select(site => new global::BOL.ClientData.SiteGroupSamplePointFastShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupSiteShort> SiteGroup_ListSitesUnselected(int siteGroupId)
        {
            var testRowToBe = _mp5Db.usp_SiteGroup_ListSitesUnselected(siteGroupId).Select(site => new SiteGroupSiteShort(site));
            return testRowToBe.ToList();
        }
        /// <summary>
        /// Returns existing rows whose names collide with the proposed ones, picking the table by
        /// entityName; an entityName matching no branch returns an empty list.
        /// </summary>
        public List<DuplicateEntity> CheckForName(string longName, string shortName, string entityName)
        {
            var duplicateEntities = new List<DuplicateEntity>();
            // entityName is compared with ordinal, case-sensitive equality, so "SiteGroup" matches
            // no branch; only one branch can match, and its result replaces the empty list.
            if (entityName == "SOURCEGROUP")
            {
                // Both proposed names are checked against both stored names, so longName "North"
                // with shortName "N" matches a row whose short name is "North" as well as one
                // whose long name is "N".
                var duplicateEntity = _mp5Db.tblSourceGroups.Where(sourceGroup =>
                    sourceGroup.sLongName == longName ||
                    sourceGroup.sShortName == longName ||
                    sourceGroup.sLongName == shortName ||
                    sourceGroup.sShortName == shortName)
                    .Select(sourceGroup => new DuplicateEntity{ID = sourceGroup.lGroupID, LongName = sourceGroup.sLongName, ShortName = sourceGroup.sShortName});
                duplicateEntities = duplicateEntity.ToList();
            }
            if (entityName == "SUITE")
            {
                var duplicateEntity = _mp5Db.tblSuites.Where(suite =>
                    suite.sLongName == longName ||
                    suite.sShortName == longName ||
                    suite.sLongName == shortName ||
                    suite.sShortName == shortName)
                    .Select(suite => new DuplicateEntity { ID = suite.lSuiteID, LongName = suite.sLongName, ShortName = suite.sShortName });
                duplicateEntities = duplicateEntity.ToList();
            }
            if (entityName == "SAMPLEPOINTGROUP")
            {
                var duplicateEntity = _mp5Db.tblGroups.Where(myGroup =>
                    myGroup.sLongName == longName ||
                    myGroup.sShortName == longName ||
                    myGroup.sLongName == shortName ||
                    myGroup.sShortName == shortName)
                    .Select(myGroup => new DuplicateEntity { ID = myGroup.lGroupID, LongName = myGroup.sLongName, ShortName = myGroup.sShortName });
                duplicateEntities = duplicateEntity.ToList();
            }
            if (entityName == "SITEGROUP")
            {
                // Site groups have a single name column, so only longName is checked and shortName
                // is ignored; results carry an empty ShortName.
                var duplicateEntity = _mp5Db.tblSiteGroups.Where(siteGroup => siteGroup.sSiteGroup == longName)
                    .Select(siteGroup => new DuplicateEntity { ID = siteGroup.lSiteGroupID, LongName = siteGroup.sSiteGroup, ShortName = "" });
                duplicateEntities = duplicateEntity.ToList();
            }
            return duplicateEntities;
        }
        /// <summary>
        /// The id goes in and comes back through plSiteGroupID, so the caller reads the saved id
        /// from element 0 of the returned list.
        /// </summary>
        public List<int> SiteGroup_Save(int siteGroupId, string siteGroup, int updateUserId, DateTime updateDateTime)
        {
            // Seeded with the caller's id; the procedure may overwrite it, and that value is what
            // the method returns.
            var plSiteGroupID = new ObjectParameter("plSiteGroupID", typeof(int))
            {
                Value = siteGroupId
            };
            _mp5Db.usp_SiteGroup_Save(plSiteGroupID, siteGroup, updateUserId, updateDateTime, 0);
            var returnId = new List<int>
            {
                Convert.ToInt32(plSiteGroupID.Value)
            };
            return returnId;
        }
        public void SiteGroup_AddSite(int? siteId, int? siteGroupId)
        {
            _mp5Db.usp_SiteGroup_AddSite(siteId, siteGroupId);
        }
        public List<int> SaveSite(Site site)
        {
            var plSiteId = new ObjectParameter("plSiteID", typeof(int))
            {
                Value = site.ID
            };
            // Opened from the whole settings object rather than reusing _mp5Db, so this save runs
            // on its own context.
            var db = DalManager.MP5DAL(_settings);
            db.sp_SaveSite(plSiteId, 
                site.sLongName,
                site.sShortName,
                site.dLocX,
                site.dLocY,
                site.dLocZ,
                site.sClient,
                site.lContactId,
                site.dtUpdate,
                site.lUpdateUserId,
                site.sComment, 
                site.siteAddress.Address,
                site.siteAddress.Town,
                site.siteAddress.County,
                site.siteAddress.Country,
                site.siteAddress.PostCode,
                site.sEmail,
                site.sPhone,
                site.sMobile,
                site.sPermitNumber,
                site.sUDF1,
                site.sUDF2,
                site.sUDF3,
                site.sUDF4,
                site.sUDF5,
                site.lPrimaryContactId,
                site.lTertiaryContactId);
                var returnValue = new List<int>
            {
                Convert.ToInt32(plSiteId.Value)
            };
            return returnValue;
        }
        public List<SiteGroupShort> SiteGroup_Load(int siteGroupId)
        {
            var testRowToBe = _mp5Db.usp_SiteGroup_Load(siteGroupId).Select(siteGroup => new SiteGroupShort(siteGroup));
            return testRowToBe.ToList();
        }
        public void SiteGroup_RemoveSites(int? siteGroupId)
        {
            _mp5Db.usp_SiteGroup_RemoveSites(siteGroupId);
        }
        public List<SiteGroupSiteBig> LoadSite(int siteId)
        {
            var testRowToBe = _mp5Db.sp_LoadSite(siteId).Select(sites => new SiteGroupSiteBig(sites));
            return testRowToBe.ToList();
        }
        public List<SiteGroupGroupShort> LoadGroup(int groupId)
        {
            var testRowToBe = _mp5Db.sp_LoadGroup(groupId).Select(site => new SiteGroupGroupShort(site));
            return testRowToBe.ToList();
        }
        /// <summary>
        /// Always returns two strings: first the outcome of the delete, then the outcome of the
        /// favourite clearing, each "success…" or "error…".
        /// </summary>
        public List<string> DeleteSite(int siteId, int? updateUserId, bool? isPermanent, byte? statusId)
        {
            var deleteStatus = new List<string>();
            try
            {
                _mp5Db.sp_DeleteSite(siteId, updateUserId, isPermanent, statusId);
                deleteStatus.Add("successdelete");
            }
            catch (Exception)
            {
                // The exception is swallowed, so callers must read the returned strings to learn
                // that the delete failed.
                deleteStatus.Add("errordelete");
            }

            // Runs even when the delete failed, because the two steps sit in separate try blocks.
            try
            {
                // The key is the prefix followed by the id, so siteId 42 gives "SITEF42".
                _mp5Db.usp_Favourite_ClearByObjectKey("SITEF" + siteId);
                deleteStatus.Add("successclearbyobject");
            }
            catch (Exception)
            {
                deleteStatus.Add("errorclearbyobject");
            }
            return deleteStatus;
        }
        /// <summary>
        /// Same two-step result as DeleteSite, using the group procedures and a "GROUF" key prefix.
        /// </summary>
        public List<string> DeleteGroup(int? groupId, int? updateUserId, byte? statusId)
        {
            var deleteStatus = new List<string>();
            try
            {
                _mp5Db.sp_DeleteGroup(groupId, updateUserId, statusId);
                deleteStatus.Add("successdelete");
            }
            catch (Exception)
            {
                deleteStatus.Add("errordelete");
            }

            try
            {
                // For a null groupId the nullable adds nothing to the string, so the key is just
                // "GROUF".
                _mp5Db.usp_Favourite_ClearByObjectKey("GROUF" + groupId);
                deleteStatus.Add("successclearbyobject");
            }
            catch (Exception)
            {
                deleteStatus.Add("errorclearbyobject");
            }
            return deleteStatus;
        }
        /// <summary>
        /// Same two-step result as DeleteSite, using the site-group procedures and a "SITGR" key
        /// prefix.
        /// </summary>
        public List<string> SiteGroup_Delete(int? siteGroupId, int? updateUserId, byte? statusId)
        {
            var deleteStatus = new List<string>();
            try
            {
                _mp5Db.usp_SiteGroup_Delete(siteGroupId, updateUserId, statusId);
                deleteStatus.Add("successdelete");
            }
            catch (Exception)
            {
                deleteStatus.Add("errordelete");
            }

            try
            {
                _mp5Db.usp_Favourite_ClearByObjectKey("SITGR" + siteGroupId);
                deleteStatus.Add("successclearbyobject");
            }
            catch (Exception)
            {
                deleteStatus.Add("errorclearbyobject");
            }
            return deleteStatus;
        }
        /// <summary>
        /// statusId is handed to the procedure as is; null is passed through rather than replaced
        /// with a default.
        /// </summary>
        public List<SiteGroupSiteAllShort> Site_ListDeleted(byte? statusId)
        {
            var testRowToBe = _mp5Db.usp_Site_ListDeleted(statusId).Select(site => new SiteGroupSiteAllShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupShort> SiteGroup_ListDeleted(byte? statusId)
        {
            var testRowToBe = _mp5Db.usp_SiteGroup_ListDeleted(statusId).Select(site => new SiteGroupShort(site));
            return testRowToBe.ToList();
        }
        public List<SiteGroupGroupShort> Group_ListDeleted(byte? statusId)
        {
            var testRowToBe = _mp5Db.usp_Group_ListDeleted(statusId).Select(site => new SiteGroupGroupShort(site));
            return testRowToBe.ToList();
        }
        /// <summary>
        /// Removes the site row directly through the entity set instead of a stored procedure, and
        /// returns no status.
        /// </summary>
        public void DeleteSitePermanently(Int32 dataSiteId)
        {
            var db = DalManager.MP5DAL(_settings);
            // First throws InvalidOperationException when no row has this id, so a missing site
            // reaches the caller as an exception.
            var siteToDelete = db.tblSites.Where(dataSite => dataSite.lSiteID == dataSiteId).First();
            db.tblSites.Remove(siteToDelete);
            // Nothing is written until SaveChanges, which sends the removal to the database on
            // this method's own context.
            db.SaveChanges();
        }
    }
}
