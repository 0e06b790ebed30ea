using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

/// <summary>
/// This doesnt extend off of <see cref="SelectionApiController" /> as the route is inconsistent compared to all others in its set
/// </summary>
[ApiController]
public class SelectionExportApiController : ControllerBase
{
    private readonly ISelectionExportManager _selectionExportManager;
    private readonly IMapper _mapper;

    public SelectionExportApiController(
        ISelectionExportManager selectionExportManager,
        IMapper mapper)
    {
        _selectionExportManager = selectionExportManager;
        _mapper = mapper;
    }
    
    /// <summary>
    /// databaseId is in the route but not bound. The manager call takes no database or selection,
    /// so the result does not depend on route values.
    /// </summary>
    [HttpGet]
    [Route("api/{databaseId:int}/selections/exports")]
    public async Task<IActionResult> GetAllAsync()
    {
        var exports = await _selectionExportManager.GetAllAsync().ConfigureAwait(false);
        
        return Ok(_mapper.Map<IEnumerable<ExportDetailsResponse>>(exports));
    }
}
