/*
 * Declares an asynchronous variable summary for one sample point within a selection, returned as
 * data point responses.
 */
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Data {
    public interface ISamplePointManager {
        Task<IEnumerable<DataPointResponse>> GetSamplePointVariableSummaryAsync(int samplePointId, int selectionId);
    }
}
