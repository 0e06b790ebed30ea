/*
 * Serves documents stored under a per-database route: searching and listing them, reading one
 * document, returning or downloading its embedded file, reading its audit history, and adding,
 * updating, deleting and restoring documents and their links to other objects. Each action hands
 * the work to the document manager and converts the domain results into response models with
 * AutoMapper. The add, update, delete and restore actions first get the caller's principalities
 * from the factory and pass them to the manager. The association read also sends its mapped
 * results through the object access manager before returning them. An embedded-file upload goes
 * through only when the manager accepts the file name's extension.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Net.Http.Headers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Documents;

/// <summary>
/// The databaseId route value is bound as a parameter only by GetAssociationsAsync; the other
/// actions take it from the URL but never read it.
/// </summary>
[Route("api/{databaseId:int}/documents")]
[ApiController]
public class DocumentApiController : ControllerBase
{
    private readonly IMapper _mapper;
    private readonly IDocumentManager _documentManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IObjectAccessManager _objectAccessManager;
    private readonly IDocumentAuditHistoryManager _documentAuditHistoryManager;

    public DocumentApiController(IMapper mapper,
                                 IDocumentManager documentManager,
                                 IUserPrincipalityFactory userPrincipalityFactory,
                                 IObjectAccessManager objectAccessManager,
                                 IDocumentAuditHistoryManager documentAuditHistoryManager)
    {
        _mapper = mapper;
        _documentManager = documentManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _objectAccessManager = objectAccessManager;
        _documentAuditHistoryManager = documentAuditHistoryManager;
    }

    [HttpGet]
    [Route("summary")]
    public async Task<IActionResult> GetLinkIdNameResultForSearchAsync(string s)
    {
        // The search text s is bound from the query string and passed unchanged to the manager's
        // name lookup.
        var documents = await _documentManager.GetByNameAsync(s).ConfigureAwait(false);

        var linkIdNameResponses = _mapper.Map<IEnumerable<DocumentResponse>>(documents);

        return Ok(linkIdNameResponses);
    }

    [HttpGet]
    [RoleAuthorize(Role.Administrator)]
    public async Task<IActionResult> GetActiveAsync()
    {
        var documents = await _documentManager.GetActiveAsync().ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<DocumentResponse>>(documents));
    }

    [HttpGet("deleted")]
    [RoleAuthorize(Role.Administrator)]
    public async Task<IActionResult> GetDeletedAsync()
    {
        var documents = await _documentManager.GetDeletedAsync().ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<DocumentResponse>>(documents));
    }

    [HttpGet]
    [Route("{documentId:int}")]
    public async Task<IActionResult> GetAsync(int documentId)
    {
        var document = await _documentManager.GetAsync(documentId).ConfigureAwait(false);

        var documentResponse = _mapper.Map<DocumentResponse>(document);

        return Ok(documentResponse);
    }

    [HttpGet]
    [Route("{id:long}/type/{typeId:int}")]
    public async Task<IActionResult> GetByIdAndTypeAsync(long id, ObjectType typeId)
    {
        var document = await _documentManager.GetByIdAndTypeAsync(id, typeId).ConfigureAwait(false);

        // The result is mapped to a list, so the caller receives every document the manager
        // returns for that object id and type.
        var documentResponse = _mapper.Map<List<DocumentResponse>>(document);

        return Ok(documentResponse);
    }

    [HttpGet]
    [Route("{documentId:int}/data")]
    public async Task<IActionResult> GetFileDataAsync(int documentId)
    {
        var file = await _documentManager.GetDocumentEmbeddedFileAsync(documentId).ConfigureAwait(false);

        // A missing file gives 400 Bad Request; otherwise the embedded file object is serialized
        // as the response body.
        return file is not null ? Ok(file) : BadRequest();
    }

    [HttpGet]
    [Route("{documentId:int}/download")]
    public async Task<IActionResult> DownloadFileAsync(int documentId, bool inline = false)
    {
        var file = await _documentManager.GetDocumentEmbeddedFileAsync(documentId).ConfigureAwait(false);

        if (file is not null)
        {
            // The MIME type comes from the file name's extension, so "report.pdf" maps to
            // application/pdf; an unknown or missing extension falls back to
            // application/octet-stream.
            var contentTypeProvider = new FileExtensionContentTypeProvider();
            if (!contentTypeProvider.TryGetContentType(file.FileName, out var contentType))
                contentType = "application/octet-stream";

            // With inline=true the browser is asked to display the file; the default, attachment,
            // asks it to save the file.
            var contentDisposition = inline ? "inline" : "attachment";
            var contentDispositionHeader = new ContentDispositionHeaderValue(contentDisposition);
            // SetHttpFileName writes both filename and filename*, so a non-ASCII name survives as
            // a UTF-8 encoded value.
            contentDispositionHeader.SetHttpFileName(file.FileName);
            Response.Headers.Append("Content-Disposition", contentDispositionHeader.ToString());

            // No download name is passed to File here, so the header set above is the only
            // Content-Disposition on the response.
            return File(file.File, contentType);
        }
        else
        {
            return BadRequest();
        }
    }

    [HttpPost("")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> AddFileAsync(DocumentUploadRequest uploadDocument)
    {
        // The principalities are read once and passed to AddAsync together with the mapped
        // document.
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var documentDto = _mapper.Map<UploadDocument>(uploadDocument);

        // A document that is not an embedded file skips the extension test. An embedded "a.exe" is
        // added only if IsUploadFileExtensionAllowedAsync returns true for that name.
        if (!documentDto.IsEmbeddedFile || await _documentManager.IsUploadFileExtensionAllowedAsync(documentDto.FileName).ConfigureAwait(false))
        {
            var document = await _documentManager.AddAsync(documentDto, principalities).ConfigureAwait(false);

            return Ok(_mapper.Map<DocumentResponse>(document));
        }

        // A rejected extension returns 415 Unsupported Media Type, and nothing is added.
        return new UnsupportedMediaTypeResult();
    }

    [HttpPut]
    [Route("{documentId:int}")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> UpdateFileAsync(DocumentUploadRequest uploadDocument)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var documentDto = _mapper.Map<UploadDocument>(uploadDocument);

        // Update also skips the extension test when no file name is supplied, so an edit that
        // carries no file name is never rejected with 415.
        if (string.IsNullOrEmpty(documentDto.FileName) || !documentDto.IsEmbeddedFile || await _documentManager.IsUploadFileExtensionAllowedAsync(documentDto.FileName).ConfigureAwait(false))
        {
            var document = await _documentManager.UpdateAsync(documentDto, principalities).ConfigureAwait(false);

            return Ok(_mapper.Map<DocumentResponse>(document));
        }

        return new UnsupportedMediaTypeResult();
    }

    [HttpDelete]
    [Route("{documentId:int}")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> DeleteAsync(int documentId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // After the manager call completes, the action returns 200 with an empty body.
        await _documentManager.DeleteDocumentAsync(documentId, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpPut]
    [Route("{documentId:int}/restore")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> RestoreAsync(int documentId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        await _documentManager.RestoreAsync(documentId, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost]
    [Route("{documentId:int}/associations")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> AddAssociationAsync(DocumentAssociationRequest request)
    {
        // The manager takes a batch of document ids, so the single id from the request body is
        // wrapped in a one-element array.
        var documentId = new[] { request.DocumentId };

        await _documentManager.AddAssociatedDocumentsAsync(documentId, request.ObjectId, request.ObjectType).ConfigureAwait(false);

        return Ok();
    }

    [HttpDelete]
    [Route("{documentId:int}/associations/{objectType}/{objectId:long}")]
    [RoleAuthorize(Role.User)]
    public async Task<IActionResult> DeleteAssociationAsync(int documentId, ObjectType objectType, long objectId)
    {
        // The manager expects objectId before objectType, which is the reverse of this action's
        // parameter order.
        await _documentManager.RemoveAssociationFromObjectAsync(documentId, objectId, objectType).ConfigureAwait(false);

        return Ok();
    }

    [HttpGet]
    [Route("{documentId:int}/associations")]
    public async Task<IActionResult> GetAssociationsAsync(int documentId, int databaseId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var associations = await _documentManager.GetAssociationsAsync(documentId).ConfigureAwait(false);

        // The associations are mapped to response models first, because the access check works on
        // AssociatedObjectResponse items.
        var associationResponses = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

        // The list returned by CheckObjectAccessAsync, computed from the caller's principalities
        // and databaseId, replaces the mapped list and is what the client receives.
        associationResponses = await _objectAccessManager.CheckObjectAccessAsync(associationResponses, principalities, databaseId).ConfigureAwait(false);

        return Ok(associationResponses);
    }

    [HttpGet]
    [Route("{documentId:int}/history")]
    public async Task<IActionResult> GetAuditHistoryAsync(int documentId)
    {
        // History comes from the separate audit history manager, and no principalities are passed
        // to it.
        IEnumerable<AuditHistory> auditHistories = await _documentAuditHistoryManager.GetHistoryAsync(documentId).ConfigureAwait(false);

        IEnumerable<AuditHistoryResponse> auditHistoryResponses = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistories);

        return Ok(auditHistoryResponses);
    }
}
