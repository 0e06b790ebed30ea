/*
 * Serves an admin page that lists three kinds of obligation lookup items: issuing authorities,
 * condition types and obligation types. Index renders a landing page, while Items picks a title
 * key and add-button text for the requested type, then calls Get to load that type's rows as
 * uniform name/id pairs and passes them to its view. Access needs both the Administrator role and
 * the ManageAdHocDocuments feature, enforced by the class attributes. Get reads condition types
 * through the injected repository but builds new repositories from the stored settings and
 * configuration for the other two types.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.Enums;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("ObligationItemsAdmin")]
    [RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
    [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.ManageAdHocDocuments)]
    [IgnoreSelectionValidation]
    public class ObligationItemsAdminController : BaseController
    {

        private ISettings _settings;
        private readonly IConfiguration _configuration;
        private IObligationRepository _obligationRepository;

        public ObligationItemsAdminController(IObligationRepository obligationRepository, ISettings settings, IConfiguration configuration)
            : base()
        {
            _settings = settings;
            _configuration = configuration;
            _obligationRepository = obligationRepository;
        }

        /// <summary>
        /// Set afresh on each call to Items; Index never fills it.
        /// </summary>
        public ObligationItemViewModel ViewModel { get; set; }

        [Route("")]
        [Route("Index")]
        public ActionResult Index()
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            ViewBag.PageHeader = AppCode.Translation.TranslateAndFill("ObligationManagement");
            // Both actions derive this flag from the current user's principalities so their views
            // can read it.
            ViewBag.IsPassthrough = principalities.FromPassthrough();

            return View();
        }

        [Route("Items/{type?}")]
        public ActionResult Items(ObligationItemType? type)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            ViewModel = new ObligationItemViewModel();

            // A null or unrecognised type redirects to Index, so Get below is only reached with
            // one of the three handled values. PageTitle stores an untranslated key, which is
            // translated further down for the page header.
            if (type != null)
            {
                switch (type)
                {
                    case ObligationItemType.IssuingAuthorities:
                        ViewModel.PageTitle = "ObligationIssuingAuthorities";
                        ViewModel.ItemAddText = AppCode.Translation.TranslateAndFill("AddIssuingAuthority");
                        break;
                    case ObligationItemType.ConditionTypes:
                        ViewModel.PageTitle = "ObligationConditionType";
                        ViewModel.ItemAddText = AppCode.Translation.TranslateAndFill("AddConditionType");
                        break;
                    case ObligationItemType.ObligationTypes:
                        ViewModel.PageTitle = "ObligationTypes";
                        ViewModel.ItemAddText = AppCode.Translation.TranslateAndFill("AddObligationType");
                        break;
                    default:
                        return RedirectToAction("Index");
                }
            }
            else
                return RedirectToAction("Index");

            // Get returns null only for null or unhandled types, and those have already
            // redirected, so Items is filled from one of the three lists.
            ViewModel.Items = Get(type);
            ViewBag.PageHeader = AppCode.Translation.TranslateAndFill(ViewModel.PageTitle);
            ViewBag.IsPassthrough = principalities.FromPassthrough();

            return View(ViewModel);
        }

        private List<ObligationItem> Get(ObligationItemType? type)
        {
            List<ObligationItem> ret = null;

            if (type != null)
            {
                switch (type)
                {
                    case ObligationItemType.IssuingAuthorities:
                        var repoIssuingAuthorities = new ObligationIssuingAuthorityRepository(_settings, _configuration);
                        // GetValueOrDefault turns a missing authority ID into 0, so any rows
                        // without an ID all get Id 0. Issuing authorities keep the order the
                        // repository returns, whereas the other two lists are sorted by name.
                        ret = repoIssuingAuthorities.Obligation_IssueAuthority_List(false).Select(x => new ObligationItem
                        {
                            Name = x.sIssuingAuthorityName,
                            Id = x.lObligationAuthorityID.GetValueOrDefault()
                        }).ToList();
                        break;
                    case ObligationItemType.ConditionTypes:
                        // The asynchronous call is blocked on with GetAwaiter().GetResult(), which
                        // rethrows the task's own exception rather than wrapping it in an
                        // AggregateException.
                        ret = _obligationRepository.GetObligationConditionTypesAsync().GetAwaiter().GetResult().OrderBy(x => x.Name)
                                .Select(x => new ObligationItem
                                {
                                    Name = x.Name,
                                    Id = x.Id
                                }).ToList();
                        break;
                    case ObligationItemType.ObligationTypes:
                        var repoObligationTypes = new ObligationTypeRepository(_settings, _configuration);
                        // As with authorities, a missing type ID becomes 0 in the item's Id.
                        ret = repoObligationTypes.Obligation_Type_List(false).OrderBy(x => x.sObligationTypeName).Select(x => new ObligationItem
                        {
                            Name = x.sObligationTypeName,
                            Id = x.lObligationTypeID.GetValueOrDefault()
                        }).ToList();
                        break;
                    default:
                        break;
                }
            }
            // Stays null when type is null or not one of the three handled values.
            return ret;
        }
    }
}
