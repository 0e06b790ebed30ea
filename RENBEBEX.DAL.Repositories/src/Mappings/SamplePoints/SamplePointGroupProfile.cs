/*
 * Registers AutoMapper conversions that turn group query results and the tblGroup entity into
 * SamplePointGroup domain models, tree node items and id-to-name pairs. Source ids and integer
 * status ids are copied across, with status ids cast to StatusState. Destination members that a
 * source has no value for are explicitly ignored.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.DAL.Entities.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePoints;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Mappings.SamplePoints;

public class SamplePointGroupProfile : BaseAlriViobaseProfile
{
  /// <summary>
  /// Every map is registered here in the constructor, so AutoMapper only sees them once this
  /// profile has been added to its configuration.
  /// </summary>
  public SamplePointGroupProfile()
  {
    // SamplePointIds is parsed from a comma-separated string: " 3, ,7" splits into " 3", " " and
    // "7", the blank entry is dropped and the rest give 3 and 7. A non-numeric entry makes
    // int.Parse throw, and the invariant culture keeps parsing independent of the server locale.
    CreateMap<GetSamplePointGroupWithStatusResult, SamplePointGroup>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupId))
      .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
      .ForMember(d => d.SamplePointIds, o =>
         o.MapFrom((s, _) => s.sSamplePointIds
                              .Split(',')
                              .Where(x => x.Trim().Length > 0)
                              .Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture)))
      );

    // Entity to Model Mapping
    CreateMap<tblGroup, SamplePointGroup>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupID))
      .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
      .ForMember(d => d.UpdateUsername, o => o.Ignore())
      .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
      .ForMember(d => d.UserDefinedValues, o =>
      {
        // This makes AutoMapper fill the collection already held by the destination instead of
        // assigning a new collection object.
        o.UseDestinationValue();
        // The five UDF columns always become five pairs keyed 1 to 5, so a null column still
        // produces an entry with a null value.
        o.MapFrom((s, _) => new List<KeyValuePair<int, string?>>
        {
          new(1, s.sUDF1),
          new(2, s.sUDF2),
          new(3, s.sUDF3),
          new(4, s.sUDF4),
          new(5, s.sUDF5)
        });
      });

    // Result to Model Mapping
    CreateMap<SamplePointGroupResult, SamplePointGroup>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupId))
      .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
      .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
      .ForMember(d => d.UpdateUsername, o => o.Ignore())
      .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserId));

    // Result to SamplePoint Mapping
    CreateMap<SamplePointGroupResult, TreeNodeItem>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupId))
      .ForMember(d => d.LocX, o => o.Ignore())
      .ForMember(d => d.LocY, o => o.Ignore());

    // Result to Model Mapping
    CreateMap<usp_Lists_GroupsForUser_Result, SamplePointGroup>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupID))
      .ForMember(d => d.Comment, o => o.Ignore())
      .ForMember(d => d.UpdateUserId, o => o.Ignore())
      .ForMember(d => d.UpdateUsername, o => o.Ignore())
      .ForMember(d => d.UpdateDate, o => o.Ignore())
      .ForMember(d => d.ContactId, o => o.Ignore())
      .ForMember(d => d.Status, o => o.Ignore());

    // Model Static List
    CreateMap<SamplePointGroupListResult, KeyValuePair<int, string>>()
      .ConstructUsing(s => new KeyValuePair<int, string>(s.lGroupId, s.sLongName));

    // Result to SamplePoint Mapping
    CreateMap<DeletedSamplePointGroupResult, TreeNodeItem>()
      .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupId))
      .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sShortName))
      .ForMember(d => d.LongName, o => o.MapFrom(s => s.Name))
      .ForMember(d => d.LocX, o => o.Ignore())
      .ForMember(d => d.LocY, o => o.Ignore());
  }
}
