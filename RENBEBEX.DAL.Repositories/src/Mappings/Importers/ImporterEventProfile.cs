/*
 * Registers AutoMapper maps between importer-event table entities and domain objects, and renames
 * each table's key column to Id on the way in and back.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.DAL.Entities.ScheduledTasks;

namespace RENBEBEX.DAL.Repositories.Mappings.Importers;

public class ImporterEventProfile
    : BaseAlriViobaseProfile
{
    #region Constructors

    public ImporterEventProfile()
    {
        CreateMap<TblImporterEvent, ImporterEvent>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.ImportEventId))
            .ForMember(d => d.EmailAlerts, o => o.Ignore());

        CreateMap<TblImporterEventGroup, ImporterEventGroup>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.EventGroupId));

        // On the way back Group is ignored and left as it is on the destination, just as
        // EmailAlerts is never filled from the table entity.
        CreateMap<ImporterEvent, TblImporterEvent>()
            .ForMember(d => d.ImportEventId, o => o.MapFrom(s => s.Id))
            .ForMember(d => d.Group, o => o.Ignore());
    }

    #endregion
}
