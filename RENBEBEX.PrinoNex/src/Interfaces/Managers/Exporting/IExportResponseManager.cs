/*
 * Declares one asynchronous export contract. It receives the HTTP response plus export, format,
 * object and user identifiers, and yields an MVC action result.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Exporting;

public interface IExportResponseManager
{
    /// <summary>
    /// Callers may pass null for summaryId and interimId. The object ids are 64-bit, while exportId
    /// is 32-bit.
    /// </summary>
    Task<IActionResult> ExportAsync(
        HttpResponse response, 
        int exportId, 
        FormatType format, 
        ObjectType objectType,
        long objectId,
        int? summaryId,
        int? interimId,
        long rootObjectId,
        UserPrincipalities userPrincipalities);
}
