/*
 * Registers AutoMapper maps that turn automatic-import settings and queued files into importers
 * and API responses; members not configured here map by matching names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Models.Responses.Importers;

namespace RENBEBEX.MPService.Profiles.Importers
{
    public class ImporterProfile : Profile
    {
        public ImporterProfile()
        {
            // These five Importer members get no value from AutoImport, so a newly mapped Importer
            // keeps their defaults.
            CreateMap<AutoImport, Importer>()
                .ForMember(d => d.TimeOutInMinutes, o => o.Ignore())
                .ForMember(d => d.LastRunDetails, o => o.Ignore())
                .ForMember(d => d.LastRunResult, o => o.Ignore())
                .ForMember(d => d.DatabaseId, o => o.Ignore())
                .ForMember(d => d.FileCount, o => o.Ignore());

            // FileName keeps only the last path segment, so a FilePath of /in/orders.csv gives
            // orders.csv.
            CreateMap<FileQueueItem, ActiveImportResponse>()
                .ForMember(d => d.FileName, o => o.MapFrom(s => System.IO.Path.GetFileName(s.FilePath)));

            CreateMap<Importer, ImporterResponse>()
                .ForMember(d => d.Message, o => o.MapFrom(s => s.LastRunDetails))
                .ForMember(d => d.Location, o => o.MapFrom(s => string.IsNullOrEmpty(s.Location) ? string.Empty : s.Location)); ;
        }
    }
}
