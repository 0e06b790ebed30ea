/*
 * Registers AutoMapper maps that turn sample-point rows into domain and UI objects: flat query
 * results, the table entity, and an existing SamplePoint become SamplePoint, VisitSamplePoint,
 * DuplicateEntity or TreeNodeItem. All maps are created in the constructor, and members not
 * configured here are left to AutoMapper's name matching. The SamplePoint to VisitSamplePoint map
 * needs a "LongName" boolean in the mapping context's Items, so callers must supply it for that
 * map.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.DAL.Entities.SamplePoints;
using RENBEBEX.DAL.Results.SamplePoints;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Mappings.SamplePoints
{
	public class SamplePointProfile : BaseAlriViobaseProfile
	{
		public SamplePointProfile()
		{
			// The flat row carries site columns rather than a nested site, so a Site is built with
			// only its long name, short name and id set.
			CreateMap<GetSamplePointWithStatusResult, SamplePoint>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointId))
				.ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId)) //Get readable Status value
				.ForMember(d => d.Site, o => o.MapFrom(_ => new Site
					{
						LongName = _.SiteLongName,
						ShortName = _.SiteShortName,
						Id = _.lSiteId
					}));

			// Main X/Y coordinates become Lat/Long and secondary X/Y become DataLat/DataLong; Site
			// receives only the site's long-name text.
			CreateMap<GetSamplePointResult, VisitSamplePoint>()
				.ForMember(d => d.SamplePoint, o => o.MapFrom(s => s.sLongName))
				.ForMember(d => d.SamplePointId, o => o.MapFrom(s => s.lSamplePointID))
				.ForMember(d => d.Lat, o => o.MapFrom(s => s.dMainLocX))
				.ForMember(d => d.Long, o => o.MapFrom(s => s.dMainLocY))
				.ForMember(d => d.Site, o => o.MapFrom(s => s.sSiteLongName))
				.ForMember(d => d.DataLat, o => o.MapFrom(s => s.dSecLocX))
				.ForMember(d => d.DataLong, o => o.MapFrom(s => s.dSecLocY))
				//NOT STORED IN DB
				.ForMember(d => d.IsAdHoc, o => o.Ignore())
				.ForMember(d => d.ExcludedTemplates, o => o.Ignore())
				.ForMember(d => d.Samples, o => o.Ignore());

			// IsManagedBySystem is true exactly when the SampleType navigation is non-null; Site
			// is handed on to whatever map exists for that property's type.
			CreateMap<tblSamplePoint, SamplePoint>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointID))
				.ForMember(d => d.Site, o => o.MapFrom(s => s.Site))
				.ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID)) //Get readable Status value
				.ForMember(d => d.ResultSamplePointId, o => o.MapFrom(s => s.lResultSPTID))
				.ForMember(d => d.IsManagedBySystem, o => o.MapFrom(s => s.SampleType != null))
				.ForMember(d => d.IsKey, o => o.MapFrom(s => s.bKey))
				//NOT STORED IN DB
				.ForMember(d => d.UpdateUsername, o => o.Ignore())
				//Get user defined values
				.ForMember(d => d.UserDefinedValues, o =>
				{
					// Keeps the destination's existing collection instance and maps the pairs into
					// it instead of assigning a new list.
					o.UseDestinationValue();
					// Always yields 15 pairs keyed 1 to 15 in column order, nulls included, so a
					// slot number stays tied to its column; a null sUDF3 gives the pair (3, null).
					o.MapFrom((s, _) => new List<KeyValuePair<int, string>>()
					{
						new(1, s.sUDF1),
						new(2, s.sUDF2),
						new(3, s.sUDF3),
						new(4, s.sUDF4),
						new(5, s.sUDF5),
						new(6, s.sUDF6),
						new(7, s.sUDF7),
						new(8, s.sUDF8),
						new(9, s.sUDF9),
						new(10, s.sUDF10),
						new(11, s.sUDF11),
						new(12, s.sUDF12),
						new(13, s.sUDF13),
						new(14, s.sUDF14),
						new(15, s.sUDF15),
					});
				});

			// Unlike the row-based map, the display name is chosen per call: Items["LongName"]
			// true gives LongName, false gives ShortName, and a missing or non-bool item makes the
			// lookup or cast fail.
			CreateMap<SamplePoint, VisitSamplePoint>()
				.ForMember(d => d.SamplePoint, o => o.MapFrom((s, d, _, ctx) => (bool)ctx.Items["LongName"] ? s.LongName : s.ShortName))
				.ForMember(d => d.SamplePointId, o => o.MapFrom(s => s.Id))
				.ForMember(d => d.Lat, o => o.MapFrom(s => s.MainLocX))
				.ForMember(d => d.Long, o => o.MapFrom(s => s.MainLocY))
				.ForMember(d => d.Site, o => o.MapFrom(s => s.Site.LongName))
				.ForMember(d => d.DataLat, o => o.MapFrom(s => s.SecLocX))
				.ForMember(d => d.DataLong, o => o.MapFrom(s => s.SecLocY))
				//NOT STORED IN DB
				.ForMember(d => d.IsAdHoc, o => o.Ignore())
				.ForMember(d => d.ExcludedTemplates, o => o.Ignore())
				.ForMember(d => d.Samples, o => o.Ignore());

			// SamplePointTypeId treats zero or negative ids as absent, so 0 maps to null and 4
			// maps to 4; IsManagedBySystem follows whether the QA/QC sample type id has a value.
			CreateMap<GetSamplePointResult, SamplePoint>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointID))
				.ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
				.ForMember(d => d.Order, o => o.MapFrom(s => s.lOrder))
				.ForMember(d => d.SamplePointTypeId, o => o.MapFrom(s => s.lSamplePointTypeID > 0 ? s.lSamplePointTypeID : (int?)null))
				.ForMember(d => d.ResultSamplePointId, o => o.MapFrom(s => s.lResultSPTID))
				.ForMember(d => d.IsKey, o => o.MapFrom(s => s.bKey))
				.ForMember(d => d.IsManagedBySystem, o => o.MapFrom(s => s.lQAQCSampleTypeID.HasValue))
				.ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID)) //Get readable Status value
				//NOT STORED IN DB
				.ForMember(d => d.UpdateUsername, o => o.Ignore())
				//Get user defined values
				.ForMember(d => d.UserDefinedValues, o =>
				{
					// Same 15-slot user-defined layout and destination reuse as the table-entity
					// map.
					o.UseDestinationValue();
					o.MapFrom((s, _) => new List<KeyValuePair<int, string>>()
					{
						new(1, s.sUDF1),
						new(2, s.sUDF2),
						new(3, s.sUDF3),
						new(4, s.sUDF4),
						new(5, s.sUDF5),
						new(6, s.sUDF6),
						new(7, s.sUDF7),
						new(8, s.sUDF8),
						new(9, s.sUDF9),
						new(10, s.sUDF10),
						new(11, s.sUDF11),
						new(12, s.sUDF12),
						new(13, s.sUDF13),
						new(14, s.sUDF14),
						new(15, s.sUDF15),
					});
				})
				.ForMember(d => d.Site, o => o.MapFrom(_ => new Site
				{
					LongName = _.sSiteLongName,
					ShortName = _.sSiteShortName,
					Id = _.lSiteID
				}));

			// Only the id column needs an explicit rule; any other DuplicateEntity members rely on
			// name matching.
			CreateMap<CheckSamplePointNameResult, DuplicateEntity>()
				.ForMember(d => d.ID, o => o.MapFrom(s => s.lSamplePointID));

			// Tree nodes are placed with the secondary location columns, not the main ones.
			CreateMap<GetSamplePointResult, TreeNodeItem>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointID))
				.ForMember(d => d.LocX, o => o.MapFrom(s => s.dSecLocX))
				.ForMember(d => d.LocY, o => o.MapFrom(s => s.dSecLocY))
				.ForMember(d => d.CategoryName, o => o.MapFrom(s => s.sSamplePointType));

			// No CategoryName rule here, so that member is filled only if the list result has a
			// matching name.
			CreateMap<GetSamplePointListResult, TreeNodeItem>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointId))
				.ForMember(d => d.LocX, o => o.MapFrom(s => s.dSecLocX))
				.ForMember(d => d.LocY, o => o.MapFrom(s => s.dSecLocY));

			CreateMap<DeletedSamplePointResult, TreeNodeItem>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointId))
				.ForMember(d => d.LocX, o => o.MapFrom(s => s.dSecLocX))
				.ForMember(d => d.LocY, o => o.MapFrom(s => s.dSecLocY))
				.ForMember(d => d.CategoryName, o => o.MapFrom(s => s.sSamplePointType));
		}
	}
}
