/*
 * Declares a synchronous contract for sources and source groups, which are typed as source
 * families. It covers listing, loading by a nullable id, saving, group membership, deletion by
 * status or permanently, and restoring an object named by a type string. Reads return client-data
 * shapes, while saves take domain types from BOL.Domain.Sources and return an int.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Sources;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacySourceRepository
    {
        IEnumerable<SourcesSourceFamilyShort> GetSourceGroups();

        IEnumerable<Source> ListSource();

        IEnumerable<Source> ListSourceByGroup(int sourceFamilyId);

        int SaveSource(BOL.Domain.Sources.Source source);

        Source LoadSource(int? sourceId);

        IEnumerable<Source> ListSourceNotInGroup(int sourceGroupId);

        int SaveSourceGroup(BOL.Domain.Sources.SourceGroup sourceGroup);

        void RemoveAllSourcesFromSourceGroup(int groupId);

        void AddSourceToSourceGroup(int sourceId, int groupId);

        SourcesSourceFamilyShort GetSourceGroup(int? groupId);

        IEnumerable<SourcesSourceFamilyShort> SourceGroup_ListDeleted();

        void DeleteSource(int? sourceId, int? updateUserId, int? statusId);

        void SourceGroup_Delete(int? groupId, int? updateUserId, byte? statusId);

        IEnumerable<Source> Source_ListDeleted(int statusId);

        void RestoreObject(string objectType, int? objectId, int? updateUserId);

        bool DeleteSourcePermanently(int dataSourceId);
    }
}
