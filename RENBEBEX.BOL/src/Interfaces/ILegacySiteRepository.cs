/*
 * Declares a synchronous data-access contract for sites, site groups, sample point groups and
 * sample points. It covers lists, single-record loads, saves, linking sites into site groups, and
 * deletion either by status or permanently. Members return short or big client-data shapes rather
 * than domain objects, and the deleted-item lists are queried by a nullable status byte.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacySiteRepository
    {
        List<SiteGroupShort> SiteGroupList();

        List<SiteGroupSiteShort> SiteGroup_ListSites(int siteGroupId);

        List<SiteGroupSiteAllShort> ListSites(int? statusFilterId);

        List<SiteGroupGroupShort> ListGroupBySite(int siteId);

        List<SiteGroupMultiGroupShort> ListGroupMulti();

        List<SiteGroupSamplePointShort> ListSamplePointBySite(int siteId);

        /// <summary>
        /// This short type comes from the global BOL namespace, not from RENBEBEX, so it is written
        /// with the global prefix.
        /// </summary>
        List<global::BOL.ClientData.SiteGroupSamplePointFastShort> ListSamplePointByGroupFast(int groupId, int siteId);

        List<SiteGroupSiteShort> SiteGroup_ListSitesUnselected(int siteGroupId);

        /// <summary>
        /// Returns an int and takes the update time from the caller as a DateTime. contactId is a
        /// nullable int, so null may be passed.
        /// </summary>
        int SiteGroup_Save(int siteGroupId, string siteGroup, int updateUserId, DateTime updateDateTime, int? contactId);

        void SiteGroup_AddSite(int? siteId, int? siteGroupId);

        int SaveSite(Site site);

        SiteGroupShort SiteGroup_Load(int siteGroupId);

        void DeleteAllSitesFromSiteGroup(int siteGroupId);

        SiteGroupSiteBig GetSite(int siteId);

        SiteGroupGroupShort LoadSamplePointGroup(int samplePointGroupId);

        /// <summary>
        /// Unlike SiteGroup_Delete, this returns a list of strings to the caller.
        /// </summary>
        List<string> DeleteGroup(int? groupId, int? updateUserId, byte? statusId);

        void SiteGroup_Delete(int? siteGroupId, int? updateUserId, byte? statusId);

        List<SiteGroupSiteAllShort> Site_ListDeleted(byte? statusId);

        List<SiteGroupShort> SiteGroup_ListDeleted(byte? statusId);

        List<SiteGroupGroupShort> Group_ListDeleted(byte? statusId);

        void DeleteSite(int siteId, int updateUserId, bool isPermanent, int statusId);

        void DeleteSitePermanently(int dataSiteId);
    }
}
