/*
 * Contract like the issuing-authority repository, for ObligationTypeShort records: lookup by name
 * and ID, listing, fetch, a save that returns an int, and permanent delete.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL;

public interface IObligationTypeRepository
{
    ObligationTypeShort GetObligationTypebyName(string obligationTypeName, int obligationTypeId);

    List<ObligationTypeShort> Obligation_Type_List(bool showDeleted);

    /// <summary>
    /// Takes a long, unlike the int IDs used by the other members.
    /// </summary>
    ObligationTypeShort GetObligationType(long conditionId);

    int SaveObligationType(ObligationTypeShort obligationCondition);

    bool DeleteObligationTypePermanently(ObligationTypeShort obligationCondition);
}
