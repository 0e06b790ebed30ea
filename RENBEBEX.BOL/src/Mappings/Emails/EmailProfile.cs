/*
 * Registers an AutoMapper map from a tblEmailProcessorLog row to EmailLog. IDs, the creation date
 * and error fields are copied directly. The action text, attachment file name, rule name, sender
 * and subject are flattened from related rows reached through navigation properties. The profile
 * has no effect until an AutoMapper configuration loads it.
 */
using System;
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Mappings.Emails;

public class EmailProfile : Profile
{
	public EmailProfile()
	{
		// Each destination member names its source explicitly, because prefixed column names such
		// as lEmailProcessorLogID do not match EmailLog names such as Id under AutoMapper's naming
		// convention.
		CreateMap<tblEmailProcessorLog, EmailLog>().ForMember((EmailLog d) => d.Id, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int> o)
		{
			o.MapFrom((tblEmailProcessorLog s) => s.lEmailProcessorLogID);
		}).ForMember((EmailLog d) => d.Created, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, DateTime> o)
		{
			o.MapFrom((tblEmailProcessorLog s) => s.dtCreated);
		})
			.ForMember((EmailLog d) => d.Action, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				// AutoMapper null-checks MapFrom expression chains, so a log with no related
				// action row maps Action to null instead of throwing.
				o.MapFrom((tblEmailProcessorLog s) => s.tblEmailProcessorAction.sAction);
			})
			.ForMember((EmailLog d) => d.FileName, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				// Two hops, through the attachment and then its embedded file; if either is
				// missing, FileName is null.
				o.MapFrom((tblEmailProcessorLog s) => s.tblIncomingEmailAttachment.tblEmbeddedFile.sFileName);
			})
			.ForMember((EmailLog d) => d.RuleName, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				// EmailRuleId is int?, so a log not tied to a rule reaches a missing rule row and
				// gets a null RuleName.
				o.MapFrom((tblEmailProcessorLog s) => s.tblEmailRule.sRuleName);
			})
			.ForMember((EmailLog d) => d.Sender, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				// Sender and Subject both come from the same incoming email row and are both null
				// when that row is absent.
				o.MapFrom((tblEmailProcessorLog s) => s.tblIncomingEmail.sSender);
			})
			.ForMember((EmailLog d) => d.Subject, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.tblIncomingEmail.sSubject);
			})
			.ForMember((EmailLog d) => d.EmailProcessorActionId, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.lEmailProcessorActionID);
			})
			.ForMember((EmailLog d) => d.EmailRuleId, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int?> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.lEmailRuleID);
			})
			.ForMember((EmailLog d) => d.ErrorNumber, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int?> o)
			{
				// The error number and related IDs map to nullable ints, so logs without an error
				// or an attachment carry nulls.
				o.MapFrom((tblEmailProcessorLog s) => s.lErrorNumber);
			})
			.ForMember((EmailLog d) => d.IncomingEmailAttachmentId, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int?> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.lIncomingEmailAttachmentID);
			})
			.ForMember((EmailLog d) => d.IncomingEmailId, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, int?> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.lIncomingEmailID);
			})
			.ForMember((EmailLog d) => d.ErrorDescription, delegate(IMemberConfigurationExpression<tblEmailProcessorLog, EmailLog, string> o)
			{
				o.MapFrom((tblEmailProcessorLog s) => s.sErrorDescription);
			});
	}
}
