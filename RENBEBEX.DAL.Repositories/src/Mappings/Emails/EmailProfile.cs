/*
 * An AutoMapper profile that maps data-layer email entities and stored-procedure result rows onto
 * domain email objects. Its constructor registers every map, renaming prefixed source columns to
 * domain property names and ignoring destination members the source cannot supply. Filtered
 * email-list rows carry their contacts as a single comma-separated string. An AfterMap step turns
 * that string into recipient objects through the private helper.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.DAL.Entities.Emails;
using RENBEBEX.DAL.Results.Emails;


namespace RENBEBEX.DAL.Repositories.Mappings.Emails;

public class EmailProfile : BaseAlriViobaseProfile
{
    public EmailProfile()
    {
        CreateMap<tblEmail, OutgoingEmail>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
            .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated));

        // Recipient rows from the list procedure hold no email id, CC flag or SMS flag, so those
        // members are ignored and keep the destination's defaults.
        CreateMap<usp_Email_ListRecipients_Result, OutgoingEmailRecipient>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailRecipientID))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sContact))
            .ForMember(d => d.Attempts, o => o.MapFrom(s => s.yAttempt))
            .ForMember(d => d.IsContactDeleted, o => o.MapFrom(s => s.bDeleted))
            .ForMember(d => d.EmailId, o => o.Ignore())
            .ForMember(d => d.CCAllEmails, o => o.Ignore())
            .ForMember(d => d.IsSMS, o => o.Ignore());

        // Table rows carry the SMS flag but no contact details, so Email and Name are ignored
        // here.
        CreateMap<tblEmailRecipient, OutgoingEmailRecipient>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailRecipientID))
            .ForMember(d => d.IsSMS, o => o.MapFrom(s => s.bSMS))
            .ForMember(d => d.Attempts, o => o.MapFrom(s => s.yAttempt))
            .ForMember(d => d.Email, o => o.Ignore())
            .ForMember(d => d.Name, o => o.Ignore());

        CreateMap<usp_Email_ListAttachment_Result, OutgoingEmailAttachment>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID));

        // Status and Type come straight from the id columns. Recipients is skipped during member
        // mapping and filled afterwards by appending, so it relies on the destination already
        // holding a collection.
        CreateMap<usp_Email_FilteredEmailList_Result, OutgoingEmail>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
            .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
            .ForMember(d => d.Item, o => o.MapFrom(s => s.sObjectName))
            .ForMember(d => d.Status, o => o.MapFrom(s => s.lStatusID))
            .ForMember(d => d.Type, o => o.MapFrom(s => s.lTypeID))
            .ForMember(d => d.Recipients, o => o.Ignore())
            .ForMember(d => d.SenderEmailAddress, o => o.Ignore())
            .ForMember(d => d.SenderName, o => o.Ignore())
            .ForMember(d => d.Body, o => o.Ignore())
            .AfterMap((s, d) =>
            {
                var recipients = GenerateRecipientsFromContactsString(s.sContacts);
                foreach (var item in recipients)
                {
                    d.Recipients.Add(item);
                }
            });




        // Only Id is renamed; the remaining members are matched by name.
        CreateMap<EmailAccountSettingsResult, EmailAccountOptions>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailAccountSettingsId));
    }

    /// <summary>
    /// The split does no trimming, and only Name is set on each recipient. For example, "Ann, Bob"
    /// gives the names "Ann" and " Bob".
    /// </summary>
    private ICollection<OutgoingEmailRecipient> GenerateRecipientsFromContactsString(string contacts)
    {
        List<OutgoingEmailRecipient> result = new List<OutgoingEmailRecipient>();

        var recipients = contacts.Split(',');

        foreach (var recipient in recipients)
        {
            result.Add(new OutgoingEmailRecipient { Name = recipient });
        }
        return result;
    }
}
