/*
 * Serves photo documents under a per-database route. The POST endpoint picks one image from photo
 * widget settings, either a fixed document or one chosen by age among the images found for an
 * object type. It then fetches that image's embedded file and returns it scaled and re-encoded as
 * WebP. The GET endpoints pass route and query values to the photo manager and map the results to
 * response models through AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards.PhotoWidget;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Dashboards.PhotoWidget;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Documents
{
	[Route("api/{databaseId:int}/photos")]
	[ApiController]
	public class PhotoApiController : ControllerBase
	{
		private readonly IMapper _mapper;
		private readonly IPhotoManager _photoManager;
		private readonly IDocumentManager _documentManager;
		/// <summary>
		/// Longest-side limit, in pixels, passed to the scaler for every returned picture.
		/// </summary>
		private const int _maxImageSideLength = 1920;
		/// <summary>
		/// WebP quality (0 to 100) of any returned picture; 75 is the WebP encoder's own default.
		/// </summary>
		private const int _imageQuality = 75;
		public PhotoApiController(IMapper mapper, IPhotoManager photoManager, IDocumentManager documentManager)
		{
			_mapper = mapper;
			_photoManager = photoManager;
			_documentManager = documentManager;
		}

		[HttpPost]
		public async Task<IActionResult> GetImageAsync(PhotoWidgetSettings settings)
		{
			// A static widget names its document directly, so Document must be set here; Value on
			// a null nullable throws.
			if (!settings.Dynamic)
			{
				var file = await _documentManager.GetDocumentEmbeddedFileAsync(settings.Document!.Value);
				return Ok(_photoManager.ScaleAndConvertToWebp(file, _maxImageSideLength, _imageQuality));
			}

			// Property and Asset images are looked up by date rather than by object, so only those
			// two may lack Object; a missing type always gives 204.
			if (settings.ObjectType == null || (settings.Object == null && settings.ObjectType != ObjectType.Property && settings.ObjectType != ObjectType.Asset))
				return NoContent();

			IEnumerable<Document> docs;
			if (settings.ObjectType == ObjectType.Property || settings.ObjectType == ObjectType.Asset)
			{
				// A missing Date becomes default(DateTime), and Date keeps only its day part, so a
				// time of 14:30 is dropped before the lookup.
				docs = await _photoManager.GetImagesByTypeAndDateAsync(settings.ObjectType.Value, settings.Date.GetValueOrDefault().Date);
			}
			else
			{
				docs = await _photoManager.GetImagesByIdAndTypeAsync(settings.Object!.Value, settings.ObjectType!.Value);
			}

			// OrderByDescending is stable, so documents with equal dates keep the manager's order.
			var sortedDocs = docs.OrderByDescending(d => d.Date);

			// Index from newest: MostRecent, then SecondMostRecent and ThirdMostRecent,
			// Oldest the last. Any other value gives null and so 204.
			var doc = settings.DynamicType switch
			{
				PhotoDynamicType.MostRecent => sortedDocs.FirstOrDefault(),
				PhotoDynamicType.SecondMostRecent => sortedDocs.Skip(1).Take(1).FirstOrDefault(),
				PhotoDynamicType.ThirdMostRecent => sortedDocs.Skip(2).Take(1).FirstOrDefault(),
				PhotoDynamicType.Oldest => sortedDocs.LastOrDefault(),
				_ => null
			};

			// With only one image, SecondMostRecent skips past it, doc is null and the call
			// returns 204.
			if (doc == null)
				return NoContent();

			var docFile = await _documentManager.GetDocumentEmbeddedFileAsync(doc.Id);
			return Ok(_photoManager.ScaleAndConvertToWebp(docFile, _maxImageSideLength, _imageQuality));

		}

		/// <summary>
		/// The int route segment binds straight to the ObjectType enum.
		/// </summary>
		[HttpGet("{id:long}/type/{typeId:int}")]
		public async Task<IActionResult> GetByIdAndTypeAsync(long id, ObjectType typeId)
		{
			var docs = await _photoManager.GetImagesByIdAndTypeAsync(id, typeId).ConfigureAwait(false);
			var result = _mapper.Map<IEnumerable<DocumentResponse>>(docs);
			return Ok(result);
		}

		/// <summary>
		/// objectDate is passed on with its time part, unlike the widget path, which cuts it to the
		/// day.
		/// </summary>
		[HttpGet("type/{objectType:int}/{objectDate:datetime}")]
		public async Task<IActionResult> GetByTypeAndDateAsync(ObjectType objectType, DateTime objectDate)
		{
			var docs = await _photoManager.GetImagesByTypeAndDateAsync(objectType, objectDate).ConfigureAwait(false);
			var result = _mapper.Map<IEnumerable<DocumentResponse>>(docs);
			return Ok(result);
		}

		[HttpGet("unlinked")]
		public async Task<IActionResult> GetUnlinkedAsync()
		{
			var docs = await _photoManager.GetUnlinkedImagesAsync().ConfigureAwait(false);
			var result = _mapper.Map<IEnumerable<DocumentResponse>>(docs);
			return Ok(result);
		}

		[HttpGet("objecttypes")]
		public async Task<IActionResult> GetObjectTypesAsync()
		{
			var types = await _photoManager.GetObjectTypesWithImagesAsync().ConfigureAwait(false);
			return Ok(types);
		}

		/// <summary>
		/// The date segment is optional, and term and count come from the query string; all three
		/// may reach the manager as null.
		/// </summary>
		[HttpGet("objecttype/{objectType:int}/objects/{date:datetime?}")]
		public async Task<IActionResult> GetObjectsWithImagesAsync(ObjectType objectType, DateTime? date = null, string? term = null, int? count = null)
		{
			IEnumerable<EntityNamePair> objects = await _photoManager.GetObjectsWithImagesAsync(objectType, date, term, count).ConfigureAwait(false);
			return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(objects));
		}
	}
}
