/*
 * Registers AutoMapper maps in both directions: sample template domain objects become response
 * models, and save or folder requests become domain objects. Most collection members are mapped
 * with UseDestinationValue, so AutoMapper fills the collection the destination already holds
 * instead of putting a new one in its place. Folder maps read a name from the mapping context, so
 * callers that map folders must pass an "AllFolderName" item in the mapping options.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using SampleTemplateSaveRequest = RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates.SampleTemplateSaveRequest;
using SampleTemplateCostHistorySaveRequest = RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates.SampleTemplateCostHistorySaveRequest;

namespace RENBEBEX.PrinoNex.Mappings.SampleTemplates;

public class SampleTemplateProfile : Profile
{
    public SampleTemplateProfile()
    {
        // The three flat update fields on the template are gathered into one nested
        // UpdateInformationResponse, and DataSourceId is lifted from the related DataSource
        // object.
        CreateMap<SampleTemplate, SampleTemplateResponse>()
            .ForMember(d => d.UpdateInfo,
                o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }))
            .ForMember(d => d.DataSourceId,
                o => o.MapFrom(s => s.DataSource.Id))
            .ForMember(d => d.CostHistory,
                o =>
                {
                    o.MapFrom(s => s.CostHistory);
                    // With UseDestinationValue, mapping onto an existing response reuses the
                    // CostHistory collection already on it. The collection's own reference stays
                    // the same, and the mapped source items are written into it.
                    o.UseDestinationValue();
                })
            .ForMember(d => d.VariableIds,
                o =>
                {
                    o.MapFrom(s => s.Variables);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.VariableSuiteIds,
                o =>
                {
                    o.MapFrom(s => s.VariableSuiteIds);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.Containers,
                o =>
                {
                    o.MapFrom(s => s.Containers);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.Documents,
                o => o.Ignore())
            .ForMember(d => d.UserDefinedValues,
                o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.Documents,
                o =>
                {
                    o.MapFrom(s => s.Documents);
                    o.UseDestinationValue();
                });
        CreateMap<SampleTemplateFolder, SampleTemplateFolderResponse>()
            .ForMember(d => d.Name,
                o => o.MapFrom((s, d, member, context) =>
                {
                    // Folders with an Id of zero or below take their display name from the
                    // caller-supplied context item. For example, Id 0 or -1 gets the
                    // "AllFolderName" value, while Id 7 keeps its own Name.
                    if (s.Id <= 0)
                        return context.Items["AllFolderName"];

                    return s.Name;
                }))
            .ForMember(d => d.SampleTemplates,
                o =>
                {
                    o.MapFrom(s => s.SampleTemplates);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.UpdateInfo,
                o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));

        // KeyValuePair is a struct with read-only properties, so it is built through its
        // constructor. A template with Id 5 and Name "A" becomes the pair (5, "A").
        CreateMap<SampleTemplate, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
        
        CreateMap<FolderRequest, SampleTemplateFolder>()
            .ForMember(d => d.SampleTemplates,
                o =>
                {
                    // The request's Items feed the folder's SampleTemplates collection, which is
                    // filled in place.
                    o.MapFrom(s => s.Items);
                    o.UseDestinationValue();
                });

        // DataSource is set to a new object that carries only the request's DataSourceId. Its
        // other members keep their defaults.
        CreateMap<SampleTemplateSaveRequest, SampleTemplate>()
            .ForMember(d => d.DataSource,
                o => o.MapFrom(s => new DataSource { Id = s.DataSourceId }))
            .ForMember(d => d.Containers,
                o =>
                {
                    o.MapFrom(s => s.Containers);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.UpdateUsername,
                o => o.Ignore())
            .ForMember(d => d.Status,
                o => o.Ignore())
            .ForMember(d => d.Variables,
                o =>
                {
                    // The request sends only identifiers (VariableIds, and DocumentIds further
                    // down), and these are mapped into the template's Variables and Documents
                    // collections.
                    o.MapFrom(s => s.VariableIds);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.VariableSuiteIds,
                o =>
                {
                    o.MapFrom(s => s.VariableSuiteIds);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.CostHistory,
                o =>
                {
                    o.MapFrom(s => s.CostHistory);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.UserDefinedValues,
                o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                })
            .ForMember(d => d.Documents,
                o =>
                {
                    o.MapFrom(s => s.DocumentIds);
                    o.UseDestinationValue();
                });

        // The remaining maps pair members by matching names, with no custom rules.
        CreateMap<SampleTemplateCostHistorySaveRequest, SampleTemplateCostHistory>();

        CreateMap<SampleTemplateCostHistory, SampleTemplateCostHistoryResponse>();

        CreateMap<SampleTemplateContainer, SampleTemplateContainerResponse>();

        CreateMap<SampleTemplateContainerRequest, SampleTemplateContainer>();
    }
}
