/*
 * Wraps the current database's stored procedures and tables for data sources and source families
 * (groups), turning result rows into ClientData.Sources.Source or SourcesSourceFamilyShort
 * objects. Each instance opens one context from the settings' CurrentDatabaseID at construction
 * and most methods share it, while SaveSource, LoadSource and DeleteSourcePermanently get a
 * context through DalManager.MP5DAL(_settings) on each call. Save methods read the resulting ID
 * back from an output parameter; delete and restore methods catch exceptions and report outcomes
 * as status strings in a list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class Source
    {
        private readonly ISettings _settings;
        /// <summary>
        /// Created once in each constructor and reused by most methods, so they all work against
        /// the database chosen by CurrentDatabaseID at construction time.
        /// </summary>
        private readonly MPCurrentDB _mp5Db;
        /// <summary>
        /// Builds its own Settings when none is supplied; the database ID is read only here, so
        /// later settings changes do not affect _mp5Db.
        /// </summary>
        public Source()
        {
            _settings = new RENBEBEX.BOL.Settings();
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }
        public Source(ISettings settings)
        {
            _settings = settings;
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        public List<SourcesSourceFamilyShort> SourceGroup_List()
        {
            IEnumerable<SourcesSourceFamilyShort> model = _mp5Db.usp_SourceGroup_List().Select(sites => new SourcesSourceFamilyShort(sites));

            return (model.ToList());
        }

        public List<ClientData.Sources.Source> ListSource()
        {
            IEnumerable<ClientData.Sources.Source> model = _mp5Db.sp_ListSource().Select(sites => new ClientData.Sources.Source(sites));

            return (model.ToList());
        }

        public List<ClientData.Sources.Source> ListSourceByFamily(int? sourceFamilyId)
        {
            IEnumerable<ClientData.Sources.Source> model = _mp5Db.sp_ListSourceByFamily(sourceFamilyId).Select(sites => new ClientData.Sources.Source(sites));

            return (model.ToList());
        }

        /// <summary>
        /// Passes sourceId in the in/out parameter plSourceID and returns a one-item list holding
        /// the value sp_SaveSource leaves there.
        /// </summary>
        public List<int> SaveSource(int? sourceId, string name, int? sourceEquipment, int? updateUserId, DateTime? updateDateTime, int? contactId, string model, string description, string certificate, DateTime? inspectedDateTime, DateTime? nextInspectionDateTime, double? negativeError, double? positiveError, double? max, double? min, string comment, string udf1, string udf2, string udf3, string udf4, string udf5, bool? showInMpField)
        {
            var plSourceId = new ObjectParameter("plSourceID", typeof(int)) { Value = sourceId };

            DalManager.MP5DAL(_settings).sp_SaveSource(plSourceId, name, sourceEquipment, updateUserId, updateDateTime, contactId, model, description, certificate, inspectedDateTime, nextInspectionDateTime, negativeError, positiveError, max, min, comment, udf1, udf2, udf3, udf4, udf5, showInMpField);

            // Value is read only after the call returns, because the procedure fills the output
            // during execution.
            var newSourceIdList = new List<int>() { Convert.ToInt32(plSourceId.Value) };

            return (newSourceIdList);
        }

        public List<ClientData.Sources.Source> LoadSource(int? sourceId, string name)
        {
            IEnumerable<ClientData.Sources.Source> model = DalManager.MP5DAL(_settings).sp_LoadSource(sourceId, name).Select(sites => new ClientData.Sources.Source(sites));

            return (model.ToList());
        }

        public List<ClientData.Sources.Source> ListSourceNotInFamily(int sourceFamilyId)
        {
            IEnumerable<ClientData.Sources.Source> model = _mp5Db.sp_ListSourceNotInFamily(sourceFamilyId).Select(sites => new ClientData.Sources.Source(sites));

            return (model.ToList());
        }

        public List<int> SourceGroup_Save(int? groupId, string psLongName, string psShortName, int? updateUserId, DateTime? pdtUpdate, string comment)
        {
            var plGroupId = new ObjectParameter("plGroupID", typeof(int)) { Value = groupId };

            _mp5Db.usp_SourceGroup_Save(plGroupId, psLongName, psShortName, updateUserId, pdtUpdate, comment);

            var newGroupIdList = new List<int>() { Convert.ToInt32(plGroupId.Value) };

            return (newGroupIdList);
        }

        /// <summary>
        /// Removes every tblLinkSourceToSourceGroup row whose lGroupID matches, leaving source and
        /// group rows in place, and commits with one SaveChanges; returns ["success"] or, on any
        /// exception, ["error"].
        /// </summary>
        public List<string> DeleteAllDataSourcesFromDataSourceFamily(int? groupId)
        {
            var response = new List<string>();

            try
            {
                IQueryable<tblLinkSourceToSourceGroup> arrangement = _mp5Db.tblLinkSourceToSourceGroups.Where(datasourcelink => datasourcelink.lGroupID == groupId);

                foreach (tblLinkSourceToSourceGroup tblLinkSourceToSourceGroup in arrangement)
                {
                    _mp5Db.tblLinkSourceToSourceGroups.Remove(tblLinkSourceToSourceGroup);
                }
                _mp5Db.SaveChanges();
                response.Add("success");
            }
            catch (Exception e)
            {
                response.Add("error");
            }

            return (response);
        }

        public void SourceGroup_AddSourceLink(int? sourceId, int? groupId)
        {
            _mp5Db.usp_SourceGroup_AddSourceLink(sourceId, groupId, false);
        }

        public List<SourcesSourceFamilyShort> SourceGroup_Load(int? groupId)
        {
            IEnumerable<SourcesSourceFamilyShort> model = _mp5Db.usp_SourceGroup_Load(groupId).Select(sites => new SourcesSourceFamilyShort(sites));

            return (model.ToList());
        }

        public List<SourcesSourceFamilyShort> SourceGroup_ListDeleted()
        {
            // Reads tblSourceGroups directly, keeping groups with bDeleted 1 and lStatusID 1; sKey
            // is "SRCFM" plus the ID (group 12 gives SRCFM12), the prefix SourceGroup_Delete uses
            // for favourites, and dtUpdate serves as the deletion date.
            IQueryable<SourcesSourceFamilyShort> model = _mp5Db.tblSourceGroups.Where(sourceGroups => sourceGroups.bDeleted == 1 && sourceGroups.lStatusID ==1).Select(sourceGroups => new SourcesSourceFamilyShort
            {
                lStatusID = sourceGroups.lStatusID?? -1,

                bDeleted = sourceGroups.bDeleted,
                lGroupID =sourceGroups.lGroupID,
                dtUpdate = sourceGroups.dtUpdate,
                sLongName = sourceGroups.sLongName,
                sShortName = sourceGroups.sShortName,
                sName = sourceGroups.sShortName,
                sKey = "SRCFM"+sourceGroups.lGroupID,
                dtDate_Deleted =sourceGroups.dtUpdate,
            });
            return (model.ToList());
        }

        /// <summary>
        /// Runs two independent steps, each in its own try, so the result always has two entries,
        /// e.g. ["errordelete", "successclearbyobject"] when the delete fails but the favourite
        /// clear succeeds.
        /// </summary>
        public List<string> DeleteSource(int? sourceId, int? updateUserId, int? statusId)
        {
            var response = new List<string>();

            try
            {
                // statusId is narrowed to byte?; in C#'s default unchecked context a value outside
                // 0–255 wraps, so 256 becomes 0.
                _mp5Db.sp_DeleteSource(sourceId, updateUserId, (byte?)statusId);
                response.Add("successdelete");
            }
            catch (Exception e)
            {
                response.Add("errordelete");
            }

            try
            {
                // Favourite keys are "SOURC" plus the ID, so source 42 clears SOURC42; a null
                // sourceId concatenates as empty and yields just SOURC.
                _mp5Db.usp_Favourite_ClearByObjectKey("SOURC"+sourceId);
                response.Add("successclearbyobject");
            }
            catch (Exception e)
            {
                response.Add("errorclearbyobject");
            }

            return (response);
        }

        public List<string> SourceGroup_Delete(int? groupId, int? updateUserId, byte? statusId)
        {
            var response = new List<string>();

            try
            {
                _mp5Db.usp_SourceGroup_Delete(groupId, updateUserId, statusId);
                response.Add("successdelete");
            }
            catch (Exception e)
            {
                response.Add("errordelete");
            }

            try
            {
                _mp5Db.usp_Favourite_ClearByObjectKey("SRCFM" + groupId);
                response.Add("successclearbyobject");
            }
            catch (Exception e)
            {
                response.Add("errorclearbyobject");
            }
            return (response);
        }

        public List<ClientData.Sources.Source> Source_ListDeleted(int statusId)
        {
            IEnumerable<ClientData.Sources.Source> model = _mp5Db.usp_Source_ListDeleted((byte?) statusId).Select(sites => new ClientData.Sources.Source(sites));

            return (model.ToList());
        }

        public List<string> RestoreObject(string objectType, int? objectId, int? updateUserId)
        {
            var response = new List<string>();

            try
            {
                // objectType is passed straight to sp_RestoreObject; the list holds
                // "successrestore" or "errorrestore".
                _mp5Db.sp_RestoreObject(objectType , objectId, updateUserId);
                response.Add("successrestore");
            }
            catch (Exception e)
            {
                response.Add("errorrestore");
            }

            return (response);
        }

        /// <summary>
        /// Removes the tblSources row itself instead of calling sp_DeleteSource, and returns
        /// whether SaveChanges succeeded.
        /// </summary>
        public bool DeleteSourcePermanently(int dataSourceId)
        {
            bool deleted;
            MPCurrentDB mpCurrentDb = DalManager.MP5DAL(_settings);
            // First throws when no row has this ID, and since this lookup sits before the try,
            // that exception reaches the caller instead of producing false.
            tblSource dataSource = mpCurrentDb.tblSources.Where(source => source.lSourceID == dataSourceId).First();

            try
            {
                mpCurrentDb.tblSources.Remove(dataSource);
                mpCurrentDb.SaveChanges();
                deleted = true;
            }
            catch(Exception e)
            {
                deleted = false;
            }


            return deleted;
        }
        }
}
