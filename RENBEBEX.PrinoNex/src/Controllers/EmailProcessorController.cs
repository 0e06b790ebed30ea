/*
 * Support-center pages for inspecting incoming emails: a paged, date-filtered list, a retry action
 * and a per-email log feed. EmailsAsync resolves the caller's principalities and passes paging and
 * date inputs to GetEmailsAsync. GetEmailsAsync queries the injected IIncomingEmailRepository and
 * assembles the page count, the dropdowns and the pass-through flag. The retry and log actions
 * instead create their own EmailProcessorRepository on each request and answer with JSON for
 * client script.
 */
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Authorize]
    [MvcFeatureCheck(FeatureCode.SupportCenter)]
    [RoutePrefix("EmailProcessor")]
    public class EmailProcessorController : BaseLayoutController
    {
        private const int DEFAULT_PAGE_SIZE = 10;
        private const int DEFAULT_PAGE = 1;

        private readonly IIncomingEmailRepository _incomingEmailRepository;

        public EmailProcessorController(IIncomingEmailRepository incomingEmailRepository)
        {
            _incomingEmailRepository = incomingEmailRepository;
        }

        [Route("Emails/{lPageSize?}/{lPageNumber?}")]
        public async Task<ActionResult> EmailsAsync(int? lPageSize, int? lPageNumber, string dateFrom, string dateTo)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // Missing route values fall back to page 1 with 10 rows per page.
            var model = await GetEmailsAsync(lPageSize ?? DEFAULT_PAGE_SIZE, lPageNumber ?? DEFAULT_PAGE, dateFrom, dateTo, userPrincipalities).ConfigureAwait(false);

            return View("Emails", model);
        }

        #region MPEmails

        [Route("MPEmails")]
        public ActionResult MPEmails()
        {
            var model = new MPEmailsViewModel()
            {
                Culture = CultureInfo.CurrentUICulture.Name
            };

            return View(model);
        }

        #endregion MPEmails

        #region Emails

        /// <summary>
        /// Increases RetryCount by 1
        /// </summary>
        /// <param name="id">Gets the Record Key</param>
        /// <returns>Show the results on the screen</returns>
        [HttpPost]
        [Route("EmailRetry/{id}")]
        public String EmailRetry(int id)
        {
            var submitStatus = new List<String>();
            var emailProcessorRepository = new EmailProcessorRepository();

            // If the repository call returns without throwing, the response is always the JSON
            // array ["called emailRetry"], whatever the call did.
            emailProcessorRepository.EmailRetry(id);

            var serializer = new JavaScriptSerializer();
            submitStatus.Add("called emailRetry");
            return serializer.Serialize(submitStatus);
        }

        [HttpGet]
        [Route("GetEmailLogsForSingleEmail/{lIncomingEmailID}")]
        public ActionResult GetEmailLogsForSingleEmail(int lIncomingEmailID)
        {
            var emailProcessorRepository = new EmailProcessorRepository();

            var lst = emailProcessorRepository.GetEmailLogsForSingleEmail(lIncomingEmailID);

            #region Return something to be parsed on the client

            var jsonResult = Json(lst, JsonRequestBehavior.AllowGet);
            // Lifts the JsonResult length cap so a long log history serializes instead of failing.
            jsonResult.MaxJsonLength = int.MaxValue;

            return jsonResult;
            #endregion Return something to be parsed on the client
        }

        #endregion Emails

        #region private

        private async Task<EmailProcessorEmailsViewModel> GetEmailsAsync(
            int lPageSize,
            int lPageNumber,
            string dateFrom,
            string dateTo,
            UserPrincipalities userPrincipalities)
        {
            var model = new EmailProcessorEmailsViewModel();

            // If either date is missing, no query runs and an empty page with zero rows is used.
            // Otherwise both strings are parsed with the current culture, so a date that culture
            // cannot read throws.
            var pagedResult = string.IsNullOrEmpty(dateFrom) || string.IsNullOrEmpty(dateTo)
                ? new PagedResult<IncomingEmail> { Page = new List<IncomingEmail>(), TotalRows = 0 }
                : await _incomingEmailRepository.GetPagedAsync(lPageNumber, lPageSize, DateTime.Parse(dateFrom, CultureInfo.CurrentCulture), DateTime.Parse(dateTo, CultureInfo.CurrentCulture)).ConfigureAwait(false);

            model.dateFrom = dateFrom;
            model.dateTo = dateTo;

            // Rounds up so a partial last page counts: 23 rows at size 10 gives 2.3, so 3 pages.
            // Zero rows gives 0 pages and an empty page dropdown.
            var pageCount = (int)Math.Ceiling((double)pagedResult.TotalRows / (double)lPageSize);

            model.lPageCount = pageCount;
            model.lCurrentPage = lPageNumber;
            model.lCurrentPageSize = lPageSize;

            #region Emails

            model.Emails = pagedResult.Page;

            #endregion Emails

            #region PageNumber DropdownList

            var pages = new List<int>();
            var pageSizes = new List<int>();

            for (int count = 1; count <= pageCount; count++)
            {
                pages.Add(count);
            }

            // Page-size choices are fixed at 10, 25, 50 and 100. A size outside these, taken from
            // the URL, still pages the data but has no matching option.
            pageSizes.Add(DEFAULT_PAGE_SIZE);
            pageSizes.Add(25);
            pageSizes.Add(50);
            pageSizes.Add(100);

            model.Pages = new SelectList(pages);
            model.PageSizes = new SelectList(pageSizes);

            #endregion PageNumber DropdownList

            #region can Retry

            // The pass-through state comes from the principalities read in EmailsAsync, not from
            // the repository.
            model.IsPassThrough = userPrincipalities.FromPassthrough();

            return model;

            #endregion can Retry
        }

        #endregion private
    }
}
