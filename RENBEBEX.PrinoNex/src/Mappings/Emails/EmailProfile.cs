/*
 * Registers AutoMapper maps between the email domain objects and the API's request and response
 * models. Outgoing emails map to detail and list responses. Alert recipient settings and email
 * rules map from requests and to responses, with some members set by hand instead of by matching
 * names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Emails;

namespace RENBEBEX.PrinoNex.Mappings.Emails;

public class EmailProfile : Profile
{
    public EmailProfile()
    {
        // Recipients and Attachments are not copied here and keep whatever the destination already
        // holds; the attachment and recipient maps below can fill them separately.
        CreateMap<OutgoingEmail, EmailDetailsResponse>()
            .ForMember(d => d.Recipients, o => o.Ignore())
            .ForMember(d => d.Attachments, o => o.Ignore());
        CreateMap<OutgoingEmailAttachment, AttachmentResponse>();
        CreateMap<OutgoingEmailRecipient, RecipientResponse>();
        CreateMap<AlertRecipientLogItem, AlertRecipientLogItemResponse>();
        CreateMap<AlertRecipientEmail, AlertRecipientEmailResponse>();
        // For these three members, UseDestinationValue makes AutoMapper map into the instance the
        // destination already has instead of assigning a new one, and MapFrom names the source
        // member.
        CreateMap<AlertRecipientSettings, AlertRecipientSettingsResponse>()
            .ForMember(d => d.OnlyRespondTo, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.OnlyRespondTo);
            })
            .ForMember(d => d.AlwaysNotify, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.AlwaysNotify);
            })
            .ForMember(d => d.NotifyOnIssue, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.NotifyOnIssue);
            });

        // Same reuse rule when a request is mapped onto an existing settings object.
        CreateMap<AlertRecipientSettingsRequest, AlertRecipientSettings>()
            .ForMember(d => d.OnlyRespondTo, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.OnlyRespondTo);
            })
            .ForMember(d => d.AlwaysNotify, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.AlwaysNotify);
            })
            .ForMember(d => d.NotifyOnIssue, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.NotifyOnIssue);
            });

        // The list response flattens the recipients into one string via
        // RecipientsAsCommaSeparatedString.
        CreateMap<OutgoingEmail, OutgoingEmailResponse>()
            .ForMember(d => d.Recipients, o => o.MapFrom(s => s.RecipientsAsCommaSeparatedString()));

        // Senders and FileTypes are mapped into the rule's existing instances rather than
        // replaced.
        CreateMap<EmailRuleRequest, EmailRule>()
            .ForMember(d => d.Senders, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.Senders);
            })
            .ForMember(d => d.FileTypes, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.FileTypes);
            });

        CreateMap<EmailRule, EmailRuleResponse>()
            .ForMember(d => d.Senders, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.Senders);
            })
            .ForMember(d => d.FileTypes, o =>
            {
                o.UseDestinationValue();
                o.MapFrom(s => s.FileTypes);
            })
            .ForMember(d => d.Status, o => o.MapFrom(s => s.IsDeleted ? StatusState.Deleted : StatusState.Active));

    }
}
