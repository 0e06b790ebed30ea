/*
 * Wraps one row of the compliance-grid date-list query by copying its nullable start date into a
 * settable property.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ComplianceGrid_DateList
    {
        public DateTime? dtDateStart { get; set; }

        public ComplianceGrid_DateList(usp_ComplianceGrid_DateList_Result pItem)
        {
            dtDateStart = pItem.dtDateStart;
        }
    }
}
