/*
 * Manages images on a selection's map. Callers can attach an existing image by ID, upload a new
 * one as base64, list all or unused images, read one, update one, or delete one. Upload and update
 * pass the caller's principalities to the image manager, and reads map domain images to response
 * models through the mapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

/// <summary>
/// Access needs either of the two listed features, because the condition joins them with Or.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/selections/{selectionId:int}/map/images")]
[ObjectAuthorize(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
[FeatureAuthorize(RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.SelectionMapping, RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.ActionPlanTask, Condition = RENBEBEX.BOL.Domain.Enums.Security.BooleanCondition.Or)]
public class SelectionMapImageApiController : ControllerBase
{
    private readonly ISelectionImageManager _selectionImageManager;
    private readonly IMapper _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public SelectionMapImageApiController(
        ISelectionImageManager selectionImageManager,
        IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory)
    {
        _selectionImageManager = selectionImageManager;
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    [HttpPut]
    [Route("")]
    public async Task<IActionResult> AddToMapAsync(int selectionId, [FromBody] int imageId)
    {
        // Attaches an already stored image by ID, with no principalities and no file checks.
        var result = await _selectionImageManager.AddAsync(selectionId, imageId).ConfigureAwait(false);
        return Ok(result);
    }
    
    [HttpPost]
    [Route("")]
    public async Task<IActionResult> UploadAndAddAsync(int selectionId,[FromBody] AddMapImageRequest imageRequest)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // Validation runs on the mapped picture layer, not on the raw request.
        var request = _mapper.Map<PictureLayer>(imageRequest);

        // Checks run in order: name, extension, data, then type. A blank name fails first, "map"
        // fails on the extension, and "map.gif" with data fails as FileTypeNotAllowed.
        if (string.IsNullOrWhiteSpace(request.FileName))
            return BadRequest("FileNameIsNullOrWhitespace");

        var extension = Path.GetExtension(request.FileName);
        if (string.IsNullOrEmpty(extension))
            return BadRequest("FileNameHasNoExtension");

        if (string.IsNullOrEmpty(request.PictureBase64))
            return BadRequest("NoBinaryData");

        // The comparison ignores case, so "photo.JPG" and "scan.Png" pass.
        if (!extension.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase) &&
            !extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase) &&
            !extension.Equals(".png", StringComparison.InvariantCultureIgnoreCase))
            return BadRequest("FileTypeNotAllowed");
        
        var result = await _selectionImageManager.AddAsync(userPrincipalities, selectionId, request).ConfigureAwait(false);
        return Ok(result);
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetAllAsync(int selectionId)
    {
        var images = await _selectionImageManager.GetAllAsync(selectionId).ConfigureAwait(false);
        // The full list is mapped to response models, while the unused list below is returned as
        // the manager gives it.
        return Ok(_mapper.Map<IEnumerable<MapImageResponse>>(images));
    }

    [HttpGet]
    [Route("unused")]
    public async Task<IActionResult> GetUnusedAsync(int selectionId)
    {
        var images = await _selectionImageManager.GetUnusedAsync(selectionId).ConfigureAwait(false);
        return Ok(images);
    }

    [HttpGet]
    [Route("{imageId:int}")]
    public async Task<IActionResult> GetAsync(int selectionId, int imageId)
    {
        var image = await _selectionImageManager.GetAsync(selectionId, imageId).ConfigureAwait(false);
        return Ok(_mapper.Map<MapImageResponse>(image));
    }

    [HttpPost]
    [Route("{imageId:int}")]
    public async Task<IActionResult> SaveAsync(int selectionId,[FromBody] MapImageSaveRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // The route's imageId is not bound here; the image updated comes from the mapped request
        // body.
        var image = _mapper.Map<MapImage>(request);
        await _selectionImageManager.UpdateAsync(userPrincipalities, selectionId, image).ConfigureAwait(false);

        return Ok();
    }

    [HttpDelete]
    [Route("{imageId:int}")]
    public async Task<IActionResult> DeleteAsync(int selectionId, int imageId)
    {
        // The delete goes out with the selection and image IDs only, without principalities.
        await _selectionImageManager.DeleteAsync(selectionId, imageId).ConfigureAwait(false);
        return Ok();
    }
}
