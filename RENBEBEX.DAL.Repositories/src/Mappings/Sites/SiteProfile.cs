/*
 * AutoMapper profile that turns site query results and site entities into domain `Site` objects,
 * tree node items, id/name pairs and duplicate-name records. All maps are registered in the
 * constructor. Source types spell their id columns differently (`lSiteId`, `lSiteID`), so each map
 * points `Id` at its own column. The site list map reads a flag from the mapping context, so
 * callers must pass it in `Items`.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL.Results.Sites;

namespace RENBEBEX.DAL.Repositories.Mappings.Sites
{
    public class SiteProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Key callers must set in the mapping context's `Items` to a bool before mapping site list
        /// rows; if it is absent or not a bool, that map throws.
        /// </summary>
        public const string UseShortName = "UseShortName";

        public SiteProfile()
        {
            CreateMap<GetSiteWithStatusResult, Site>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId));

            CreateMap<RENBEBEX.DAL.Entities.Sites.Site, Site>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))  
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.SecondaryContactId, o => o.MapFrom(s => s.lContactID))
                .ForMember(d => d.IsManagedBySystem, o => o.MapFrom(s => s.lSpecialSiteCodeID.HasValue))
                .ForMember(d => d.UserDefinedValues, o => {
                    // Maps into the destination's existing collection instead of assigning a new
                    // list.
                    o.UseDestinationValue();
                    // Slots are numbered 1 to 5 from `sUDF1` to `sUDF5`, so a slot keeps its
                    // number even when its text is null.
                    o.MapFrom((s, i) => new List<KeyValuePair<int, string>>(5)
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5)
                    });   
                });

            CreateMap<usp_Lists_SitesForUser_Result, KeyValuePair<int, string>>()
                .ConstructUsing((s, context) => {
                    // `KeyValuePair` has read-only members, so the whole pair is built here. With
                    // the flag true, a row with id 7 becomes (7, short name); otherwise it becomes
                    // (7, long name).
                    return new KeyValuePair<int, string>(
                        s.lSiteID,
                        (bool)context.Items[UseShortName] ? s.sShortName : s.sLongName);
                });

            CreateMap<GetSiteResult, TreeNodeItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteID));

            CreateMap<GetSiteListResult, TreeNodeItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteId));

            CreateMap<GetSiteResult, Site>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteID))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.PrimaryContactId, o => o.MapFrom(s => s.lPrimaryContactID == 0 ? null : s.lPrimaryContactID))
                .ForMember(d => d.SecondaryContactId, o => o.MapFrom(s => s.lContactID == 0 ? (int?)null : s.lContactID))
                .ForMember(d => d.TertiaryContactId, o => o.MapFrom(s => s.lTertiaryContactID == 0 ? null : s.lTertiaryContactID))
                .ForMember(d => d.IsManagedBySystem, o => o.MapFrom(s => s.lSpecialSiteCodeID.HasValue))
                .ForMember(d => d.UserDefinedValues, o => {
                    o.UseDestinationValue();
                    o.MapFrom((s, i) => new List<KeyValuePair<int, string>>(5)
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5)
                    });
                });

            CreateMap<CheckSiteNameResult, DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lSiteID));

            // Deleted-site rows carry a single `Name`, which is shown as the node's long name.
            CreateMap<DeletedSiteResult, TreeNodeItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.Name));
        }
    }
}
