/*
 * Contract for looking up, listing, saving and permanently deleting issuing-authority records,
 * which it exchanges as ObligationIssuingAuthorityShort objects.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL;

public interface IObligationIssuingAuthorityRepository
{
    /// <summary>
    /// Takes both a name and an ID, so the lookup can use either or both.
    /// </summary>
    ObligationIssuingAuthorityShort GetObligationIssuingAuthorityByName(string psIssuingAuthorityName, int plObligationAuthorityID);

    List<ObligationIssuingAuthorityShort> Obligation_IssueAuthority_List(bool bShowDeleted);

    ObligationIssuingAuthorityShort GetObligationIssuingAuthority(int plObligationAuthorityID);

    /// <summary>
    /// Returns an int whose meaning the implementation decides.
    /// </summary>
    int SaveObligationIssuingAuthority(ObligationIssuingAuthorityShort pObligationIssuingAuthority);

    bool DeleteObligationIssuingAuthorityPermanently(ObligationIssuingAuthorityShort pObligationIssuingAuthority);
}
