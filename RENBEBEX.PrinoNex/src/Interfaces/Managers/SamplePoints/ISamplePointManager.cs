/*
 * Asynchronously returns data point responses that summarise variables for one sample point within
 * a selection.
 */
using RENBEBEX.PrinoNex.Models.Responses.Mapping;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.SamplePoints;

public interface ISamplePointManager
{
    Task<IEnumerable<DataPointResponse>> GetSamplePointVariableSummaryAsync(
            int samplePointId,
            int selectionId);
}
