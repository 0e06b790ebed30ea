/*
 * Serves an HTTP API for auto-importers: listing, fetching, deleting and saving them, plus the
 * option lists that an import settings form needs. Each action hands its work to one or more of
 * the injected repositories, and the controller keeps no state of its own between requests. Delete
 * and save both look up the current user through the principality factory before writing. Save
 * first checks the required fields, then checks the name against live and deleted importers,
 * ignoring case, and only then passes the importer to the repository.
 */
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.Api.Response;
using BOL.ClientData;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using IUnitRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Variables.IUnitRepository;

namespace RENBEBEX.PrinoNex.Controllers.api
{
	/// <summary>
	/// The role and feature attributes on the class apply to every action in this controller.
	/// </summary>
	[Route("api/AutoImport")]
	[RoleAuthorize(Role.FreeUser)]
	[FeatureAuthorize(FeatureCode.PT1)]
	[ApiController]
	[UnchangedCase]
	public class AutoImportApiController : Microsoft.AspNetCore.Mvc.ControllerBase
	{
		private readonly IAutoImportRepository _autoImportRepository;
		private readonly ISiteRepository _siteRepository;
		private readonly IVariableRepository _variableRepository;
		private readonly IUnitRepository _unitRepository;
		private readonly IDataSourceRepository _dataSourceRepository;
		private readonly ISampleTypeRepository _sampleTypeRepository;
		private readonly IUserPrincipalityFactory _userPrincipalityFactory;

		public AutoImportApiController(IAutoImportRepository autoImportRepository,
			ISiteRepository siteRepository, IVariableRepository variableRepository, IUnitRepository unitRepository,
			IDataSourceRepository dataSourceRepository, ISampleTypeRepository sampleTypeRepository,
			IUserPrincipalityFactory userPrincipalityFactory)
		{
			_autoImportRepository = autoImportRepository;
			_siteRepository = siteRepository;
			_variableRepository = variableRepository;
			_unitRepository = unitRepository;
			_dataSourceRepository = dataSourceRepository;
			_sampleTypeRepository = sampleTypeRepository;
			_userPrincipalityFactory = userPrincipalityFactory;
		}

		[HttpDelete]
		[Route("")]
		public IActionResult DeleteAutoImporter([FromBody] int importerId)
		{
			// When no principalities are found, the action returns 400 and deletes nothing.
			// Otherwise the desktop user id is sent along with the importer id.
			UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
			if (userPrincipalities != null)
			{
				_autoImportRepository.DeleteAutoImporter(importerId, userPrincipalities.GetDesktopUserId());
			}
			else
			{
				return BadRequest();
			}
			return Ok();
		}

		[HttpGet]
		[Route("GetListOfAutoImporters")]
		public List<Importer> GetListOfAutoImporters()
		{
			List<Importer> importers = _autoImportRepository.GetImporters();
			
			// The list is sorted here by sName with the default string comparer, so the
			// repository's own order does not matter.
			return importers.OrderBy(i => i.sName).ToList();
		}

		[HttpGet]
		[Route("GetAutoImportFullDetails")]
		public Importer GetAutoImportFullDetails(int importId)
		{
			return _autoImportRepository.GetAutoImportFullDetails(importId);
		}

		[HttpGet]
		[Route("GetInitialDropdownForImportSettings")]
		public async Task<List<List<HtmlDropdownOption>>> GetInitialDropdownForImportSettings()
		{
			IEnumerable<KeyValuePair<int, string>> sites = await _siteRepository.GetAllSitesAsync(false).ConfigureAwait(false);
			IEnumerable<VariableShort> variables = await _variableRepository.GetAllVariablesWithCultureAsync().ConfigureAwait(false);
			IEnumerable<KeyValuePair<int, string>> units = await _unitRepository.GetAllAsync().ConfigureAwait(false);
			IEnumerable<KeyValuePair<int, string>> dataSources = await _dataSourceRepository.GetAllAsync().ConfigureAwait(false);
			IEnumerable<BOL.ClientData.SitesSamplePoints.SampleType> sampleTypes = await _sampleTypeRepository.GetAllAsync().ConfigureAwait(false);
			
			// The outer list is positional: index 0 holds sites, 1 variables, 2 units, 3 data
			// sources and 4 sample types. Callers read the lists by index, so changing this order
			// changes what they receive.
			var importDropdownValues = new List<List<HtmlDropdownOption>>
			{
				sites.Select(x => new HtmlDropdownOption { Id = (long)x.Key, DisplayText = x.Value }).ToList(),
				variables.Select(x => new HtmlDropdownOption { Id = x.ID, DisplayText = x.sLongName }).ToList(),
				units.Select(x => new HtmlDropdownOption { Id = (long)x.Key, DisplayText = x.Value }).ToList(),
				dataSources.Select(x => new HtmlDropdownOption { Id = (long)x.Key, DisplayText = x.Value }).ToList(),
				sampleTypes.Select(x => new HtmlDropdownOption { Id = (long)x.ID, DisplayText = x.sName }).ToList()
			};

			return importDropdownValues;
		}

