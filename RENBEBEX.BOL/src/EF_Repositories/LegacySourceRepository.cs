/*
 * Reads and writes sources and source groups through stored procedures and entity sets of the
 * DataDBContext that DalManager.MP5DAL returns. Each instance opens one context for the current
 * database in its constructor and uses it for most calls, while SaveSource, LoadSource and
 * DeleteSourcePermanently open a short-lived context from the settings and dispose it. Procedure
 * rows are mapped into ClientData types; some lists are built with ToList and others are returned
 * as Select queries mapped only when enumerated. Deleting a source or group also clears favourites
 * keyed by a prefix plus the id.
 */
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.Domain.Sources;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using IE.Side.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LegacySourceRepository : ILegacySourceRepository
    { 
        private readonly ISettings _settings;
        /// <summary>
        /// Context for the settings' current database, created once in the constructor and shared
        /// by every method that does not open its own.
        /// </summary>
        private readonly DataDBContext _mp5Db;
        
        /// <summary>
        /// Both constructors bind the shared context to CurrentDatabaseID at construction, so a
        /// later change to that id does not move _mp5Db.
        /// </summary>
        public LegacySourceRepository() { _settings = new Settings();
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID); }
        
        /// <summary>
        /// Same as the parameterless constructor but with supplied settings, which the short-lived
        /// contexts also read.
        /// </summary>
        public LegacySourceRepository(ISettings settings) { _settings = settings;
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID); }

        #region Source Family (Source Group)
        public IEnumerable<SourcesSourceFamilyShort> GetSourceGroups()
        {
            // The Select is not materialized, so rows are mapped when the caller enumerates the
            // result, unlike ListSource.
            var sourceGroup = _mp5Db.usp_SourceGroup_List().Select(sites => new SourcesSourceFamilyShort(sites));
            return sourceGroup;
        }


        public IEnumerable<ClientData.Sources.Source> ListSource()
        {
            var source = _mp5Db.usp_Source_List().Select(sites => new ClientData.Sources.Source(sites));
            // ToList maps every row before returning, so the caller gets a complete list.
            return source.ToList();
        }


        public IEnumerable<ClientData.Sources.Source> ListSourceByGroup(int sourceGroupId)
        {
            var source = _mp5Db.usp_Source_ListByFamily(sourceGroupId).Select(sites => new ClientData.Sources.Source(sites));
            return source.ToList();
        }

        public int SaveSource(Domain.Sources.Source source)
        {
             
            var sourceId = source.Id;
           // An input-output parameter lets the procedure write the saved id back into it, which
           // is read after the call.
           var paramSourceId = DataDBContext.CreateSqlParameter("plSourceID", sourceId, SqlDbType.Int);
            paramSourceId.Direction = ParameterDirection.InputOutput;

            // A short-lived context loads the current row so its sDescription goes to the save as
            // the old value; when no row is found, null is passed.
            using (var db = DalManager.MP5DAL(_settings))
            {
                var sData = db.usp_Source_Load(sourceId, String.Empty).FirstOrDefault();
                var oldSource = sData?.sDescription;

                db.usp_Source_Save(paramSourceId, source.Name, source.UpdateUserId, DateTime.Now, source.ContactId, source.Comment, source.Udf1, source.Udf2, source.Udf3, source.Udf4, source.Udf5, source.ShowInMPField, oldSource);
            }

            // The parameter object outlives the disposed context, so its returned value can still
            // be read here.
            return Convert.ToInt32(paramSourceId.Value, CultureInfo.InvariantCulture);
        }

        public ClientData.Sources.Source LoadSource(int? sourceId)
        {
            using (var db = DalManager.MP5DAL(_settings))
            {
                // FirstOrDefault runs inside the using block, so the result is built before
                // disposal; null when no source matches.
                var source = db.usp_Source_Load(sourceId, string.Empty).Select(sources => new ClientData.Sources.Source(sources));
                return source.FirstOrDefault();
            }
        }

        public IEnumerable<ClientData.Sources.Source> ListSourceNotInGroup(int sourceGroupId)
        {
            // Like GetSourceGroups, an unmaterialized Select over the shared context.
            var source = _mp5Db.usp_Source_ListNotInFamily(sourceGroupId).Select(sites => new ClientData.Sources.Source(sites));
            return source;
        }

        public int SaveSourceGroup(SourceGroup sourceGroup)
        {
            // Same input-output pattern as SaveSource, but on the shared context and without
            // loading the old row.
            var paramGroupId = DataDBContext.CreateSqlParameter("plGroupID", sourceGroup.GroupId, SqlDbType.Int);
            paramGroupId.Direction = ParameterDirection.InputOutput;

            _mp5Db.usp_SourceGroup_Save(paramGroupId, sourceGroup.LongName, sourceGroup.ShortName, sourceGroup.UpdateUserId, sourceGroup.Updated, sourceGroup.Comment);
            var value = Convert.ToInt32(paramGroupId.Value, CultureInfo.InvariantCulture);
            return value;
        }

        public void RemoveAllSourcesFromSourceGroup(int groupId)
        {
            // Each link row for the group is marked removed, then one SaveChanges deletes them
            // together, along with any other changes pending on the shared context.
            var lLinks = _mp5Db.tblLinkSourceToSourceGroups.Where(datasourcelink => datasourcelink.lGroupID == groupId);
            foreach (var lLink in lLinks)
            {
                _mp5Db.tblLinkSourceToSourceGroups.Remove(lLink);
            }
            _mp5Db.SaveChanges();
        }

        public void AddSourceToSourceGroup(int sourceId, int groupId)
        {
            _mp5Db.usp_SourceGroup_AddSourceLink(sourceId, groupId, false);
        }

        public SourcesSourceFamilyShort GetSourceGroup(int? groupId)
        {
            // First mapped row, or null if the procedure yields none.
            var sources = _mp5Db.usp_SourceGroup_Load(groupId).Select(sites => new SourcesSourceFamilyShort(sites));
            return sources.FirstOrDefault();
        }

        public IEnumerable<SourcesSourceFamilyShort> SourceGroup_ListDeleted()
        {
            // Queries the entity set directly, keeping deleted groups with status 1; sKey joins
            // "SRCFM" with the id, so group 7 gives "SRCFM7", the key SourceGroup_Delete clears,
            // and the update time doubles as the deletion date.
            return _mp5Db.tblSourceGroups.Where(sourceGroups => sourceGroups.bDeleted == true && sourceGroups.lStatusID == 1).Select(sourceGroups => new SourcesSourceFamilyShort()
            {
                lStatusID = (sourceGroups.lStatusID ?? -1),
                bDeleted = (sourceGroups.bDeleted == true ? 1 : 0),
                lGroupID = sourceGroups.lGroupID,
                dtUpdate = sourceGroups.dtUpdate,
                sLongName = sourceGroups.sLongName,
                sShortName = sourceGroups.sShortName,
                sName = sourceGroups.sLongName,
                sKey = "SRCFM" + sourceGroups.lGroupID,
                dtDate_Deleted = sourceGroups.dtUpdate
            })
            .ToList();
        }
        #endregion

        #region STICK BUILDER METHODS
        /// <summary>
        /// Deletes through the procedure, then clears favourites keyed "SOURC" plus the id, e.g.
        /// "SOURC12"; a null id gives just "SOURC". The status is narrowed to byte? first.
        /// </summary>
        public void DeleteSource(int? sourceId, int? updateUserId, int? statusId)
        {
            _mp5Db.usp_Source_Delete(sourceId, updateUserId, (byte?)statusId);
            _mp5Db.usp_Favourite_ClearByObjectKey("SOURC" + sourceId); // clear out any favourites this source had
        }

        /// <summary>
        /// Same two steps as DeleteSource for a group, with the "SRCFM" key that
        /// SourceGroup_ListDeleted builds.
        /// </summary>
        public void SourceGroup_Delete(int? groupId, int? updateUserId, byte? statusId)
        {
            _mp5Db.usp_SourceGroup_Delete(groupId, updateUserId, statusId);
            _mp5Db.usp_Favourite_ClearByObjectKey("SRCFM" + groupId); // clear out any favourites for this source group
        }

        public IEnumerable<ClientData.Sources.Source> Source_ListDeleted(int statusId)
        {
            var results = _mp5Db.usp_Source_ListDeleted((byte)statusId).Select(sites => new ClientData.Sources.Source(sites));
            return results.ToList();
        }
         
        public void RestoreObject(string objectType, int? objectId, int? updateUserId)
        {
            // The object type is passed as given, so this call serves whatever types the procedure
            // accepts.
            _mp5Db.sp_RestoreObject(objectType, objectId, updateUserId);
        }

        #endregion

        public bool DeleteSourcePermanently(int dataSourceId)
        {
            using (DataDBContext db = DalManager.MP5DAL(_settings))
            {
                // First throws InvalidOperationException when no source has the id, and this runs
                // before the try, so that error reaches the caller instead of returning false.
                tblSource dataSource = db.tblSources.Where(dataSource1 => dataSource1.lSourceID == dataSourceId).First();
                try
                {
                    db.tblSources.Remove(dataSource);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    // Any failure in Remove or SaveChanges returns false rather than throwing.
                    return false;
                }
            }
        }

    }
}
