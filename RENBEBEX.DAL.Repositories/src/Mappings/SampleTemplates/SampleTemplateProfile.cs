/*
 * Registers AutoMapper maps that turn data-layer entities and result rows into the domain sample
 * template, folder, cost history and container models. The constructor does all the work:
 * AutoMapper reads these maps when its configuration is built. Sample templates can come from
 * either an entity or a result row, and both maps flatten ten numbered UDF columns into one keyed
 * list.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Results.SampleTemplates;
using RENBEBEX.DAL.Entities.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.Mappings.SampleTemplates;

public class SampleTemplateProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// The entity map falls back to a fixed date when UpdatedOn is null and to 0 when UpdateUserId
    /// is null. Status is cast directly from the integer id with no range check.
    /// </summary>
    public SampleTemplateProfile()
    {
        // need to map the entity model to our bol model
        CreateMap<SampleTemplate, BOL.Domain.SampleTemplates.SampleTemplate>()
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.UpdatedOn))
            .ForMember(d => d.UpdateDate, o => o.NullSubstitute(new DateTime(2010, 1, 1)))
            .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.StatusId))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.NullSubstitute(0))
            .ForMember(d => d.Variables, o => o.Ignore())
            .ForMember(d => d.UserDefinedValues, o=> {
                // When the destination already holds a list, this reuses that list instance
                // instead of replacing it.
                o.UseDestinationValue();
                // Each UDF column becomes a pair keyed by its position, with null values kept. The
                // list therefore always has ten entries; for example, UDF3 becomes key 3.
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>{
                    new(1, s.UDF1),
                    new(2, s.UDF2),
                    new(3, s.UDF3),
                    new(4, s.UDF4),
                    new(5, s.UDF5),
                    new(6, s.UDF6),
                    new(7, s.UDF7),
                    new(8, s.UDF8),
                    new(9, s.UDF9),
                    new(10, s.UDF10),
                });
            });

        // KeyValuePair has no settable members, so the pair of id and code is built through its
        // constructor.
        CreateMap<SampleTemplateResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lDetCodeID, s.sDetCode));
        
        // Result rows carry only a source id, so DataSource is a new object with just Id set.
        // Variables and UpdateUsername keep their default values.
        CreateMap<SampleTemplateResult, BOL.Domain.SampleTemplates.SampleTemplate>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lDetCodeID))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sDetCode))
            .ForMember(d => d.DataSource, o => o.MapFrom(s => new DataSource { Id = s.lSourceID }))
            .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.UserDefinedValues, o => {
                o.UseDestinationValue();
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>{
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
                });
            })
            .ForMember(d => d.Variables, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore());

        // The folder columns have different names, so each one is mapped explicitly.
        CreateMap<SampleTemplateFolderResult, BOL.Domain.SampleTemplates.SampleTemplateFolder>()
            .ForMember(d => d.Id, o => o.MapFrom(s=>s.lSampleTemplateFolderID))
            .ForMember(d => d.Name, o => o.MapFrom(s=>s.sFolder))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s=>s.dtUpdate));

        // Members with matching names map by convention.
        CreateMap<SampleTemplateFolder, BOL.Domain.SampleTemplates.SampleTemplateFolder>();

        // Members other than Id map by matching name.
        CreateMap<SampleTemplateCostHistoryResult, BOL.Domain.SampleTemplates.SampleTemplateCostHistory>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lDetCodeCostID));

        // The cast truncates toward zero, so a quantity of 2.7 becomes 2.
        CreateMap<SampleTemplateContainerResult, BOL.Domain.SampleTemplates.SampleTemplateContainer>()
            .ForMember(d => d.Quantity, o => o.MapFrom(s => (int)s.dQuantity));
    }
}
