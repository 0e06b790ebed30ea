/*
 * Registers AutoMapper maps from scheduled importer result rows to domain importers and their
 * parameters. The parameter map reads the HideValue flag from the mapping context, so every map
 * call that includes parameters must pass it as a bool in the context items.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.DAL.Results.Importers;

namespace RENBEBEX.DAL.Repositories.Mappings.Importers;

public class ScheduledImporterProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// Key of the context item whose bool value decides whether encrypted parameter values are
    /// blanked.
    /// </summary>
    public const string HideValue = "HideValue";

    public ScheduledImporterProfile()
    {
        #region AutoImport_ScheduledImport

        CreateMap<ScheduledImporterResult, ScheduledImporter>()
            .ForMember(
                d => d.Id,
                o => o.MapFrom(s => s.lAutoImport_ScheduledImportId))
            .ForMember(
                d => d.ImporterId,
                o => o.MapFrom(s => s.lAutoImportId))
            .ForMember(
                d => d.FrequencyUnit,
                o => o.MapFrom(s => (BOL.Domain.Enums.ScheduledTasks.FrequencyUnit)s.yfrequencyUnit));

        #endregion

        #region AutoImport_ScheduledImportParameter

        CreateMap<ScheduledImporterParameterResult, ScheduledImporterParameter>()
            .ForMember(
                d => d.Id,
                o => o.MapFrom(s => s.lAutoImport_ScheduledImportParameterId))
            .ForMember(
                d => d.Value,
                o => o.MapFrom((s, _, _, context) => (bool)(context.Items[HideValue]) && s.bEncrypted
                    ? string.Empty
                    : s.sValue));

        #endregion
    }
}
