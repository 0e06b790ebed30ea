/*
 * Saves one link between a condition and a compliance-grid threshold. If exactly one row matches,
 * it is updated; if none matches, a new row is inserted. Unlike the repositories around it, this
 * one runs synchronously and commits through SaveChanges itself.
 */
using System.Linq;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionThresholdRepository : BaseRepository, IObligationConditionThresholdRepository
    {
        public ObligationConditionThresholdRepository(System.Lazy<DataDBContext> lazyContext)
            : base(lazyContext)
        {
        }

        public bool Save(ObligationConditionLink obligationConditionLink, int mp5UserId)
        {
            // A row matches on condition id, with the link's object id as the compliance grid id
            // and its sub id as the threshold rule id.
            var list = Context.tblObligation_ConditionComplianceGrid.Where(ord => ord.lConditionID == obligationConditionLink.lConditionID
                                            && ord.lComplianceGridID == obligationConditionLink.lObjectID && ord.lThresholdRuleID == obligationConditionLink.lSubID);

            // Count runs the query once, and the loop below enumerates it again.
            if (list.Count() == 1)
            {

                foreach (var obl in list)
                {
                    obligationConditionLink.SaveToDAL(mp5UserId, obl);
                }
                Context.SaveChanges();
            }
            else if (!list.Any())
            {
                var newORDFC = new tblObligation_ConditionComplianceGrid();
                // The link fills in the new row before it is added and saved.
                obligationConditionLink.SaveToDAL(mp5UserId, newORDFC);
                Context.tblObligation_ConditionComplianceGrid.Add(newORDFC);
                Context.SaveChanges();
            }
            else
            {
                // Two or more matching rows raise this exception, and nothing is saved.
                throw new System.Exception("More than one Obligation found");
            }
            // Every path that does not throw returns true.
            return true;
        }
    }
}
