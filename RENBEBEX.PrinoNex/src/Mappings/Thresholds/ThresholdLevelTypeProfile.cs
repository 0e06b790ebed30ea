/*
 * Maps threshold level types and their variables to responses, and level-type requests back to
 * domain objects, by matching member names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using ThresholdLevelTypeRequest = RENBEBEX.PrinoNex.Models.Api.Request.Threshold.ThresholdLevelTypeRequest;

namespace RENBEBEX.PrinoNex.Mappings.Thresholds
{
	public class ThresholdLevelTypeProfile : Profile
	{
		public ThresholdLevelTypeProfile()
		{
			CreateMap<ThresholdLevelType, ThresholdLevelTypeResponse>();
			CreateMap<ThresholdLevelTypeRequest, ThresholdLevelType>();
			CreateMap<ThresholdLevelTypeVariable, ThresholdLevelTypeVariableResponse>();
		}
	}
}
