/*
 * Registers AutoMapper conversions for importer events, auto-imports, import folders and scheduled
 * importers, between API requests or responses and domain types. Most maps rely on matching member
 * names; the rest build, rename or leave unset particular fields.
 */
using AutoMapper;

using RENBEBEX.PrinoNex.Models.Requests.Importers;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Importers;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Importing;

public class ImporterProfile : Profile
{
    public ImporterProfile()
    {
        CreateMap<BOL.Domain.Importers.ImporterEvent, ImporterEventResponse>();

        CreateMap<BOL.Domain.Importers.AutoImportFolder, AutoImportFolderResponse>();

        CreateMap<AutoImportRequest, BOL.Domain.Importers.AutoImport>();
        // Gathers the flat UpdateDate, UpdateUserId and UpdateUserName fields into one nested
        // UpdateInfo object.
        CreateMap<BOL.Domain.Importers.AutoImport, AutoImportResponse>()
            .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
            {
                Date = s.UpdateDate,
                UserId = s.UpdateUserId,
                UserName = s.UpdateUserName
            }));

        CreateMap<BOL.Domain.Importers.ScheduledImporter, ScheduledImporterResponse>();

        CreateMap<BOL.Domain.Importers.ScheduledImporterParameter, ScheduledImporterParameterResponse>();

        CreateMap<ScheduledImporterRequest, BOL.Domain.Importers.ScheduledImporter>();

        CreateMap<ScheduledImporterParameterRequest, BOL.Domain.Importers.ScheduledImporterParameter>();

        // Lets an AutoImport serve as a list item, with its Id becoming Value.
        CreateMap<BOL.Domain.Importers.AutoImport, StringListItemsResponse>()
            .ForMember(d => d.Value, o => o.MapFrom(s => s.Id));

        CreateMap<BOL.Domain.Importers.ImporterEventGroup, ImporterEventGroupResponse>();

        // Group and EmailAlerts are never filled from the request and keep whatever the
        // destination already holds.
        CreateMap<ImporterEventRequest, BOL.Domain.Importers.ImporterEvent>()
            .ForMember(d => d.Group, o => o.Ignore())
            .ForMember(d => d.EmailAlerts, o => o.Ignore());
    }
}
