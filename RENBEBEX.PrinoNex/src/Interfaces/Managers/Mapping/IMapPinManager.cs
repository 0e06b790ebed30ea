/*
 * Looks up map pin details for a selection and database: sample point data asynchronously and data
 * point data synchronously.
 */
using RENBEBEX.PrinoNex.Models.Responses.Mapping;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Mapping;

public interface IMapPinManager
{
    Task<SamplePointDataDetailsResponse> GetSamplePointDataAsync(int selectionId, int databaseId);
    DataPointDataDetailsResponse GetDataPointData(int selectionId, int databaseId);
}
