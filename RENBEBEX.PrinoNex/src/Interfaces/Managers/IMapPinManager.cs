/*
 * Declares map pin data lookups by selection and database, one asynchronous and one synchronous.
 */
using RENBEBEX.PrinoNex.Models.Mapping;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
    public interface IMapPinManager
    {
        Task<DataDetails> GetSamplePointDataAsync(int selectionId, int databaseId);

        DataDetails GetDataPointData(int selectionId, int databaseId);
    }
}
