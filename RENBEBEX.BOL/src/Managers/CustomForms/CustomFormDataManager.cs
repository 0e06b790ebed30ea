/*
 * Reads and writes custom form submission data in the data database chosen by
 * settings.CurrentDatabaseID, with null treated as 0. Each method builds its own DalManager from a
 * service-located ISystemDatabaseRepository, opens a DataDBContext, calls one stored procedure and
 * disposes the context before returning. Query results are projected into client-data objects, and
 * dates are turned into text by FormatDate. No state is kept between calls, so the methods can be
 * called in any order.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;

namespace RENBEBEX.BOL.Managers.CustomForms
{
    public sealed class CustomFormDataManager : ICustomFormDataManager
    {
        /// <summary>
        /// Saves one submission through the DataEntry procedure and returns the form and submission
        /// IDs it reports. The result is null when the procedure yields no rows. The procedure
        /// takes json after selectionId, which is a different order from this method's parameters,
        /// so keep that mapping in step if either signature changes.
        /// </summary>
        public static CustomFormsSubmissionResult SaveXmlData(Guid formKey, Guid submissionKey, string xmlData, string json, string title, int mp5UserId, int selectionId, bool forceCheckin, ISettings settings)
        {
            var databaseManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = databaseManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                // FirstOrDefault reads the rows while the context is still open inside the using
                // block, so the result survives the disposal. lCustomFormID is converted with the
                // invariant culture so the number does not depend on the server's locale.
                return dataContext.usp_CustomForms_DataTable_DataEntry(formKey, submissionKey, xmlData, title, mp5UserId, selectionId, json, forceCheckin).Select(d => new CustomFormsSubmissionResult
                {
                    lFormId = Convert.ToInt32(d.lCustomFormID, CultureInfo.InvariantCulture),
                    lSubmissionId = d.lSubmissionID
                }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns a date formatted as a string.
        /// </summary>
        private static string FormatDate(DateTime? dtDate)
        {
            // A missing date becomes an empty string rather than null. A present date is cut to
            // minute precision with a 24-hour clock, so seconds and fractions are dropped.
            if (dtDate != null)
                return dtDate.Value.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);

            return "";
        }

        /// <summary>
        /// Lists every stored submission for the form within one selection, with dates formatted as
        /// text and the row GUID as a string.
        /// </summary>
        public List<CustomFormsDataTable> ListData(Guid formKey, int lSelectionId, ISettings settings)
        {
            var dbManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = dbManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                // ToList runs the procedure and the projection before the using block disposes the
                // context. If the sequence were returned lazily, it would be read after disposal.
                return dataContext.usp_CustomForms_DataTable_List(formKey, lSelectionId).Select(d => new CustomFormsDataTable
                {
                    dtCreated = FormatDate(d.dtCreated),
                    dtUpdated = FormatDate(d.dtUpdate),
                    title = d.sTitle,
                    sCheckedOutUser = d.CheckedOutBy,
                    sLastEditUser = d.LastUpdateBy,
                    sGUID = d.GUID.ToString()
                }).ToList();
            }
        }

        /// <summary>
        /// All three IDs may be null and are handed to the procedure unchanged. pbClearOldData is
        /// also passed through, and nothing is returned.
        /// </summary>
        public void LinkBatchToCustomForm(int? plBatchId, int? plFormId, int? plSubmissionId, bool pbClearOldData, ISettings settings)
        {
            var databaseManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = databaseManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                dataContext.usp_Batch_LinkToCustomForm(plBatchId, plFormId, plSubmissionId, pbClearOldData);
            }
        }

        /// <summary>
        /// Sets the import status of one batch. Nothing is returned.
        /// </summary>
        public void UpdateCustomFormBatchImportStatusID(int batchId, int importStatusId, ISettings settings)
        {
            var databaseManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = databaseManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                dataContext.usp_Batch_CustomFormUpdateStatusID(batchId, importStatusId);
            }
        }

        /// <summary>
        /// Asks the procedure to release the checkout of one submission for the given user.
        /// </summary>
        public void CancelCheckout(Guid formKey, Guid submissionKey, int mp5UserId, ISettings settings)
        {
            var databaseManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = databaseManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                dataContext.usp_CustomForms_DataTable_CancelCheckout(formKey, submissionKey, mp5UserId);
            }
        }

        /// <summary>
        /// Same as the overload below with no schedule6SubmissionId, which is passed to the
        /// procedure as null.
        /// </summary>
        public CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, ISettings settings)
        {
            return GetLatestData(formKey, submissionKey, mp5UserId, bForceCheckout, null, settings);
        }

        /// <summary>
        /// Loads the latest saved JSON of a submission along with its checkout user. bForceCheckout
        /// is handed to the procedure, and the result is null when no row comes back. A returned
        /// row is expected to carry an EntryID, because reading .Value on a null EntryID throws
        /// InvalidOperationException.
        /// </summary>
        public CustomFormsDataTable GetLatestData(Guid formKey, Guid submissionKey, int mp5UserId, bool bForceCheckout, int? schedule6SubmissionId, ISettings settings)
        {
            var databaseManager = new Databases.DalManager(ServiceLocator.Current.Create<ISystemDatabaseRepository>());
            using (DataDBContext dataContext = databaseManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault()))
            {
                return dataContext.usp_CustomForms_DataTable_GetLatestData(formKey, submissionKey, mp5UserId, bForceCheckout, schedule6SubmissionId).Select(d => new CustomFormsDataTable
                {
                    dtCreated = FormatDate(d.dtCreated),
                    dtUpdated = FormatDate(d.dtUpdated),
                    sJSON = d.sJSON,
                    title = d.title,
                    lCheckedOutUserID = d.lCheckoutUserID,
                    sGUID = d.GUID.ToString(),
                    EntryID = d.EntryID.Value
                }).FirstOrDefault();
            }
        }
    }
}
