/*
 * Declares lookup, listing, saving and permanent deletion of obligation types, passed as
 * ObligationTypeShort.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL {
    public interface IObligationType {
        ObligationTypeShort GetObligationTypebyName(string obligationTypeName, int obligationTypeId);
        List<ObligationTypeShort> Obligation_Type_List(bool showDeleted);
        /// <summary>
        /// This lookup takes a long ID, while the by-name lookup takes an int.
        /// </summary>
        ObligationTypeShort GetObligationType(long conditionId);
        int SaveObligationType(ObligationTypeShort obligationCondition);
        bool DeleteObligationTypePermanently(ObligationTypeShort obligationCondition);
    }
}
