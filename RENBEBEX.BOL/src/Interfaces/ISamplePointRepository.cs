using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces {
    public interface ISamplePointRepository {
        /// <summary>
        /// Returns all sampling points with their summarized metrics based on the passed selection id.
        /// </summary>
        /// <param name="selectionId">
        /// The selection identifier for selection.
        /// </param>
        /// <returns>
        /// A list of sampling points with their summarized metrics.
        /// </returns>
        IReadOnlyList<SamplePointWithVariableSummary> ListSamplePointWithVariableSummary(int selectionId);
    }
}
