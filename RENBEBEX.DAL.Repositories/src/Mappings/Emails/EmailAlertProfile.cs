/*
 * Registers AutoMapper maps that turn data-layer query results and entities into domain email
 * alert objects and into id/name pairs for lists. All maps are declared in the constructor and
 * take effect once the profile is added to a mapper configuration. Members with matching names map
 * by convention, so only renamed or specially handled members are listed.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Results.Emails;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.Emails
{
    public class EmailAlertProfile : BaseAlriViobaseProfile
    {
        public EmailAlertProfile()
        {
            // Only the two prefixed result columns need explicit sources; every other event member
            // is matched by name.
            this.CreateMap<EmailAlertImporterEventResult, EmailAlertImporterEvent>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lImportEventId))
                .ForMember(d => d.EventGroupId, o => o.MapFrom(s => s.yEventGroupId));

            // Null flag values on the entity become false, Status is cast from StatusId only when
            // it has a value and otherwise stays null, and AlteredBy is left unset by the mapping.
            this.CreateMap<RENBEBEX.DAL.Entities.Emails.EmailAlert, BOL.Domain.Emails.EmailAlert>()
                .ForMember(d => d.DateUpdated, o => o.MapFrom(s => s.UpdateDate))
                .ForMember(d => d.ForAllAutoImporters, o => o.NullSubstitute(false))
                .ForMember(d => d.Status, o => o.MapFrom(s => s.StatusId.HasValue ? (StatusState?)s.StatusId : null))
                .ForMember(d => d.SiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.TertiarySiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.SecondarySiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.EmailAddressInFiles, o => o.NullSubstitute(false))
                .ForMember(d => d.AlteredBy, o => o.Ignore());

            // Only SendSMS is renamed; all other contact members map by matching names.
            this.CreateMap<EmailAlertContactResult, BOL.Domain.Emails.EmailAlertContact>()
                .ForMember(d => d.SendSMS, o => o.MapFrom(s => s.bSMS));

            // Stored procedure columns carry type prefixes, so each is pointed at its domain
            // member; for example lStatusId 3 becomes (StatusState)3, while a null lStatusId
            // leaves Status null.
            this.CreateMap<EmailAlertResult, BOL.Domain.Emails.EmailAlert>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailAlertId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sAlertName))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.ForAllAutoImporters, o => o.MapFrom(s => s.bAllAutoImports))
                .ForMember(d => d.DateUpdated, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.ForAllAutoImporters, o => o.NullSubstitute(false))
                .ForMember(d => d.Status, o => o.MapFrom(s => s.lStatusId.HasValue ? (StatusState?)s.lStatusId : null))
                .ForMember(d => d.SiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.TertiarySiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.SecondarySiteSpecificEmails, o => o.NullSubstitute(false))
                .ForMember(d => d.EmailAddressInFiles, o => o.NullSubstitute(false))
                .ForMember(d => d.AlteredBy, o => o.Ignore());

            // ConvertUsing replaces member mapping entirely, so an alert list row with id 7
            // becomes the pair (7, its alert name).
            this.CreateMap<EmailAlertListResult, KeyValuePair<int, string>>()
                .ConvertUsing(s => new KeyValuePair<int, string>(s.lEmailAlertId, s.sAlertName));

            this.CreateMap<RENBEBEX.DAL.Entities.Emails.EmailAlert, KeyValuePair<int, string>>()
                .ConvertUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
        }
    }
}
