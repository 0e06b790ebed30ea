namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

/// <summary>
/// The action plans linked to an obligation condition (read, link, unlink), as ObligationConditionManager
/// reads them and ObligationConditionActionPlanRepository (RENBEBEX.DAL.Repositories) implements them.
/// </summary>
public interface IObligationConditionActionPlanRepository : IObligationConditionAssociationRepository
{
}
