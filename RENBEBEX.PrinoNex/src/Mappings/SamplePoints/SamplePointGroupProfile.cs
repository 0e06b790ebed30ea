/*
 * Builds the AutoMapper maps for sample point groups: a request onto the domain group, and the
 * domain group onto a detailed and a summary response. The maps share no state.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using SamplePointGroup = RENBEBEX.BOL.Domain.SamplePointGroups.SamplePointGroup;

namespace RENBEBEX.PrinoNex.Mappings.SamplePoints{
	public class SamplePointGroupProfile : Profile{
		public SamplePointGroupProfile(){
			// The update user id, update date, update username and status are ignored, so a
			// request never sets them. When mapping onto an existing group, they keep their
			// current values.
			CreateMap<SamplePointGroupRequest, SamplePointGroup>()
				.ForMember(d => d.UpdateUserId, o => { o.Ignore(); })
				.ForMember(d => d.UpdateDate, o => { o.Ignore(); })
				.ForMember(d => d.Status, o => { o.Ignore(); })
				.ForMember(d => d.UpdateUsername, o => { o.Ignore(); })
				.ForMember(d => d.SamplePointIds, o => {
					o.MapFrom(s => s.SamplePointIds);
					// UseDestinationValue makes AutoMapper fill the member the destination already
					// holds instead of assigning a new instance. The document and user-defined
					// value members below follow the same pattern.
					o.UseDestinationValue();
				})
				.ForMember(d => d.Documents, o => {
					o.MapFrom(s => s.DocumentIds);
					o.UseDestinationValue();
				})
				.ForMember(d => d.UserDefinedValues, o => {
					o.MapFrom(s => s.UserDefinedValues);
					o.UseDestinationValue();
				});

			CreateMap<SamplePointGroup, SamplePointGroupDetailedResponse>()
				.ForMember(d => d.SamplePoints, o => {
					o.UseDestinationValue();
					o.MapFrom(s => s.SamplePointIds);
				});

			CreateMap<SamplePointGroup, SamplePointGroupResponse>()
				.ForMember(
					d => d.UpdateInfo,
					o => {
						// The three flat update fields are gathered into one nested
						// UpdateInformationResponse.
						o.MapFrom(
							s => new UpdateInformationResponse{
								Date = s.UpdateDate,
								UserId = s.UpdateUserId,
								UserName = s.UpdateUsername
							}
						);
					}
				)
				.ForMember(
					d => d.SamplePointIds,
					o => {
						o.MapFrom(s => s.SamplePointIds);
						o.UseDestinationValue();
					}
				)
				.ForMember(
					d => d.Documents,
					o => {
						o.MapFrom(s => s.Documents);
						o.UseDestinationValue();
					}
				)
				.ForMember(
					d => d.UserDefinedValues,
					o => {
						o.MapFrom(s => s.UserDefinedValues);
						o.UseDestinationValue();
					}
				);
		}
	}
}
