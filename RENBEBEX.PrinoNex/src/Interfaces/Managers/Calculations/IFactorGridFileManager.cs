/*
 * Declares async export of a factor grid to bytes and import from a stream into a factor chosen by
 * id.
 */
using System.IO;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Calculations
{
    public interface IFactorGridFileManager
    {
        Task<byte[]> ExportAsync (Factor factor);
        Task<FactorGridImportResponse> ImportAsync (int factorId, Stream fileStream);
    }
}
