/*
 * Lets AutoMapper turn a completeness checker into a key-value pair of its Id and Name.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Mappings.CompletenessCheckers;

public class CompletenessCheckerProfile : Profile
{
    public CompletenessCheckerProfile()
    {
        // KeyValuePair has read-only properties, so ConstructUsing builds it through its
        // constructor.
        _ = CreateMap<CompletenessChecker, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
    }
}
