using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using System.Linq;
using RENBEBEX.PrinoNex.Models.Mapping;
using APIResponse = RENBEBEX.PrinoNex.Models.Responses.Mapping;

namespace RENBEBEX.PrinoNex.Managers.Data
{
    /// <summary>
    /// Reads the variable summary for a sample point inside a selection.
    /// </summary>
    public class SamplePointManager : Interfaces.Managers.SamplePoints.ISamplePointManager
    {
        private readonly ISamplePointRepository _samplePointRepository;

        public SamplePointManager(ISamplePointRepository samplePointRepository)
        {
            _samplePointRepository = samplePointRepository;
        }

        /// <summary>
        /// Returns all data points and their assigned variables
        /// </summary>
        /// <param name="samplePointId">the location to query</param>
        /// <param name="selectionId">the selection tree containing the variables</param>
        /// <returns>the data point and their variables</returns>
        public async Task<IEnumerable<APIResponse.DataPointResponse>> GetSamplePointVariableSummaryAsync(int samplePointId, int selectionId)
        {
            // The repository takes its arguments in the order selection, then sample point, which
            // is the reverse of this method's parameters.
            var samplePoints = await _samplePointRepository.GetSamplePointWithVariableSummaryAsync(selectionId, samplePointId).ConfigureAwait(false);
            // Rows arrive one per variable, so they are grouped by sample point and each group
            // becomes one data point. The result is lazy and is enumerated only by the caller.
            return samplePoints.GroupBy(s => s.SamplePointId).Select(s => MapPinManager.BuildSamplePointDataPoint(s));
        }
    }
}
