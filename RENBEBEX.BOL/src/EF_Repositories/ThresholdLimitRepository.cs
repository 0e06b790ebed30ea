/*
 * Fetches threshold limits for graphing through a stored procedure in the MP5DB context of the
 * given database id. Each row is wrapped in a ThresholdLimitsForGraphingResult.
 */
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ThresholdLimitRepository : baseMP5DBRepository
    {
        public ThresholdLimitRepository(int databaseId)
            : base(databaseId)
        {
        }

        /// <summary>
        /// For Graphing
        /// </summary>
        public List<ThresholdLimitsForGraphingResult> ThresholdLimitsForGraphing(int selectionId, int samplePointId, int variableId, DateTime start, DateTime end)
        {
            // selectionId goes last in the procedure call, after the date range. ToList runs the
            // procedure before the method returns.
            var result = MP5DB.sproc_WEB_ThresholdLimitsForGraphing(samplePointId, variableId, start, end, selectionId)
                .Select(x => new ThresholdLimitsForGraphingResult(x))
                .ToList();

            return result;
        }
    }
}
