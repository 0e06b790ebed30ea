/*
 * Stores a submitted custom form in two ways. The JSON is converted to XML and saved as a form
 * submission, and each data record in the form is committed into a new custom form entry batch.
 * The CustomFormDataWithJSON overload of Save runs both steps and returns the XML save result with
 * its sResult replaced by the record save outcome. The CustomFormData overload runs only the batch
 * step. SaveFormData creates the batch, commits each record, links the batch to the submission
 * when one exists, and marks the batch Pending; on an exception it records a failed link when a
 * batch and submission exist, then rethrows.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.DAL.Results.Selections;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using ILegacySelectionRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Selections.ILegacySelectionRepository;

namespace RENBEBEX.BOL.Managers.CustomForms;

public class FormSubmissionManager(
    ISettings settings,
    IUserConfigurationManager userConfigurationManager,
    ILegacySelectionRepository legacySelectionRepository,
    IVariableRepository variableRepository,
    Func<ILegacyDataEntryRepository> dataEntryFunc)
    : IFormSubmissionManager
{
    private readonly ISettings _settings = settings;
    private readonly IUserConfigurationManager _userConfigurationManager = userConfigurationManager;
    private readonly ILegacySelectionRepository _legacySelectionRepository = legacySelectionRepository;
    private readonly IVariableRepository _variableRepository = variableRepository;
    /// <summary>
    /// Invoked once to create the batch and again for every record, so each record's values are set
    /// on their own repository instance rather than on one reused object.
    /// </summary>
    private readonly Func<ILegacyDataEntryRepository> _dataEntryFunc = dataEntryFunc;

    public CustomFormsSubmissionResult Save(UserPrincipalities userPrincipalities, CustomFormDataWithJSON formData)
    {

        // Wraps the JSON in a root element named "data"; the true argument makes Newtonsoft write
        // array attributes, so arrays, including one-item arrays, stay recognisable in the XML.
        var oXmlData = JsonConvert.DeserializeXmlNode(formData.sFormData, "data", true);
        string sXMLData = oXmlData.OuterXml;
        // Both keys must be GUID strings; otherwise new Guid throws a FormatException before
        // anything is saved.
        Guid gFormKey = new(formData.sCustomFormKey);
        Guid gFormGUID = new(formData.sGUID);

        var sFormData = formData.sFormData;


        CustomFormsSubmissionResult oXMLSaveResult = CustomFormDataManager.SaveXmlData(
            gFormKey,
            gFormGUID,
            sXMLData,
            sFormData,
            formData.sTitle,
            _settings.MP5UserID.GetValueOrDefault(),
            formData.lSelectionId,
            formData.bForceCheckin,
            _settings);


        //Always save the associated form data
        if (oXMLSaveResult.lSubmissionId.HasValue)
        {
            // Record data is only saved when the XML save produced a submission id, so the batch
            // can be linked to that submission; the returned string overwrites the XML step's
            // sResult.
            oXMLSaveResult.sResult = SaveFormData(userPrincipalities, formData, oXMLSaveResult);
        }

        return oXMLSaveResult;
    }

    public string Save(
      UserPrincipalities userPrincipalities,
      CustomFormData formData
      )
    {
      // Without an XML save result there is no submission, so the batch is never linked to a form
      // and is only marked Pending.
      return SaveFormData(userPrincipalities, formData);
    }

    private string SaveFormData(
      UserPrincipalities userPrincipalities,
      CustomFormData pFormData,
      CustomFormsSubmissionResult? pXMLSaveResult = null
      )
    {
      string sReturned = "";

      // Stays 0 until CreateCustomFormEntry returns, which lets the catch block tell whether a
      // batch exists to link.
      int lBatchID = 0;
      try
      {
        lBatchID = _dataEntryFunc.Invoke().CreateCustomFormEntry(pFormData.sImportName);

        CustomFormDataManager oCustomFormDataManager = new();

        // An empty aDataRecords still creates a batch and marks it Pending, because the loop
        // simply runs zero times.
        for (var i = 0; i <= pFormData.aDataRecords.Count - 1; i++)
        {
          var oDataRecord = pFormData.aDataRecords[i];

          var repo = _dataEntryFunc.Invoke();

          repo.lBatchID = lBatchID.ToString(CultureInfo.InvariantCulture);
          repo.lSamplePointID = Convert.ToInt32(oDataRecord.lSamplePointID);
          repo.lVariableID = oDataRecord.lVariableID.ToString(CultureInfo.InvariantCulture);

          repo.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
          repo.dtDate = oDataRecord.sDate;
          repo.dtTime = oDataRecord.sTime;

          repo.sText = oDataRecord.sText;
          repo.sComment = oDataRecord.sComment;
          if (oDataRecord.dLocationX.HasValue) { repo.dLocationX = Convert.ToDouble(oDataRecord.dLocationX, CultureInfo.InvariantCulture); }
          if (oDataRecord.dLocationY.HasValue) { repo.dLocationY = Convert.ToDouble(oDataRecord.dLocationY, CultureInfo.InvariantCulture); }
          // A missing sample type is stored as 0.
          repo.lSampleTypeID = Convert.ToInt32(oDataRecord.lSampleTypeID.HasValue ? Convert.ToInt32(oDataRecord.lSampleTypeID, CultureInfo.InvariantCulture) : 0);
          repo.lSourceID = Convert.ToInt32(oDataRecord.lSourceID);
          repo.sSampleRef = oDataRecord.sSampleRef;

          repo.sUDF1 = oDataRecord.sUDF1;
          repo.sUDF2 = oDataRecord.sUDF2;
          repo.sUDF3 = oDataRecord.sUDF3;
          repo.sUDF4 = oDataRecord.sUDF4;
          repo.sUDF5 = oDataRecord.sUDF5;

          if (oDataRecord.analysisDate != null)
            repo.analysisDate = oDataRecord.analysisDate;

          if (oDataRecord.analysisTime != null)
            repo.analysisTime = oDataRecord.analysisTime;


          repo.method = oDataRecord.method;

          // Resolved again on each iteration; CommitData receives that selection's store name and
          // id along with the variable repository.
          var selectionId = _userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
          var selection =_legacySelectionRepository.GetSelection(selectionId);
          if (!repo.CommitData(selection.sSelectionStoreName, selection.lSelectionID, _variableRepository))
          {
            sReturned = "An Error Occurred when saving data";
          }
        }
        if (pXMLSaveResult != null)
        {
          // The true flag is used once the batch and its records were saved; the catch block
          // passes false for the same link.
          oCustomFormDataManager.LinkBatchToCustomForm(lBatchID, pXMLSaveResult.lFormId, pXMLSaveResult.lSubmissionId, true, _settings);
        }

        // Ready for import: the batch waits for the service to import it (ImportStatus.Pending).
        oCustomFormDataManager.UpdateCustomFormBatchImportStatusID(lBatchID, (int)Domain.Enums.Importing.ImportStatus.Pending, _settings);
        sReturned = "";
      }
      catch (Exception)
      {
        // A link is only recorded when a submission exists and a batch was created; the rethrow
        // lets the caller see the original failure.
        if (pXMLSaveResult != null && lBatchID != 0)
        {
          CustomFormDataManager oCustomFormDataManager = new();
          oCustomFormDataManager.LinkBatchToCustomForm(lBatchID, pXMLSaveResult.lFormId, pXMLSaveResult.lSubmissionId, false, _settings);
        }
        throw;
      }

      return sReturned;
    }
}