		[HttpGet]
		[Route("GetDropdownForSamplePointsFromSiteId")]
		public async Task<List<HtmlDropdownOption>> GetDropdownForSamplePointsFromSiteId(int siteId)
		{
			// Every site is loaded with its sample points and then filtered in memory. An unknown
			// siteId returns null, not an empty list.
			List<BOL.ClientData.SitesSamplePoints.SiteSamplePoints> site = await _siteRepository.GetAllWithSamplePointsAsync().ConfigureAwait(false);
			BOL.ClientData.SitesSamplePoints.SiteSamplePoints SelectedSite = site.FirstOrDefault(s => s.ID == siteId);
			if (SelectedSite != null)
			{
				return SelectedSite.aSamplePoints.Select(x => new HtmlDropdownOption { Id = (long)x.ID, DisplayText = x.sLongName }).ToList();
			}
			return null;
		}

		[HttpGet]
		[Route("VariableUnit/{variableId}")]
		public async Task<int> GetVariableUnit(int variableId)
		{
			IEnumerable<VariableShort> variables = await _variableRepository.GetAllAsync().ConfigureAwait(false);
			// SingleOrDefault throws if two variables share the id. No match, or a variable
			// without a unit, gives 0.
			int? variable = variables.Where(x => x.ID == variableId).Select(x => x.lUnitID).SingleOrDefault();

			return variable.HasValue ? variable.Value : 0;
		}

		[HttpPost]
		[Route("SaveImporterSettings")]
		public SaveImporterResponse SaveImporterSettings(SaveImporterModel saveModel)
		{
			UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
			Importer importer = saveModel.importer;
			// Name and location are both required, and a value made only of whitespace counts as
			// missing.
			if (string.IsNullOrWhiteSpace(importer.sName) || string.IsNullOrWhiteSpace(importer.Location))
			{
				return new SaveImporterResponse("PleaseFillInRequiredFields");
			}
			// For base style "MTYPE471" a scheduled importer with a frequency of at least 1 is
			// also required, so a frequency of 0 or a null schedule is rejected.
			if (importer.sBaseStyle == "MTYPE471" && (importer.ScheduledImporter == null || importer.ScheduledImporter.Frequency < 1))
			{
				return new SaveImporterResponse("PleaseFillInRequiredFields");
			}

			// An id of 0 marks a new importer, which is checked against deleted importers as well
			// as live ones.
			if (saveModel.importer.lAutoImportID == 0)
			{
				IEnumerable<Importer> deletedImports = _autoImportRepository.ListDeletedImports();
				// When reinstate is true, the submitted settings are dropped. The deleted importer
				// whose name matches, ignoring case, is reloaded by its id and saved in their
				// place.
				if (saveModel.reinstate == true)
				{
					Importer imp = deletedImports.FirstOrDefault(x => string.Compare(x.sName, importer.sName, true, CultureInfo.InvariantCulture) == 0);
					imp = _autoImportRepository.LoadDeletedImporter(imp.lAutoImportID);
					return new SaveImporterResponse(_autoImportRepository.SaveAutoImporter(imp));
				}
				// The reply depends on reinstate. If it is null, "ImporterDeleted" is returned so
				// the client can ask about reinstating. If it is false, the name is treated as a
				// duplicate.
				if (deletedImports.Any(x => string.Compare(x.sName, importer.sName, true, CultureInfo.InvariantCulture) == 0))
				{
					if (saveModel.reinstate is null)
					{
						return new SaveImporterResponse("ImporterDeleted");
					}
					else
					{
						return new SaveImporterResponse("DuplicateImporterName");
					}
				}
				List<Importer> imports = _autoImportRepository.GetImporters();
				if (imports.Any(x => string.Compare(x.sName, importer.sName, true, CultureInfo.InvariantCulture) == 0))
				{
					return new SaveImporterResponse("DuplicateImporterName");
				}
			}
			else
			{
				List<Importer> imports = _autoImportRepository.GetImporters();
				// The importer being edited is left out of the check, so saving it under its
				// current name, even with different casing such as "Pump" to "pump", passes.
				if (imports.Any(x => x.lAutoImportID != importer.lAutoImportID && string.Compare(x.sName, importer.sName, true, CultureInfo.InvariantCulture) == 0))
				{
					return new SaveImporterResponse("DuplicateImporterName");
				}
			}
			// The update user is stamped only after every check has passed, just before the
			// repository save.
			importer.UpdateUser = userPrincipalities.GetUser().Username;
			return new SaveImporterResponse(_autoImportRepository.SaveAutoImporter(importer));
		}
	}
}
