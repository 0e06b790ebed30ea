using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

/// <summary>
/// Save takes the condition link plus mp5UserId and returns whether the action plan saved.
/// </summary>
public interface IObligationConditionActionPlanRepository
{
    /// <summary>
    ///     Saves the Obligation Condition Action Plan for this condition
    /// </summary>
    /// <param name="obligationConditionLink">The Obligation Condition Link with subject identifiers.</param>
    /// <returns>True/False: If saved</returns>
    bool Save(ObligationConditionLink obligationConditionLink, int mp5UserId);
}
