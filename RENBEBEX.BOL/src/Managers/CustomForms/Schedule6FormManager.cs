/*
 * Prepares and submits the Schedule 6 custom form attached to an action plan task. Checkout
 * returns either the previously saved form JSON for the task's submission or, when none exists,
 * freshly built setup data: site, permit number, earliest breach date, detection date and address.
 * On the saved-data path it throws if another user has the form checked out. UploadForm saves the
 * form through IFormSubmissionManager and marks the task with the new submission. For raise types
 * other than 1 it also archives the breaches and emails the logged-on user and the configured
 * Schedule 6 contact when they have email addresses. Repositories are created per call from
 * factories keyed by database id.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IActionCentreRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre.IActionCentreRepository;
using IActionPlanTypeRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre.IActionPlanTypeRepository;
using ICustomFormSchedule6Repository = RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms.ICustomFormSchedule6Repository;
using IOptionsRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Options.IOptionsRepository;

namespace RENBEBEX.BOL.Managers.CustomForms;

public class Schedule6FormManager(
    IFormSubmissionManager formSubmissionManager,
    Func<int, IActionCentreRepository> funcActionCentreRepository,
    Func<int, ICustomFormSchedule6Repository> funcCustomFormSchedule6Repository,
    ICustomFormDataManager customFormDataManager,
    ISettings settings,
    Func<int, IOutgoingEmailRepository> funcEmailRepository,
    Func<int, IOutgoingEmailRecipientRepository> funcEmailRecipientRepository,
    Func<int, IContactRepository> funcContactRepository,
    Func<int, IOptionsRepository> funcOptionsRepository,
    IUserManager userManager,
    Func<int, IActionPlanTypeRepository> funcActionPlanTypeRepository)
    : ISchedule6FormManager
{
    private readonly IFormSubmissionManager _formSubmissionManager = formSubmissionManager;
    private readonly Func<int, IActionCentreRepository> _funcActionCentreRepository = funcActionCentreRepository;
    private readonly Func<int, ICustomFormSchedule6Repository> _funcCustomFormSchedule6Repository = funcCustomFormSchedule6Repository;
    private readonly ICustomFormDataManager _customFormDataManager = customFormDataManager;
    private readonly ISettings _settings = settings;
    private readonly Func<int, IOutgoingEmailRepository> _funcEmailRepository = funcEmailRepository;
    private readonly Func<int, IOutgoingEmailRecipientRepository> _funcEmailRecipientRepository = funcEmailRecipientRepository;
    private readonly Func<int, IContactRepository> _funcContactRepository = funcContactRepository;
    private readonly Func<int, IOptionsRepository> _funcOptionsRepository = funcOptionsRepository;
    private readonly IUserManager _userManager = userManager;
    private readonly Func<int, IActionPlanTypeRepository> _funcActionPlanTypeRepository = funcActionPlanTypeRepository;

    /// <summary>
    /// Key of the Schedule 6 custom form; Checkout parses it for the saved-data lookup and returns
    /// it as sCustomFormKey.
    /// </summary>
    private const string _schedule6FormKey = "4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF";
    /// <summary>
    /// The chkRaiseType value for which the email subject reads "Part A"; every other value
    /// reaching CreateSubject gives "Part A &amp; B".
    /// </summary>
    private const int _partASubmission = 2;

    public ActionPlanSchedule6Data Checkout(int databaseId, int actionPlanTaskId, bool forceCheckout, string username)
    {
        var gFormKey = Guid.Parse(_schedule6FormKey);
        var actionCenterRepository = _funcActionCentreRepository(databaseId);
        // A null submissionId means the task has no form entry yet, which skips the saved-data
        // lookup and leads to the setup branch.
        var submissionId = actionCenterRepository.GetCustomFormEntryID(actionPlanTaskId);
        var actionPlan = actionCenterRepository.GetActionPlanFromTask(actionPlanTaskId);

        ActionPlanSchedule6Data jsonData = new()
        {
            lActionPlanTaskID = actionPlanTaskId,
            sCustomFormKey = gFormKey.ToString(),
            actionPlanID = actionPlan.lActionPlanID,
        };

        var user = _userManager.GetUserAsync(username).GetAwaiter().GetResult();

        jsonData.FullName = user.FirstName + " " + user.Surname;
        var repoCustomForms = _funcCustomFormSchedule6Repository(databaseId);
        // Breaches are loaded on both branches; the setup branch also takes its emission date from
        // them.
        jsonData.aBreaches = repoCustomForms.GetBreachesForActionPlan(actionPlan.lActionPlanID);


        CustomFormsDataTable? jsonFormData = null;
        if (submissionId != null)
        {
            jsonFormData = _customFormDataManager.GetLatestData(gFormKey, Guid.Empty, _settings.MP5UserID.GetValueOrDefault(), forceCheckout, submissionId, _settings);
        }

        // Missing stored data, or data whose sGUID is the empty GUID string, is treated as a new
        // form: a fresh GUID is issued and setup data is built.
        if (jsonFormData == null || jsonFormData.sGUID.Equals(Guid.Empty.ToString()))
        {
            jsonData.sGUID = Guid.NewGuid().ToString();

            var repo = _funcCustomFormSchedule6Repository(databaseId);
            // Site plans take their site from the action plan's lSiteID. Other plans get the
            // breach site, which may be null, and take their permit number from the action centre
            // repository.
            var isSitePlan = _funcActionPlanTypeRepository(databaseId).IsSitePlanAsync(actionPlan.lActionPlanTypeID).GetAwaiter().GetResult();
            LegacySite? selectedSite = null;
            if (isSitePlan)
            {
                // lSiteID.Value throws InvalidOperationException when a site plan has no site id.
                selectedSite = repo.GetNonBreachSite(actionPlan.lSiteID.Value);
                _ = selectedSite.sPermitNumber;
            }
            else
            {
                selectedSite = repo.GetBreachSite(databaseId, actionPlan.lActionPlanID);
                _ = actionCenterRepository.GetPermitNumber(databaseId, actionPlan.lActionPlanID);
            }

            jsonData.SubmissionID = submissionId;
            jsonData.SetupData = new Schedule6SetupData();
            jsonData.SetupData.SitePermitNumber = isSitePlan ? selectedSite!.sPermitNumber : actionCenterRepository.GetPermitNumber(databaseId, actionPlan.lActionPlanID);
            // A null site yields "MULTIPLESITES" and leaves EmissionLocation as the empty string
            // set below.
            jsonData.SetupData.SiteName = selectedSite == null ? "MULTIPLESITES" : selectedSite.sLongName;
            jsonData.SetupData.EmissionLocation = "";
            // Earliest breach dtDate in 24-hour invariant form with seconds; an empty string when
            // there are no breaches.
            jsonData.SetupData.EmissionDate = jsonData.aBreaches.Any() ? jsonData.aBreaches.Min(x => x.dtDate).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : string.Empty;

            var meDate = repo.getMeDtDue(actionPlanTaskId);
            if (meDate != null)
            {
                // Year, month and day are not padded, but hour and minute are: "00" is prefixed
                // and the last two characters kept. So hour 7 and minute 4 give "07:04", while
                // month 3 gives "3".
                jsonData.SetupData.DetectionDate = meDate.Value.Year.ToString(CultureInfo.InvariantCulture) + "-" + meDate.Value.Month.ToString(CultureInfo.InvariantCulture) + "-" + meDate.Value.Day.ToString(CultureInfo.InvariantCulture) + " " + ("00" + meDate.Value.Hour.ToString(CultureInfo.InvariantCulture)).Substring(("00" + meDate.Value.Hour.ToString(CultureInfo.InvariantCulture)).Length - 2, 2) + ":" + ("00" + meDate.Value.Minute.ToString(CultureInfo.InvariantCulture)).Substring(("00" + meDate.Value.Minute.ToString(CultureInfo.InvariantCulture)).Length - 2, 2);
            }
            else
            {
                jsonData.SetupData.DetectionDate = "";
            }

            jsonData.SetupData.DetectionTimes = "";
            jsonData.SetupData.EmissionTimes = "";


            if (selectedSite != null)
            {
                // Each non-empty part is followed by ", ", in the order address, town, county,
                // country, post code; for example, town "A" and post code "B" alone give "A, B, ".
                jsonData.SetupData.EmissionLocation = (selectedSite.siteAddress.Address.Length > 0 ? selectedSite.siteAddress.Address + ", " : "") +
                          (selectedSite.siteAddress.Town.Length > 0 ? selectedSite.siteAddress.Town + ", " : "") +
                          (selectedSite.siteAddress.County.Length > 0 ? selectedSite.siteAddress.County + ", " : "") +
                          (selectedSite.siteAddress.Country.Length > 0 ? selectedSite.siteAddress.Country + ", " : "") +
                          (selectedSite.siteAddress.PostCode.Length > 0 ? selectedSite.siteAddress.PostCode + ", " : "");

                if (jsonData.SetupData.EmissionLocation.Length > 0)
                {
                    // Trim drops the trailing space and Substring drops the final comma, turning
                    // "A, B, " into "A, B".
                    jsonData.SetupData.EmissionLocation = jsonData.SetupData.EmissionLocation.Trim().Substring(0, jsonData.SetupData.EmissionLocation.Trim().Length - 1);
                }
                else
                {
                    // When every address part is empty, the marker "NOADDRESS" is stored instead
                    // of an empty location.
                    jsonData.SetupData.EmissionLocation = "NOADDRESS";
                }
            }
        }
        else
        {
            // A non-null lCheckedOutUserID that differs from MP5UserID blocks the checkout; when
            // MP5UserID is null, any checked-out form throws.
            if (jsonFormData.lCheckedOutUserID != null && jsonFormData.lCheckedOutUserID != (_settings.MP5UserID ?? null))
            {
                throw new System.Exception("Item is checked out to another user");
            }

            // The saved JSON and its sGUID are returned as stored, so a later save through
            // FormSubmissionManager reuses the same form GUID.
            jsonData.sDateUpdated = jsonFormData.dtUpdated;
            jsonData.sFormData = jsonFormData.sJSON;
            jsonData.sGUID = jsonFormData.sGUID;
        }

        jsonData.SubmissionStatus = actionCenterRepository.GetSchedule6Status(actionPlan.lActionPlanID);

        return jsonData;
    }

    public string UploadForm(UserPrincipalities userPrincipalities, int databaseId, int actionPlanTaskId, ActionPlanSchedule6Data formData)
    {
        // A null lSubmissionId from the save is reported as "NOTCHECKEDOUT" below, and no task
        // update or email work happens.
        var result = _formSubmissionManager.Save(userPrincipalities, (CustomFormDataWithJSON)formData);

        var returnMessage = string.Empty;

        if (result.lSubmissionId != null)
        {
            //Update the action plan task to no longer show as "To do"
            var repo = _funcActionCentreRepository(databaseId);
            // The raise type is stored along with the submission id; the action plan is then read
            // from the task to get its id and type.
            repo.UpdateActionPlanTask(actionPlanTaskId, result.lSubmissionId.Value, true, formData.chkRaiseType);
            var actionPlan = repo.GetActionPlanFromTask(actionPlanTaskId);
            var isSitePlan = _funcActionPlanTypeRepository(databaseId).IsSitePlanAsync(actionPlan.lActionPlanTypeID).GetAwaiter().GetResult();
            formData.actionPlanID = actionPlan.lActionPlanID;

            // Raise type 1 stops after the task update; other values copy the plan's breaches to
            // the historic table and send the emails.
            if (formData.chkRaiseType != 1)
            {
                _funcCustomFormSchedule6Repository(databaseId).CopyBreachesIntoHistoricTable(actionPlan.lActionPlanID);
                // siteId is only passed for site plans, so CreateSubject reads that site;
                // otherwise it finds the site from the action plan id.
                var emailResult = SendEmails(databaseId, formData, isSitePlan ? actionPlan.lSiteID : null);
                // An empty email result means the emails were queued, so the save's own message is
                // returned; otherwise the email marker, such as "NOVALIDRECIPIENTS", replaces it.
                returnMessage = string.IsNullOrEmpty(emailResult) ? result.sResult : emailResult;
            }
            else
                returnMessage = result.sResult;
        }
        else
        {
            returnMessage = "NOTCHECKEDOUT";
        }

        return returnMessage;
    }

    private string SendEmails(int databaseId, ActionPlanSchedule6Data formData, int? siteId)
    {
        // Collects contact ids, not addresses; one recipient row is saved per id.
        List<int> lEmailIDs = new();

        var contactManager = _funcContactRepository(databaseId);

        //grab the contact details for the logged on user
        Contact? currentLoggedOnContactID = contactManager.GetContactByUserIdAsync(_settings.MP5UserID.GetValueOrDefault()).GetAwaiter().GetResult();

        // The logged-on contact is included whenever its Emails string is non-empty; its status is
        // not checked here.
        if (currentLoggedOnContactID != null && !string.IsNullOrEmpty(currentLoggedOnContactID.Emails))
        {
            lEmailIDs.Add(currentLoggedOnContactID.Id);
        }

        //Grab the contact set up to be copied in
        var schedule6EmailContactID = _funcOptionsRepository(databaseId).Schedule6SubmissionContactAsync().GetAwaiter().GetResult();

        if (schedule6EmailContactID != null)
        {
            // The configured contact is skipped when it is the logged-on contact, so the same
            // person is not added twice. It is also skipped when it is missing, deleted or has no
            // emails.
            if (currentLoggedOnContactID == null ||
              (schedule6EmailContactID.Value != currentLoggedOnContactID.Id))
            {
                var schedule6EmailContact = contactManager.GetContactByIdAsync(schedule6EmailContactID.GetValueOrDefault()).GetAwaiter().GetResult();
                if ((schedule6EmailContact != null && schedule6EmailContact.Status != StatusState.Deleted) && (!string.IsNullOrEmpty(schedule6EmailContact.Emails)))
                {
                    lEmailIDs.Add(schedule6EmailContact.Id);
                }
            }
        }

        // With no recipients, no email is created and the marker "NOVALIDRECIPIENTS" is returned.
        if (lEmailIDs.Any())
        {
            // The body gets a line break between every pair of adjacent tags, so
            // "<p>a</p><p>b</p>" becomes two lines.
            OutgoingEmail email = new()
            {
                Body = formData.emailContent.Replace("><", ">" + System.Environment.NewLine + "<"),
                Subject = CreateSubject(databaseId, formData, siteId),
                CreatedOn = DateTime.Now,
            };
            // The email is attached to the action plan as its object, using id 0 when actionPlanID
            // is null.
            var emailId = _funcEmailRepository(databaseId).CreateAsync(email, Domain.Enums.Objects.ObjectType.ActionPlan, formData.actionPlanID.GetValueOrDefault(), true, null).GetAwaiter().GetResult();

            foreach (var iRecipientContactID in lEmailIDs)
            {
                // Recipients are saved after the email exists, since each one needs the returned
                // emailId.
                AddRecipient(databaseId, emailId, iRecipientContactID);
            }
            return String.Empty;
        }

        return "NOVALIDRECIPIENTS";
    }

    private string CreateSubject(int databaseId, ActionPlanSchedule6Data formData, int? siteId)
    {
        var repo = _funcCustomFormSchedule6Repository(databaseId);
        LegacySite? infSite = null;
        if (siteId != null)
        {
            infSite = repo.GetNonBreachSite(siteId.Value);
        }
        else
        {
            // Without a site id, the site is looked up from the action plan id, or from 0 when
            // that id is null.
            infSite = repo.GetSite(formData.actionPlanID.GetValueOrDefault());
        }

        // Produces "[site name] emission type long date part label " with a trailing space; the
        // date follows the current culture's long date pattern, while the format call itself is
        // invariant.
        return string.Format(CultureInfo.InvariantCulture, "[{0}] {1} {2} {3} ", infSite.sLongName, 
              formData.emissionType, DateTime.Now.ToString("D", CultureInfo.CurrentCulture), ((formData.chkRaiseType == _partASubmission) ? "Part A" : "Part A & B"));
    }

    private void AddRecipient(int databaseId, int emailId, int contactId)
    {
        // A fresh recipient with no attempts or last attempt yet, status New, IsSMS and
        // CCAllEmails both false.
        RENBEBEX.BOL.Domain.Emails.OutgoingEmailRecipient  recipient = new()
        {
            Attempts = 0,
            CCAllEmails = false,
            ContactId = contactId,
            EmailId = emailId,
            IsSMS = false,
            LastAttempt = null,
            Status = OutgoingEmailStatus.New
        };

        // Each save is awaited synchronously before the caller moves on to the next recipient.
        _funcEmailRecipientRepository(databaseId).SaveAsync(recipient).GetAwaiter().GetResult();
    }
}
