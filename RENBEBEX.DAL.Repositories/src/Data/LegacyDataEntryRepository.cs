/*
 * Saves one manually entered data value through a stored procedure. It is a stateful entry object:
 * callers set the string-typed properties (variable ID, batch ID, dates, text) and then call
 * CommitData. CommitData creates a batch if none is set and splits a leading '<' or '>' off the
 * text as a tag. It parses the rest as a number, merges separate date and time parts, and rewrites
 * the text for flag and long-text variable types. It then saves through sproc_WEB_Data_Save and
 * keeps the returned data ID. Because the batch ID and data ID stay in fields, a later commit on
 * the same instance reuses that batch and sends the earlier data ID back to the procedure.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.Selections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Data.SqlClient;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using Microsoft.Extensions.Logging;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.DAL.Repositories.Data
{
    public class LegacyDataEntryRepository : baseMP5DBRepository, ILegacyDataEntryRepository
    {
        /// <summary>
        /// Provides MP5UserID and must be set, through the settings constructor or AssignSettings,
        /// before any call that reads it: CreateMDEBatch, CreateCustomFormEntry, or CommitData when
        /// the batch ID or update user is 0.
        /// </summary>
        ISettings _settings;
        /// <summary>
        /// Starts at 0 and is overwritten by each save, so a repeated CommitData passes the
        /// previous row's ID as the procedure's input value.
        /// </summary>
        long _lDataID;
        int _lVariableID;
        /// <summary>
        /// Holds "&lt;" or "&gt;" when the entered text starts with one, otherwise null; CommitData
        /// resets it on every call.
        /// </summary>
        string _sTag = null;
        /// <summary>
        /// A value of 0 means no batch yet, which makes CommitData create one and keep its ID here.
        /// </summary>
        int _lBatchID;
        /// <summary>
        /// _dtEndDate is always copied from _dtDate during CommitData, so a data row's start and
        /// end dates are the same.
        /// </summary>
        DateTime? _dtDate, _dtEndDate, _dtTime, _analysisDate = null;
        double? _dValue;
        DateTime _analysisTime;
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        /// <summary>
        /// Sent unchanged to the save procedure on every commit.
        /// </summary>
        private readonly double _lessThanMultiplier = -1;
        /// <summary>
        /// CommitData sets this back to true before each save, and it is sent as 1.
        /// </summary>
        private bool _bUpdateIfDuplicate = true;

        public LegacyDataEntryRepository() { }

        public LegacyDataEntryRepository(ISettings settings)
        {
            _settings = settings;
        }

        #region Public Properties

        public string method { get; set; }

        public string dtDate
        {
            // Returns an empty string while no date is set, because Convert.ToString turns a null
            // value into String.Empty.
            get { return Convert.ToString(_dtDate, CultureInfo.InvariantCulture); }
            // Parses with the invariant culture and throws FormatException on empty or unparseable
            // text, leaving the previous date in place.
            set { _dtDate = DateTime.Parse(value, CultureInfo.InvariantCulture); }
        }

        public string dtTime
        {
            get { return Convert.ToString(_dtTime, CultureInfo.InvariantCulture); }
            set
            {
                DateTime dt;
                // Unlike the date setter, this parses with the current culture and never throws;
                // an unparseable value clears the time, so CommitData keeps the date's own time of
                // day.
                bool success = DateTime.TryParse(value, out dt);
                _dtTime = success ?  dt : (DateTime?) null;
            }
        }

        public string analysisDate
        {
            get
            {
                if (_analysisDate.HasValue)
                {
                    // This getter formats with the current culture, while the other date getters
                    // use the invariant culture.
                    return _analysisDate.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                _analysisDate = DateTime.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        public string analysisTime
        {
            get { return Convert.ToString(_analysisTime, CultureInfo.InvariantCulture); }
            set
            {
                DateTime dtTime;
                // Invalid text is ignored and the earlier value is kept; if the property is never
                // set, the field stays at DateTime.MinValue, whose time of day is midnight.
                if (DateTime.TryParse(value, out dtTime))
                {
                    _analysisTime = dtTime;
                }
            }
        }

        public int lUpdateUserID { get; set; }

        public string sComment { get; set; }

        public string lBatchID
        {
            get { return Convert.ToString(_lBatchID, CultureInfo.InvariantCulture); }

            // Throws on empty or non-numeric text, and 0 stands for no batch in CommitData.
            set { _lBatchID = int.Parse(value, CultureInfo.InvariantCulture); }
        }

        public int lSampleTypeID
        {
            get;
            set;
        }

        public string sText { get; set; }

        public string sSampleRef
        {
            get;
            set;
        }

        public int lSourceID
        {
            get;
            set;
        }

        public int lSiteID
        {
            get;
            set;
        }

        public virtual string lVariableID
        {
            get { return Convert.ToString(_lVariableID, CultureInfo.InvariantCulture); }
            set { _lVariableID = int.Parse(value, CultureInfo.InvariantCulture); }
        }

        public virtual int lSamplePointID
        {
            get;
            set;
        }

        public double dLocationX { get; set; }

        public double dLocationY { get; set; }

        public double dLocationZ { get; set; }

        #endregion

        public virtual void AssignSettings(ISettings settings)
        {
            _settings = settings;
        }            

        /// <summary>
        /// Returns true when the procedure hands back a nonzero data ID. It throws
        /// ArgumentException when the variable ID matches no variable, and it blocks on the async
        /// variable lookup and batch creation.
        /// </summary>
        public virtual bool CommitData(string currentSelectionName, int currentSelectionId, IVariableRepository variableRepository)
        {
            //Create the MDEBatch if its not already created
            if (_lBatchID == 0)
            {
                _lBatchID = CreateMDEBatch(currentSelectionName, currentSelectionId);
            }
           
            // A user ID of 0 is replaced by the settings user, or stays 0 when that setting is
            // null.
            if(lUpdateUserID == 0)
                lUpdateUserID = _settings.MP5UserID ?? default;
                           
            //Convert the text to a value 
            var txt = sText;
            _sTag = null;
            // sText must not be null here; whitespace-only text skips tag handling and later
            // parses to a null value.
            if (sText.Trim().Length > 0)
            {
                // Example: "<0.5" gives tag "<" and parses "0.5" to 0.5; "<" alone keeps txt as
                // "<", so the value is null.
                if (sText.Trim().First() == '<' || sText.Trim().First() == '>')
                {
                    _sTag = sText.Trim().First().ToString() ?? "";
                    if (sText.Length > 1)
                        txt = sText.Trim().Substring(1);
                }

            }

            // The parsed value uses only the text after the tag, while sText itself keeps the tag
            // for storage.
            _dValue = ConvertStringValueToNumericValue(txt);
            
            // Keeps the day from the date and replaces its time of day; for example, a date at
            // 00:00 combined with a time of 14:30 gives the same day at 14:30.
            if (_dtDate != null && _dtTime != null)
            {
                _dtDate = _dtDate.Value.Subtract(_dtDate.Value.TimeOfDay);
                _dtDate = _dtDate.Value.Add(_dtTime.Value.TimeOfDay);
            }

            // Convert.ToString of the non-nullable _analysisTime is never empty, so this runs
            // whenever an analysis date is set; with no analysis time set, the analysis date
            // becomes midnight.
            if (_analysisDate.HasValue && !String.IsNullOrEmpty(Convert.ToString(_analysisTime, CultureInfo.InvariantCulture)))
            {
                _analysisDate = _analysisDate.Value.Subtract(_analysisDate.Value.TimeOfDay);
                _analysisDate = _analysisDate.Value.Add(_analysisTime.TimeOfDay);
            }

            //The variable repos end date is the same as the date
            _dtEndDate = _dtDate;
            _bUpdateIfDuplicate = true;
            

            Variable sampleTypeVariable = variableRepository.GetByIdAsync(_lVariableID).GetAwaiter().GetResult();
            if (sampleTypeVariable == null)
                throw new ArgumentException("Invalid VariableID " + _lVariableID + "");

            int iVarType = sampleTypeVariable.VariableTypeId;
            // For flag types, only values 1 and 0 are rewritten into words, and any other value
            // keeps the text as typed; LongText moves the text into sComment, overwriting any
            // comment already set.
            switch (iVarType)
            {
                case (int) VariableType.OnOff:
                case (int)  VariableType.OnOff_Event:
                    if (_dValue == 1)
                        sText = "On";
                    if (_dValue == 0)
                        sText = "Off";
                    break;
                case (int) VariableType.TrueFalse:
                case (int) VariableType.TrueFalse_Event:
                    if (_dValue == 1)
                        sText = "True";
                    if (_dValue == 0)
                        sText = "False";
                    break;
                case (int)VariableType.YesNo:
                case (int) VariableType.YesNo_Event:
                    if (_dValue == 1)
                        sText = "Yes";
                    if (_dValue == 0)
                        sText = "No";
                    break;
                case (int)VariableType.LongText:
                    sComment = sText;
                    sText = "See Comment";
                    break;
            }            

            // A sample type id of -1 is saved as 0.
            if (lSampleTypeID == -1)
                lSampleTypeID = 0;


            // The InputOutput direction sends the current _lDataID in, which is 0 on a first save,
            // and receives the ID of the saved row back.
            var result = DataDBContext.CreateSqlParameter("plDataID", _lDataID, SqlDbType.BigInt);
            result.Direction = ParameterDirection.InputOutput;

            // The arguments are positional, so their order must match the procedure's parameters;
            // the last one passes the caller's UI culture name.
            MP5DB.sproc_WEB_Data_Save(result
                , _lVariableID
                , lSamplePointID
                , lSourceID
                , _dtDate
                , sText
                , _dValue
                , _sTag
                , _lBatchID
                , false
                , sComment
                , lSampleTypeID
                , (RENBEBEX.DAL.Enums.UpdateUserId) lUpdateUserID
                , dLocationX
                , dLocationY
                , dLocationZ
                , _dtEndDate
                , sSampleRef
                , string.Empty
                , _lessThanMultiplier
                , _bUpdateIfDuplicate ? 1 : 0
                , false
                , _analysisDate
                , null
                , method
                , null
                , null
                , sUDF1
                , sUDF2
                , sUDF3
                , sUDF4
                , sUDF5
                , Thread.CurrentThread.CurrentUICulture.Name);
            

            // Reads the output only after the procedure call, which is when the procedure has
            // filled it in.
            _lDataID = Convert.ToInt64(result.Value, CultureInfo.InvariantCulture);

            if (_lDataID == 0)
                return false;
            
            return true;
        }

        /// <summary>
        /// Parses with the current culture, so "1,234.5" gives 1234.5 under en-US; null, empty or
        /// unparseable text gives null rather than an exception.
        /// </summary>
        public double? ConvertStringValueToNumericValue(string value)
        {
            double? number = null;
            double temp;

            if (Double.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out temp))
                number = temp;

            return number;
        }

        /// <summary>
        /// Builds the batch name from the "MP-Web MDE " prefix plus strName, marks it as a
        /// successful import, and returns the new ID from the batch repository resolved through the
        /// service locator.
        /// </summary>
        public int CreateMDEBatch(string strName, int currentSelectionId)
        {
            int updateUserId = _settings.MP5UserID ?? default;
            
            string sName = "MP-Web MDE " + strName;
            //-6 = Legacy Data Entry Form t_auto_import_automap
            int autoImportAutomapId = (int)InternalAutoImportType.PrinoNexDataEntry;
            
            var batch = new BOL.Domain.Batches.Batch
            {
                UpdateUserId = updateUserId,
                Name = sName,
                DateAdded = DateTime.Now,
                ImportStatus = ImportStatus.Success,
                AutoImportId = autoImportAutomapId,
                AllFail = 1
            };

           return ServiceLocator.Current.Create<IBatchRepository>().AddAsync(batch, true, null).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Unlike CreateMDEBatch, this sets no import status, uses a default name when none is
        /// given, and does not store the new ID in _lBatchID.
        /// </summary>
        public int CreateCustomFormEntry(string sFileName)
        {
            int updateUserId = _settings.MP5UserID ?? default;

            if (String.IsNullOrEmpty(sFileName))
            {
                sFileName = "Custom Form Data Entry";
            }
            //-6 = Legacy Data Entry Form t_auto_import_automap
            int autoImportAutomapId = (int)InternalAutoImportType.PrinoNexDataEntry;

            var batch = new BOL.Domain.Batches.Batch
            {
                AutoImportId = autoImportAutomapId,
                AllFail = 1,
                DateAdded = DateTime.Now,
                Name = sFileName,
                UpdateUserId = updateUserId
            };

            var batchId = ServiceLocator.Current.Create<IBatchRepository>().AddAsync(batch, true, null).GetAwaiter().GetResult();

            return batchId;
        }

        /// <summary>
        /// Returns the IDs that the security-check procedure yields for this selection and sample
        /// point, copied into a list.
        /// </summary>
        public List<int> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(int selectionId, int samplePointId)
        {
            return
                MP5DB.sproc_WEB_Selection_List_SamplePointCHECKSECURITY(selectionId, samplePointId)
                    .Select(sts => sts)
                    .ToList();
        }

        public List<int> sproc_WEB_Selection_List_VariableCHECKSECURITY(int selectionId, int variableId)
        {
            return
                MP5DB.sproc_WEB_Selection_List_VariableCHECKSECURITY(selectionId, variableId)
                    .Select(sts => sts)
                    .ToList();
        }

        /// <summary>
        /// Materialises each procedure row into a SampleTypeShort while building the list.
        /// </summary>
        public List<SampleTypeShort> GetSampleTypeListBySelection(int selectionId)
        {
            return
                MP5DB.sproc_WEB_GiveMeSampleTypeListForMDEBySelection(selectionId).Select(
                    (sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result sts) => new SampleTypeShort(sts))
                    .ToList();
        }

    }
}
