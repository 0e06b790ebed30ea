/*
 * Reads and checks out custom form data tables synchronously, with the session settings passed in
 * on every call. ListData returns the tables for a form and selection, GetLatestData returns one
 * submission's latest table and can force a checkout, and CancelCheckout releases a user's
 * checkout.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Managers.CustomForms;

public interface ICustomFormDataManager
{
    List<RENBEBEX.BOL.ClientData.CustomForms.CustomFormsDataTable> ListData(Guid formKey, int lSelectionId, ISettings settings);
    void CancelCheckout(Guid formKey, Guid submissionKey, int mp5UserId, ISettings settings);
    RENBEBEX.BOL.ClientData.CustomForms.CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, ISettings settings);
    /// <summary>
    /// Same as the overload above, plus a nullable schedule6SubmissionId.
    /// </summary>
    RENBEBEX.BOL.ClientData.CustomForms.CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, int? schedule6SubmissionId, ISettings settings);
}
