/*
 * Separates action plan types into site plan types and breach plan types.
 */
using RENBEBEX.DAL;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IActionPlanTypeRepository
    {
        List<tblActionPlanType> GetSiteActionPlanTypes();

        List<tblActionPlanType> GetBreachActionPlanTypes();
    }
}
