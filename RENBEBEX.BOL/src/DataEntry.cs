/*
 * Holds one manually entered data value, taking dates, IDs and the value as strings, parsing them
 * into typed fields and saving them through the sproc_WEB_Data_Save stored procedure. Callers set
 * the properties, supply settings through the constructor or AssignSettings, and then call
 * CommitData. CommitData fills in a missing batch and user, splits a leading < or > off the text
 * into a tag, and parses the number. It then merges the date and time parts, rewrites the text for
 * some variable types and reads back the saved row ID. CreateMDEBatch and CreateCustomFormEntry
 * create batches, and the remaining methods turn selection lookup procedures into lists.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace RENBEBEX.BOL
{
    public class DataEntry : baseMP5DBRepository, IDataEntry
    {
        /// <summary>
        /// Read for the fallback user ID in CommitData, CreateMDEBatch and CreateCustomFormEntry;
        /// the parameterless constructor leaves it null, so AssignSettings must run before any call
        /// that reads it.
        /// </summary>
        private ISettings _settings;
        /// <summary>
        /// Sent as the input/output ID to the save procedure and overwritten with the ID it
        /// returns, so it carries over between commits on the same instance.
        /// </summary>
        private long _lDataID;
        private int _lVariableID;
        private DateTime? _dtDate;
        private DateTime? _dtUpdate;
        private double? _dValue;
        private string _sTag;
        private int _lBatchID;
        private DateTime? _dtEndDate;
        private DateTime? _dtTime;
        private DateTime? _analysisDate;
        private DateTime _analysisTime;
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }

        /// <summary>
        /// Passed unchanged to the save procedure on every commit.
        /// </summary>
        private readonly double _lessThanMultiplier = -1;
        private bool _bUpdateIfDuplicate = true;
        public DataEntry()
        {
        }
        public DataEntry(ISettings settings)
        {
            _settings = settings;
        }

        public string method { get; set; }


        /// <summary>
        /// Parses with the invariant culture and throws on bad text; an unset value reads back as
        /// an empty string.
        /// </summary>
        public string dtDate
        {
            get { return Convert.ToString(_dtDate, CultureInfo.InvariantCulture); }
            set { _dtDate = DateTime.Parse(value, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Unlike dtDate, text that fails to parse with the current culture clears the time instead
        /// of throwing; CommitData uses only its time of day.
        /// </summary>
        public string dtTime
        {
            get { return Convert.ToString(_dtTime, CultureInfo.InvariantCulture); }
            set
            {
                bool isDateTime = DateTime.TryParse(value, out DateTime dt);
                _dtTime = isDateTime ? dt : (DateTime?)null;
            }
        }
        /// <summary>
        /// Reads back in the current culture's format, or empty when unset; the setter parses
        /// invariantly and throws on bad text.
        /// </summary>
        public string analysisDate
        {
            get { return _analysisDate.HasValue ? _analysisDate.ToString() : ""; }
            set { _analysisDate = DateTime.Parse(value, CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// A failed parse keeps the previous value, which is midnight of DateTime.MinValue if none
        /// was ever set; CommitData uses only its time of day.
        /// </summary>
        public string analysisTime
        {
            get { return Convert.ToString(_analysisTime, CultureInfo.InvariantCulture); }
            set
            {
                bool isDateTime = DateTime.TryParse(value, out DateTime dt);
                if (isDateTime)
                    _analysisTime = dt;
            }
        }

        public int lUpdateUserID { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Zero, the default, makes CommitData create a new batch; int.Parse throws on non-numeric
        /// text.
        /// </summary>
        public string lBatchID
        {
            get { return Convert.ToString(_lBatchID, CultureInfo.InvariantCulture); }
            set { _lBatchID = int.Parse(value, CultureInfo.InvariantCulture); }
        }
        public int lSampleTypeID { get; set; }
        public string sText { get; set; }
        public string sSampleRef { get; set; }
        public int lSourceID { get; set; }
        public int lSiteID { get; set; }
        /// <summary>
        /// Parsed invariantly; CommitData uses it to look up the variable and its type.
        /// </summary>
        public virtual string lVariableID
        {
            get { return Convert.ToString(_lVariableID, CultureInfo.InvariantCulture); }
            set { _lVariableID = int.Parse(value, CultureInfo.InvariantCulture); }
        }
        public virtual int lSamplePointID { get; set; }
        public double dLocationX { get; set; }
        public double dLocationY { get; set; }
        public double dLocationZ { get; set; }



        public virtual void AssignSettings(ISettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Returns true only when the procedure hands back a non-zero data ID; every exception,
        /// such as an unknown variable, a null sText or a whitespace-only sText where First finds
        /// no character, is swallowed and reported as false.
        /// </summary>
        public virtual bool CommitData(string currentSelectionName, int currentSelectionId, IVariableRepository variableRepository)
        {
            try
            {
                // The new batch ID is kept in the field, so later commits on the same instance
                // reuse that batch.
                if (_lBatchID == 0)
                {
                    _lBatchID = CreateMDEBatch(currentSelectionName, currentSelectionId);
                }
                if (lUpdateUserID == 0) lUpdateUserID = _settings.MP5UserID ?? 0;

                // Reset on each commit so a tag from an earlier value does not carry over.
                _sTag = null;
                string valueString = sText;
                if (sText.Length > 0)
                {
                    // A leading < or > becomes the tag and the rest is parsed: "<0.5" gives tag
                    // "<" and value 0.5, while a lone "<" leaves nothing numeric and the value
                    // stays null.
                    if (sText.Trim().First() == '<' || sText.Trim().First() == '>')
                    {
                        _sTag = sText.Trim().First().ToString() ?? "";
                        if (sText.Length > 1) valueString = sText.Trim().Substring(1);
                    }
                }
                // Null when the text is not a number in the current culture, for example free
                // text; the text itself is still saved as sText.
                _dValue = ConvertStringValueToNumericValue(valueString);

                // Keeps the day from the date and takes the time of day from dtTime, so a date at
                // 00:00 and a time of 14:30 become that day at 14:30.
                if (_dtDate.HasValue && _dtTime.HasValue)
                {
                    _dtDate = _dtDate.Value.Subtract(_dtDate.Value.TimeOfDay);
                    _dtDate = _dtDate.Value.Add(_dtTime.Value.TimeOfDay);
                }

                // A non-nullable DateTime never converts to an empty string, so whenever an
                // analysis date is set its time of day is replaced by that of _analysisTime, which
                // is midnight if analysisTime never parsed.
                if (_analysisDate.HasValue && !string.IsNullOrEmpty(Convert.ToString(_analysisTime, CultureInfo.InvariantCulture)))
                {
                    _analysisDate = _analysisDate.Value.Subtract(_analysisDate.Value.TimeOfDay);
                    _analysisDate = _analysisDate.Value.Add(_analysisTime.TimeOfDay);
                }

                // The end date is stored equal to the sample date, and the duplicate flag is
                // always sent as 1.
                _dtUpdate = DateTime.Now;
                _dtEndDate = _dtDate;
                _bUpdateIfDuplicate = true;

                // Blocks on the async lookup; a missing variable throws, and the catch below turns
                // that into false.
                Variable variable = variableRepository.GetByIdAsync(_lVariableID).GetAwaiter().GetResult();
                if (variable == null)
                {
                    throw new ArgumentException("Invalid VariableID");
                }

                // For the listed types a value of 1 or 0 replaces the text with a word pair, while
                // other numbers or a null value leave sText as typed; long text moves into the
                // comment.
                switch (variable.VariableTypeId)
                {
                    case 6: // On/Off (Boolean)
                    case 9: // On/Off (List) 
                        if (_dValue == 1) { sText = "On"; }
                        if (_dValue == 0) { sText = "Off"; }
                        break;
                    case 7: // True/False (boolean)
                    case 10: // True/False (list)
                        if (_dValue == 1) { sText = "True"; }
                        if (_dValue == 0) { sText = "False"; }
                        break;
                    case 8: // Yes/No (Boolean)
                    case 11: // Yes/No (List)
                        if (_dValue == 1) { sText = "Yes"; }
                        if (_dValue == 0) { sText = "No"; }
                        break;
                    case 14: // Long Text
                        sComment = sText;
                        sText = "See Comment";
                        break;
                }

                // A sample type of -1 is saved as 0.
                if (lSampleTypeID == -1)
                    lSampleTypeID = 0;

                // InputOutput so that the current ID, 0 on a first commit, goes in and the saved
                // row's ID comes back.
                SqlParameter parmDataID = DataDBContext.CreateSqlParameter("plDataID", _lDataID, SqlDbType.BigInt);
                parmDataID.Direction = ParameterDirection.InputOutput;
                MP5DB.sproc_WEB_Data_Save(
                    parmDataID,
                    _lVariableID,
                    lSamplePointID,
                    lSourceID,
                    _dtDate,
                    sText,
                    _dValue,
                    _sTag,
                    _lBatchID,
                    false,
                    sComment,
                    lSampleTypeID,
                    lUpdateUserID,
                    _dtUpdate,
                    dLocationX,
                    dLocationY,
                    dLocationZ,
                    _dtEndDate,
                    sSampleRef,
                    string.Empty,
                    _lessThanMultiplier,
                    _bUpdateIfDuplicate ? 1 : 0,
                    false,
                    _analysisDate,
                    null,
                    method,
                    null,
                    null,
                    sUDF1,
                    sUDF2,
                    sUDF3,
                    sUDF4,
                    sUDF5,
                    Thread.CurrentThread.CurrentUICulture.Name);

                // A returned ID of 0 counts as a failed save.
                _lDataID = Convert.ToInt64(parmDataID.Value, CultureInfo.InvariantCulture);
                if (_lDataID == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses with the current culture and allows surrounding spaces, a sign, a decimal point,
        /// thousands separators and an exponent, so in en-US "1,250.5" gives 1250.5 and "2e3" gives
        /// 2000; null, empty or other text gives null.
        /// </summary>
        public double? ConvertStringValueToNumericValue(string value)
        {
            double? returnValue = null;
            var style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                         | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint
                         | NumberStyles.AllowThousands | NumberStyles.AllowExponent;
            if (double.TryParse(value, style, CultureInfo.CurrentCulture, out double outputValue))
            {
                returnValue = outputValue;
            }
            return returnValue;
        }


        #region Create Batch

        /// <summary>
        /// Builds a batch named "MP-Web MDE " plus the selection name, with ImportStatus.Success,
        /// AutoImportId -6 and AllFail 1. It blocks until the repository's AddAsync returns the
        /// integer that CommitData stores as the batch ID.
        /// </summary>
        public int CreateMDEBatch(string strName, int currentSelectionId)
        {
            var userID = _settings.MP5UserID ?? 0;
            string batchName = "MP-Web MDE " + strName;

            int lAutoImportId = -6;


            Batch batch = new Batch
            {
                UpdateUserId = userID,
                Name = batchName,
                DateAdded = DateTime.Now,
                ImportStatus = ImportStatus.Success,
                AutoImportId = lAutoImportId,
                AllFail = 1
            };
            var response = ServiceLocator.Current.Create<IBatchRepository>().AddAsync(batch);
            return response.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sets the same batch fields as CreateMDEBatch except the import status, naming the batch
        /// after the file or using a default label when the name is null or empty; returns the
        /// integer from AddAsync.
        /// </summary>
        public int CreateCustomFormEntry(string sFileName)
        {
            var userID = _settings.MP5UserID ?? 0;
            int lAutoImportId = -6;
            if (string.IsNullOrEmpty(sFileName))
            {
                sFileName = "Custom Form Data Entry";
            }

            Batch batch = new Batch
            {
                AutoImportId = lAutoImportId,
                AllFail = 1,
                DateAdded = DateTime.Now,
                Name = sFileName,
                UpdateUserId = userID
            };
            var response = ServiceLocator.Current.Create<IBatchRepository>().AddAsync(batch);
            return response.GetAwaiter().GetResult();
        }


        #endregion


        #region external database (MP) functions
        /// <summary>
        /// Runs the security check procedure for a sample point within a selection and copies its
        /// integer results into a list.
        /// </summary>
        public List<int> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(int selectionId, int samplePointId)
        {
            return (from sts in MP5DB.sproc_WEB_Selection_List_SamplePointCHECKSECURITY(selectionId, samplePointId)
                    select sts).ToList();
        }

        /// <summary>
        /// Same as the sample point check, but for a variable.
        /// </summary>
        public List<int> sproc_WEB_Selection_List_VariableCHECKSECURITY(int selectionId, int variableId)
        {
            return (from sts in MP5DB.sproc_WEB_Selection_List_VariableCHECKSECURITY(selectionId, variableId)
                    select sts).ToList();
        }

        /// <summary>
        /// Wraps each row the procedure returns in a SampleTypeShort.
        /// </summary>
        public List<SampleTypeShort> GetSampleTypeListBySelection(int selectionId)
        {
            var list = MP5DB.sproc_WEB_GiveMeSampleTypeListForMDEBySelection(selectionId);
            return (from p in list
                    select new SampleTypeShort(p)).ToList();
        }
        #endregion
    }
}
