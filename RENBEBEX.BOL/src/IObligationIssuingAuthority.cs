/*
 * Declares lookup, listing, saving and permanent deletion of obligation issuing authorities, all
 * passed as ObligationIssuingAuthorityShort.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL {
    public interface IObligationIssuingAuthority {
        /// <summary>
        /// Takes both a name and an authority ID; the contract does not say how the ID affects the
        /// match.
        /// </summary>
        ObligationIssuingAuthorityShort GetObligationIssuingAuthorityByName(string psIssuingAuthorityName, int plObligationAuthorityID);
        List<ObligationIssuingAuthorityShort> Obligation_IssueAuthority_List(bool bShowDeleted);
        ObligationIssuingAuthorityShort GetObligationIssuingAuthority(int plObligationAuthorityID);
        /// <summary>
        /// Saving returns an int, and permanent deletion returns a bool.
        /// </summary>
        int SaveObligationIssuingAuthority(ObligationIssuingAuthorityShort pObligationIssuingAuthority);
        bool DeleteObligationIssuingAuthorityPermanently(ObligationIssuingAuthorityShort pObligationIssuingAuthority);
    }
}
