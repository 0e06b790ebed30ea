namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

/// <summary>
/// The monitoring schedules linked to an obligation condition (read, link, unlink), as ObligationConditionManager
/// reads them and ObligationConditionMonitoringScheduleRepository (RENBEBEX.DAL.Repositories) implements them.
/// </summary>
public interface IObligationConditionMonitoringScheduleRepository : IObligationConditionAssociationRepository
{
}
