/*
 * Declares AutoMapper maps between the domain Sample and its API models: Sample to SampleResponse
 * for output, and SampleRequest to Sample for input. Collections fill the destination's existing
 * instances, while update audit fields and SiteId are not mapped from the source.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.Requests.Samples;
using RENBEBEX.PrinoNex.Models.Responses.Samples;

namespace RENBEBEX.PrinoNex.Mappings.Samples
{
    public class SampleProfile : Profile
	{
		public SampleProfile()
		{
			CreateMap<BOL.Domain.Samples.Sample, SampleResponse>()
				.ForMember(d => d.UserDefinedValues,
					o =>
					{
						// UseDestinationValue keeps the destination's existing collection object
						// and fills it rather than replacing it.
						o.UseDestinationValue();
						o.MapFrom(s => s.UserDefinedValues);
					})
				.ForMember(d => d.Barcodes,
					o =>
					{
						o.UseDestinationValue();
						o.MapFrom(s => s.Barcodes);
					})
				.ForMember(d => d.UpdateInfo,
					o => o.MapFrom(s => new Models.Responses.Objects.UpdateInformationResponse
					{
						Date = s.UpdateDate,
						UserId = s.UpdateUserId,
						UserName = s.UpdateUsername
					}))
				.ForMember(d => d.SiteId,
					o =>
					{
						o.Ignore();
					});

			CreateMap<SampleRequest, BOL.Domain.Samples.Sample>()
				.ForMember(d => d.UserDefinedValues,
					o =>
					{
						o.UseDestinationValue();
						o.MapFrom(s => s.UserDefinedValues);
					})
					.ForMember(d => d.Barcodes,
					o =>
					{
						o.UseDestinationValue();
						o.MapFrom(s => s.Barcodes);
					})
				.ForMember(d => d.UpdateDate,
					o =>
					{
						o.Ignore();
					})
				.ForMember(d => d.UpdateUserId,
					o =>
					{
						o.Ignore();
					})
				.ForMember(d => d.UpdateUsername,
					o =>
					{
						o.Ignore();
					})
				.ForMember(d => d.Documents,
					o =>
					{
						// Document ids from the request are mapped into the existing Documents
						// collection instead of a new one.
						o.MapFrom(s => s.DocumentIds);
						o.UseDestinationValue();
					});
		}
	}
}
