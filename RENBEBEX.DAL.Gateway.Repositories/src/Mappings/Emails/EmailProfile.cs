/*
 * Declares AutoMapper conversions from the gateway's result and entity types into the domain types
 * for outgoing emails, alert logs, account settings, incoming emails, import logs and email rules.
 * All maps are registered in one constructor and run in one direction only, from the prefixed
 * source fields into the domain shape. Any destination member not named in a ForMember call is
 * filled by AutoMapper's usual same-name matching. Comma-separated text columns become
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AutoMapper;

using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Domain.Importing;

using RENBEBEX.DAL.Gateway.Entities.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Emails
{
    /// <summary>
    /// Only the constructor is shown; the maps it registers take effect once the profile is added
    /// to an AutoMapper configuration.
    /// </summary>
    public class EmailProfile : BaseAlriViobaseProfile
    {
        public EmailProfile()
        {
            // Only Id and CreatedOn need explicit wiring because their source names differ; every
            // other member relies on name matching.
            CreateMap<OutgoingEmailResult, OutgoingEmail>()
                 .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
                 .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
                ;

            // Same two renames as the OutgoingEmail map, so a single result row can feed either
            // target type.
            CreateMap<OutgoingEmailResult, AlertRecipientEmail>()
                 .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
                 .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
                ;

            // Every destination here carries an Outgoing prefix that the entity columns lack, so
            // each member is wired by hand.
            CreateMap<tblEmailAccountSetting, AccountSettings>()
                .ForMember(d => d.OutgoingAccountName, o => o.MapFrom(s => s.sAccountName))
                .ForMember(d => d.OutgoingAuthentication, o => o.MapFrom(s => s.lAuthentication))
                .ForMember(d => d.OutgoingEncryption, o => o.MapFrom(s => s.yEncryption))
                .ForMember(d => d.OutgoingFromEmail, o => o.MapFrom(s => s.sEmailAddress))
                .ForMember(d => d.OutgoingFromName, o => o.MapFrom(s => s.sAgentName))
                .ForMember(d => d.OutgoingPassword, o => o.MapFrom(s => s.sPassword))
                ;
            // The enum casts do no range check, so a stored number with no matching enum member
            // passes through unchanged.
            CreateMap<AlertRecipientLogResult, AlertRecipientLogItem>()
               .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
               .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
               .ForMember(d => d.Status, o => o.MapFrom(s => (EmailStatus)s.yStatus))
               .ForMember(d => d.Recipients, o => o.MapFrom(s => s.sContacts))
               .ForMember(d => d.ObjectType, o => o.MapFrom(s => (ObjectType)s.lObjectTypeID))
              ;
            // The five ignored members have no source in a log row and are left at whatever the
            // destination already holds.
            CreateMap<AlertRecipientLogResult, OutgoingEmail>()
                 .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
                 .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
                 .ForMember(d => d.Item, o => o.Ignore())
                 .ForMember(d => d.Status, o => o.MapFrom(s => (EmailStatus)s.yStatus))
                 .ForMember(d => d.Type, o => o.Ignore())
                 .ForMember(d => d.SenderEmailAddress, o => o.Ignore())
                 .ForMember(d => d.SenderName, o => o.Ignore())
                 .ForMember(d => d.Body, o => o.Ignore())
                ;
            // CCAllEmails and IsSMS are ignored, so the result never sets them.
            CreateMap<OutgoingEmailRecipientResult, OutgoingEmailRecipient>()
                  .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailRecipientID))
                  .ForMember(d => d.Name, o => o.MapFrom(s => s.sContact))
                  .ForMember(d => d.IsContactDeleted, o => o.MapFrom(s => s.bContactDeleted))
                  .ForMember(d => d.Attempts, o => o.MapFrom(s => s.yAttempt))
                  .ForMember(d => d.CCAllEmails, o => o.Ignore())
                  .ForMember(d => d.IsSMS, o => o.Ignore())
                 ;
            // Only the key is renamed; the remaining attachment members come through name
            // matching.
            CreateMap<OutgoingEmailAttachmentResult, OutgoingEmailAttachment>()
                  .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID))
                 ;
            // An auto reply is an outgoing email: its email, recipients and attachments are read
            // from the same results.
            CreateMap<OutgoingEmailResult, Email>()
                 .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailID))
                 .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtCreated))
                ;
            // Unlike the OutgoingEmailRecipient map, bContactDeleted is not wired here, so it
            // reaches the destination only if a member name matches it.
            CreateMap<OutgoingEmailRecipientResult, EmailRecipient>()
                  .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailRecipientID))
                  .ForMember(d => d.Name, o => o.MapFrom(s => s.sContact))
                  .ForMember(d => d.Attempts, o => o.MapFrom(s => s.yAttempt))
                  .ForMember(d => d.CCAllEmails, o => o.Ignore())
                  .ForMember(d => d.IsSMS, o => o.Ignore())
                 ;
            CreateMap<OutgoingEmailAttachmentResult, EmailAttachment>()
                  .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID))
                 ;

            // Renames RuleName to Entry so that email rule summaries fit the shared import summary
            // shape.
            CreateMap<EmailRuleSummaryItem, ImportSummaryItem>()
               .ForMember(d => d.Entry, o => o.MapFrom(s => s.RuleName));
            // The action id is cast to LogMessage without a range check.
            CreateMap<IncomingEmailLogResult, EmailImporterEmailLog>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailProcessorLogId))
                .ForMember(d => d.EmailProcessorAction, o => o.MapFrom(s => (LogMessage)s.lEmailProcessorActionId));
            CreateMap<IncomingEmailRuleMatchResult, IncomingEmailReport>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lIncomingEmailID))
                .ForMember(d => d.IsProcessed, o => o.MapFrom(s => s.bProcessed))
                .ForMember(d => d.MatchedRules, o =>
                {
                    // The collection already on the destination is kept and filled instead of
                    // being replaced by a new instance.
                    o.UseDestinationValue();
                    // StringSplitOptions.None keeps empty entries, so "a,,b" yields three rule
                    // names, the middle one empty, and no spaces are trimmed.
                    o.MapFrom(s => s.MatchedRules.Split(",", StringSplitOptions.None));
                });


            // The source and destination names for id, uid, processed flag, HTML flag and received
            // date all differ, so each is mapped explicitly.
            CreateMap<IncomingEmailResult, IncomingEmail>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lIncomingEmailID))
                .ForMember(d => d.UniqueId, o => o.MapFrom(s => s.sUid))
                .ForMember(d => d.HasBeenProcessed, o => o.MapFrom(s => s.bProcessed))
                .ForMember(d => d.IsHtml, o => o.MapFrom(s => s.bHTMLEmail))
                .ForMember(d => d.Date, o => o.MapFrom(s => s.dtReceived));


            // bHTMLBodyPart maps to IsVisual.
            CreateMap<IncomingEmailAttachmentResult, EmailAttachedFile>()
                .ForMember(d => d.IsVisual, o => o.MapFrom(s => s.bHTMLBodyPart))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID))
                .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.EmailAttachmentId, o => o.MapFrom(s => s.lIncomingEmailAttachmentID));



            // Subject is wired twice in this map, once at the start and once after FileTypes.
            CreateMap<EmailRuleResult, EmailRule>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmailRuleID))
                .ForMember(d => d.ImporterId, o => o.MapFrom(s => s.lAutoImportID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sRuleName))
                .ForMember(d => d.Subject, o => o.MapFrom(s => s.sSubjectFilter))
                .ForMember(d => d.EmailRuleSubjectNameMatchType, o => o.MapFrom(s => (EmailRuleSubjectNameMatchType)s.lEmailRuleSubjectNameMatchTypeID))
                .ForMember(d => d.BodyText, o => o.MapFrom(s => s.sMessageFilter))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.Senders, o =>
                {
                    o.UseDestinationValue();
                    // Empty entries are dropped before numbering, so "a,,b" becomes pairs (0,"a")
                    // and (1,"b"), and the keys always run from zero with no gaps.
                    o.MapFrom((s, d) => s.sSenderFilter.Split(",", StringSplitOptions.None).Where(x => !string.IsNullOrEmpty(x)).Select((item, index) => new KeyValuePair<int, string>(index, item)));
                })
                .ForMember(d => d.FileTypes, o =>
                {
                    o.UseDestinationValue();
                    // File type filters follow the same split, filter and number steps as senders,
                    // so ".pdf,,.doc" gives (0,".pdf") and (1,".doc").
                    o.MapFrom((s, d) => s.sFileTypeFilter.Split(",", StringSplitOptions.None).Where(x => !string.IsNullOrEmpty(x)).Select((item, index) => new KeyValuePair<int, string>(index, item)));
                })
                .ForMember(d => d.Subject, o => o.MapFrom(s => s.sSubjectFilter))
                .ForMember(d => d.UpdatedUserID, o => o.MapFrom(s => s.uUpdateUserID))
                .ForMember(d => d.UpdatedDate, o => o.MapFrom(s => s.dtUpdate));
        }
    }
}
