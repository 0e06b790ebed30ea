/*
 * Registers the AutoMapper maps between import domain objects and their web request and response
 * models, in both directions. Members marked Ignore are never set by these maps. UserDefinedValues
 * is filled into the destination's existing collection rather than replaced.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Importing;

namespace RENBEBEX.PrinoNex.Mappings.Importing
{
	/// <summary>
	/// <see cref="ImportData"/>-relevant data mapping profile between domain and web models.
	/// </summary>
	public class ImportDataProfile : Profile
	{
		/// <summary>
		/// Each CreateMap call below registers its map when this profile is added to a mapper
		/// configuration.
		/// </summary>
		public ImportDataProfile()
		{
			// domain --> web
			CreateMap<FilteredImportData, FilteredImportDataResponse>();
			// The CanCreateAlias flags have no source value here, so Ignore stops configuration
			// validation from reporting them as unmapped and leaves their values to other code.
			// UseDestinationValue makes UserDefinedValues map into the collection the response
			// already holds.
			CreateMap<ImportData, ImportDataResponse>()
				.ForMember(d => d.UserDefinedValues, o => { o.UseDestinationValue(); o.MapFrom(s => s.UserDefinedValues); })
				.ForMember(d => d.CanCreateAliasForDataSource, o => o.Ignore())
				.ForMember(d => d.CanCreateAliasForSamplePoint, o => o.Ignore())
				.ForMember(d => d.CanCreateAliasForSampleType, o => o.Ignore())
				.ForMember(d => d.CanCreateAliasForSite, o => o.Ignore())
				.ForMember(d => d.CanCreateAliasForVariable, o => o.Ignore());

			// web --> domain
			CreateMap<ResolveImportDataRequest, ResolveImportData>()
				.ForMember(d => d.VariableStatus, o => o.Ignore())
				.ForMember(d => d.SamplePointStatus, o => o.Ignore())
				.ForMember(d => d.SiteStatus, o => o.Ignore())
				.ForMember(d => d.DataSourceStatus, o => o.Ignore())
				.ForMember(d => d.SampleTypeStatus, o => o.Ignore())
				.ForMember(d => d.SampleReferenceStatus, o => o.Ignore())
				.ForMember(d => d.LabReferenceStatus, o => o.Ignore())
				.ForMember(d => d.DateStatus, o => o.Ignore())
				.ForMember(d => d.ValueStatus, o => o.Ignore())
				.ForMember(d => d.UserDefinedValues, o => { o.UseDestinationValue(); o.MapFrom(s => s.UserDefinedValues); });

			// domain --> web
			CreateMap<AcceptDetails, AcceptDetailsResponse>()
				.ForMember(d => d.Unresolved, o => o.MapFrom(s => s.DataStatus.Unresolved))
				.ForMember(d => d.Duplicates, o => o.MapFrom(s => s.DataStatus.Duplicates))
				.ForMember(d => d.ProcessorRows, o => o.MapFrom(s => s.DataStatus.ProcessorRows))
				.ForMember(d => d.DiscardedRowCount, o => o.MapFrom(s => s.CommitDetails.DiscardedRowCount))
				.ForMember(d => d.OriginalRowCount, o => o.MapFrom(s => s.CommitDetails.OriginalRowCount))
				.ForMember(d => d.RemainingRowCount, o => o.MapFrom(s => s.CommitDetails.RemainingRowCount))
				.ForMember(d => d.TransferredRowCount, o => o.MapFrom(s => s.CommitDetails.TransferredRowCount));
			// These two maps use AutoMapper's name-based conventions only, so members must match
			// by name or by flattened path.
			CreateMap<LogEntry, LogEntryResponse>();
			CreateMap<DuplicateImportDatum, DuplicateImportDatumResponse>();
		}
	}
}
