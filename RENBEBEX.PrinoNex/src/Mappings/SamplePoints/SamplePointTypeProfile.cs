/*
 * Builds the AutoMapper maps for sample point types: a request onto the domain type, and the
 * domain type onto its response. The response nests the update date, user id and username into a
 * single update-info object.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using SamplePointType = RENBEBEX.BOL.Domain.SamplePoints.SamplePointType;
using SamplePointTypeRequest = RENBEBEX.PrinoNex.Models.Requests.SamplePoints.SamplePointTypeRequest;

namespace RENBEBEX.PrinoNex.Mappings.SamplePoints{
	public class SamplePointTypeProfile : Profile{
		public SamplePointTypeProfile(){
			// IsDeleted and SpecialTypeId are ignored, so a request cannot set them.
			CreateMap<SamplePointTypeRequest, SamplePointType>()
				.ForMember(d => d.IsDeleted, o => { o.Ignore(); })
				.ForMember(d => d.SpecialTypeId, o => { o.Ignore(); });

			CreateMap<SamplePointType, SamplePointTypeResponse>()
				// UpdateInfo
				.ForMember(
					d => d.UpdateInfo,
					o => {
						o.MapFrom(
							s => new UpdateInformationResponse{
								Date = s.UpdateDate,
								UserId = s.UpdateUserId,
								UserName = s.UpdateUsername
							}
						);
					}
				);
		}
	}
}
