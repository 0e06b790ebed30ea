namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

/// <summary>
/// The scheduled tasks linked to an obligation condition (read, link, unlink), as ObligationConditionManager
/// reads them and ObligationConditionScheduledTaskRepository (RENBEBEX.DAL.Repositories) implements them.
/// </summary>
public interface IObligationConditionScheduledTaskRepository : IObligationConditionAssociationRepository
{
}
