/*
 * Declares async fetching of an import file for an object type, empty or populated. It also
 * declares reading sample point or variable import data from an embedded file.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Interfaces.Services.Objects;

public interface IObjectImportFileService
{
    Task<byte[]> GetExportFileAsync(ObjectType objectType, bool isPopulated);

    ObjectImportData GetSamplePointImportData(EmbeddedFile file);

    ObjectImportData GetVariableImportData(EmbeddedFile file);
}
