/*
 * AutoMapper profile that turns lab-reference query rows into domain values. Short list rows
 * become id/label pairs for lookups. Full rows become LabReference objects with renamed members
 * and a defaulted analysed flag, and the five user-defined text columns are gathered into one
 * numbered list.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.DAL.Results.LabReferences;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.LabRefs
{
    public class LabRefProfile : BaseAlriViobaseProfile
    {
        public LabRefProfile()
        {
            // KeyValuePair has read-only Key and Value, so the pair has to be built through its
            // constructor rather than by member mapping.
            CreateMap<LabRefListResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lLabRefId, s.sLabRef));

            CreateMap<LabRefResult, LabReference>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lLabRefId))
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.lSourceId))
                .ForMember(d => d.SampleTemplateId, o => o.MapFrom(s => s.lDetCodeId))
                .ForMember(d => d.IsAnalysed, o => o.MapFrom(s => s.bAnalysed ?? false))
                .ForMember(d => d.AnalysisDate, o => o.MapFrom(s => s.dtAnalysis))
                .ForMember(d => d.ReceivedDate, o => o.MapFrom(s => s.dtSampleReceived))
                .ForMember(d => d.IsReported, o => o.MapFrom(s => s.bReported))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
                .ForMember(d => d.UserDefinedValues, o => 
                {
                    // The list already on the destination object is reused rather than replaced by
                    // a new instance.
                    o.UseDestinationValue();
                    // The list always has five entries keyed 1 to 5, even when a column is null;
                    // for example, an empty sUDF3 still yields the entry (3, null).
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>>()
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5)
                    });
                })
                ;
        }
    }
}
