/*
 * Configures AutoMapper to turn email alert requests into EmailAlert domain objects and to turn
 * those objects back into responses. The flags for site-specific addresses and addresses found in
 * import files have different names on the request, domain and response sides, so each one is
 * mapped explicitly in both directions. The smaller maps cover the nested importer event and
 * contact types.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Importing;

namespace RENBEBEX.PrinoNex.Mappings.Emails
{
    public class EmailAlertProfile : Profile
    {
        public EmailAlertProfile()
        {
            // Recipients, ImporterEvents and Importers use UseDestinationValue, so AutoMapper
            // fills the collection instances already on the destination instead of assigning new
            // ones. The ignored audit, status, deletion and export members are never taken from
            // the request. When the mapping targets an existing alert, those members keep their
            // current values.
            CreateMap<EmailAlertRequest, EmailAlert>()
                .ForMember(d => d.TertiarySiteSpecificEmails, o => o.MapFrom(s => s.ToTertiaryInSiteProperties))
                .ForMember(d => d.SecondarySiteSpecificEmails, o => o.MapFrom(s => s.ToSecondaryInSiteProperties))
                .ForMember(d => d.SiteSpecificEmails, o => o.MapFrom(s => s.ToPrimaryInSiteProperties))
                .ForMember(d => d.EmailAddressInFiles, o => o.MapFrom(s => s.ToAnyInImportFile))
                .ForMember(d => d.ForAllAutoImporters, o => o.MapFrom(s => s.ForAllAutoImporters))
                .ForMember(d => d.Recipients, o => { o.UseDestinationValue(); o.MapFrom(s => s.Recipients); })
                .ForMember(d => d.ImporterEvents, o => { o.UseDestinationValue(); o.MapFrom(s => s.ImporterEvents); })
                .ForMember(d => d.Importers, o => { o.UseDestinationValue(); o.MapFrom(s => s.Importers); })
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.DateUpdated, o => o.Ignore())
                .ForMember(d => d.XSL, o => o.Ignore())
                .ForMember(d => d.PreReportActions, o => o.Ignore())
                .ForMember(d => d.ExportLocation, o => o.Ignore())
                .ForMember(d => d.AlteredBy, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.IsDeleted, o => o.Ignore());

            CreateMap<ImporterEventRequest, EmailAlertImporterEvent>();
            CreateMap<EmailAlertContact, EmailAlertContactResponse>();
            CreateMap<EmailAlertContactRequest, EmailAlertContact>();

            // UpdateInfo is built from three separate audit fields on the domain object:
            // DateUpdated, UpdateUserId and AlteredBy.
            CreateMap<EmailAlert, EmailAlertResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new Models.Responses.Objects.UpdateInformationResponse
                {
                    Date = s.DateUpdated,
                    UserId = s.UpdateUserId,
                    UserName = s.AlteredBy
                }))
                .ForMember(d => d.ForAllAutoImporters, o => o.MapFrom(s => s.ForAllAutoImporters))
                .ForMember(d => d.ToTertiaryInSiteProperties, o => o.MapFrom(s => s.TertiarySiteSpecificEmails))
                .ForMember(d => d.ToSecondaryInSiteProperties, o => o.MapFrom(s => s.SecondarySiteSpecificEmails))
                .ForMember(d => d.ToPrimaryInSiteProperties, o => o.MapFrom(s => s.SiteSpecificEmails))
                .ForMember(d => d.ToAnyInImportFile, o => o.MapFrom(s => s.EmailAddressInFiles))
                .ForMember(d => d.Recipients, o => o.MapFrom(s => s.Recipients))
                .ForMember(d => d.SelectionName, o => o.Ignore());

            // Name is ignored, so the response keeps its default value for it.
            CreateMap<EmailAlertImporterEvent, ImporterEventResponse>()
                .ForMember(d => d.Name, o => o.Ignore());
        }
    }
}
