/*
 * Maps threshold breach domain objects to responses, and pending-data check requests inward to
 * PendingData, all by AutoMapper's name-matching convention.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

namespace RENBEBEX.PrinoNex.Mappings.Thresholds
{
	public class ThresholdBreachProfile : Profile
	{
		public ThresholdBreachProfile()
		{
			CreateMap<PendingDataBreach, PendingDataBreachResponse>();
			CreateMap<CheckPendingDataRequest, PendingData>();

			CreateMap<Breach, BreachResponse>();
		}
	}
}
