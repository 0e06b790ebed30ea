/*
 * Registers an AutoMapper mapping from audit history entities to responses, matching members by
 * name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Audits
{
	public class AuditProfile : Profile
	{
		public AuditProfile()
		{
			this.CreateMap<AuditHistory, AuditHistoryResponse>();
		}
	}
}
