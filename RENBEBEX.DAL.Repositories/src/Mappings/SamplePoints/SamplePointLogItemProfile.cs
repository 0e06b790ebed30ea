/*
 * Registers AutoMapper maps that turn lithology and fill query rows into the same
 * SamplePointLogItem shape. Each map copies the row's own id column, the survey date and the code,
 * and folds the five user-defined text columns into numbered pairs. The maps exist once the
 * constructor runs.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.DAL.Results.SamplePoints;

namespace RENBEBEX.DAL.Repositories.Mappings.SamplePoints;

public class SamplePointLogItemProfile : BaseAlriViobaseProfile
{

    public SamplePointLogItemProfile()
    {
        CreateMap<GetLithologyResult, SamplePointLogItem>()
            .ForMember(d => d.Id,
                o => o.MapFrom(s => s.lLithologyId))
            .ForMember(d => d.SurveyDate,
                o => o.MapFrom(s => s.dtSurvey))
            .ForMember(d => d.Code,
                o => o.MapFrom(s => s.sLithCode))
            .ForMember(d => d.UserDefinedValues,
                o =>
                {
                    // Reuses the list already on the destination object rather than assigning a
                    // new one.
                    o.UseDestinationValue();
                    // Builds five pairs keyed 1 to 5 in column order, so sUDF3 lands under key 3;
                    // a null column still yields its pair.
                    o.MapFrom((s, _) =>
                        new List<KeyValuePair<int, string>>
                        {
                            new (1, s.sUDF1),
                            new (2, s.sUDF2),
                            new (3, s.sUDF3),
                            new (4, s.sUDF4),
                            new (5, s.sUDF5)
                        });
                });

        // Fill rows get the same treatment, with their own id and code columns.
        CreateMap<GetFillResult, SamplePointLogItem>()
            .ForMember(d => d.Id,
                o => o.MapFrom(s => s.lFillId))
            .ForMember(d => d.SurveyDate,
                o => o.MapFrom(s => s.dtSurvey))
            .ForMember(d => d.Code,
                o => o.MapFrom(s => s.sFillCode))
            .ForMember(d => d.UserDefinedValues,
                o =>
                {
                    o.UseDestinationValue();
                    o.MapFrom((s, _) =>
                        new List<KeyValuePair<int, string>>
                        {
                            new(1, s.sUDF1),
                            new(2, s.sUDF2),
                            new(3, s.sUDF3),
                            new(4, s.sUDF4),
                            new(5, s.sUDF5)
                        });
                });
    }
}
