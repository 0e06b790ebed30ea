/*
 * Defines AutoMapper mappings from batch domain objects to API responses. Members are renamed
 * where the names differ. Import statuses are converted to calendar status codes through
 * CalendarEventStatusService.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.PrinoNex.Models.Responses.Batch;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.BOL.Services.Calendars;

namespace RENBEBEX.PrinoNex.Mappings.Batches
{
	public class BatchProfile : Profile
	{
		public BatchProfile()
		{
			this.CreateMap<BatchSampledDate, SampledDateResponse>()
				.ForMember(d => d.Count, o => o.MapFrom(s => s.RecordCount))
				.ForMember(d => d.ImportDate, o => o.MapFrom(s => s.ImportedOn))
				.ForMember(d => d.StatusId, o => o.MapFrom(s => CalendarEventStatusService.GetStatusCode((BOL.Domain.Enums.Importing.ImportStatus)s.ImportSummaryStatusId)));

			this.CreateMap<BatchSampleCalendar, ImportDateResponse>()
				.ForMember(d => d.FileName, o => o.MapFrom(s => s.Name))
				.ForMember(d => d.StatusId, o => o.MapFrom(s => CalendarEventStatusService.GetStatusCode(s.ImportStatus)))
				.ForMember(d => d.ImportDate, d => d.MapFrom(s => s.DateAdded))
				.ForMember(d => d.Count, o => o.MapFrom(s => s.NumberOfImportedRecords));

			this.CreateMap<Batch, BatchResponse>()
				.ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse {
					Date = s.DateUpdate,
					UserId = s.UpdateUserId,
					UserName = s.UpdateUsername
				}))
				.ForMember(d => d.AutoImportName, o => o.Ignore());

			this.CreateMap<BatchCalculation, BatchCalculationResponse>();
		}
	}
}
