/*
 * Sends custom form submissions, checkouts and batch links to stored procedures in the database
 * selected by settings.CurrentDatabaseID, and shapes the returned rows for the client. Each method
 * builds a fresh DataDBContext through DalManager's instance MP5DAL, using a repository from
 * ServiceLocator, and disposes it at the end of a using block. Reads map procedure rows into
 * CustomFormsDataTable objects and turn dates into text through FormatDate. The link, status and
 * checkout calls pass their arguments through and return nothing. SaveXmlData is static, while the
 * rest are instance methods of the ICustomFormDataManager implementation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
    public sealed class CustomFormDataManager : ICustomFormDataManager
    {
        /// <summary>
        /// Save to the DB.
        /// </summary>
        public static RENBEBEX.BOL.ClientData.CustomForms.CustomFormsSubmissionResult SaveXmlData(Guid formKey, Guid submissionKey,
            string xmlData, string json, string title, int mp5UserId, int selectionId, bool forceCheckin, ISettings settings)
        {
            // The context targets settings.CurrentDatabaseID, which becomes 0 when unset.
            // Arguments follow the procedure's order, so json goes after selectionId even though
            // it precedes title in this method's parameters. The first row's lCustomFormID is
            // converted with the invariant culture, and the result is null when the procedure
            // returns no row.
            using (RENBEBEX.DAL.DataDBContext context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                // The SP will always return one result
                return context.usp_CustomForms_DataTable_DataEntry(formKey, submissionKey,
                    xmlData, title, mp5UserId, selectionId, json, forceCheckin)
                        .Select(d => new CustomFormsSubmissionResult { lFormId = Convert.ToInt32(d.lCustomFormID, System.Globalization.CultureInfo.InvariantCulture), lSubmissionId = d.lSubmissionID })
                        .FirstOrDefault();   // FirstOrDefault to avoid errors in case of DB sp incorrectly returning no result
            }
        }

        /// <summary>
        /// Format a SQL date for return to client
        /// </summary>
        private static string FormatDate(DateTime? dtDate)
        {
            // A fixed year-month-day, 24-hour pattern with the invariant culture keeps the text
            // the same whatever the server's culture settings are.
            if (dtDate.HasValue)
                return dtDate.Value.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);    // Always HH:mm, culture handles day/month order
            // A null date becomes an empty string rather than null.
            return "";
        }

        /// <summary>
        /// List the form data for display to client
        /// </summary>
        public System.Collections.Generic.List<CustomFormsDataTable> ListData(Guid formKey, int lSelectionId, ISettings settings)
        {
            // ToList runs the procedure and builds every row while the context is still open,
            // before the using block disposes it.
            using (RENBEBEX.DAL.DataDBContext context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                return context.usp_CustomForms_DataTable_List(formKey, lSelectionId)
                    .Select(d => new CustomFormsDataTable
                    {
                        dtCreated = FormatDate(d.dtCreated),
                        dtUpdated = FormatDate(d.dtUpdate),
                        title = d.sTitle,
                        sCheckedOutUser = d.CheckedOutBy,
                        sLastEditUser = d.LastUpdateBy,
                        sGUID = d.GUID.ToString()   // Return GUID so client can look up submission
                    }).ToList();
            }
        }

        /// <summary>
        /// Link the CustomForm and Submission ID to the Batch
        /// </summary>
        public void LinkBatchToCustomForm(int? plBatchId, int? plFormId, int? plSubmissionId, bool pbClearOldData, ISettings settings)
        {
            // The nullable IDs and the clear flag go to the procedure unchanged; nothing is
            // returned or checked.
            using (var context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                context.usp_Batch_LinkToCustomForm(plBatchId, plFormId, plSubmissionId, pbClearOldData);
            }
        }

        /// <summary>
        /// Update the Batch Status for the Batch ID
        /// </summary>
        public void UpdateCustomFormBatchImportStatusID(int batchId, int importStatusId, ISettings settings)
        {
            using (var context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                context.usp_Batch_CustomFormUpdateStatusID(batchId, importStatusId);
            }
        }

        /// <summary>
        /// Remove the Checkout references from the row
        /// </summary>
        public void CancelCheckout(Guid formKey, Guid submissionKey, int mp5UserId, ISettings settings)
        {
            using (var context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                context.usp_CustomForms_DataTable_CancelCheckout(formKey, submissionKey, mp5UserId);
            }
        }

        /// <summary>
        /// Forwards with a null schedule6SubmissionId.
        /// </summary>
        public CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, ISettings settings)
        {
            return GetLatestData(formKey, submissionKey, mp5UserId, bForceCheckout, null, settings);
        }

        /// <summary>
        /// Return the latest data from the selected Submission ID
        /// </summary>
        public CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, int? schedule6SubmissionId, ISettings settings)
        {
            using (var context = new DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>()).MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                // Checkout is requested through bForceCheckout. Only the first row is mapped, and
                // the result is null when no rows come back. A row whose EntryID is null makes
                // .Value throw InvalidOperationException.
                return context.usp_CustomForms_DataTable_GetLatestData(formKey, submissionKey, mp5UserId, bForceCheckout, schedule6SubmissionId)
                    .Select(d => new CustomFormsDataTable
                    {
                        dtCreated = FormatDate(d.dtCreated),
                        dtUpdated = FormatDate(d.dtUpdated),
                        sJSON = d.sJSON,
                        title = d.title,
                        lCheckedOutUserID = d.lCheckoutUserID,
                        sGUID = d.GUID.ToString(),
                        EntryID = d.EntryID.Value
                    }
                ).FirstOrDefault();
            }
        }
    }
}
