/*
 * Declares the data-access contract for issuing-authority records, covering lookup, listing with a
 * deleted-records flag, saving that returns an int, and permanent deletion that returns a bool.
 */
using RENBEBEX.BOL.ClientData.Obligations;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public interface IObligationIssuingAuthorityRepository
    {
        /// <summary>
        /// Takes both a name and an ID, and leaves to implementations how the ID affects the name
        /// lookup.
        /// </summary>
        IssuingAuthorityShort GetObligationIssuingAuthorityByName(string psIssuingAuthorityName, int plIssuingAuthorityID);
        List<IssuingAuthorityShort> Obligation_IssueAuthority_List(bool bShowDeleted);
        IssuingAuthorityShort GetObligationIssuingAuthority(int plIssuingAuthorityID);
        int SaveObligationIssuingAuthority(IssuingAuthorityShort pObligationIssuingAuthority);
        bool DeleteObligationIssuingAuthorityPermanently(IssuingAuthorityShort pObligationIssuingAuthority);
    }
}
