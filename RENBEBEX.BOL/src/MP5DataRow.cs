/*
 * Loads, edits and deletes one stored data value through the MP5 database context, and lists its
 * change history. Both constructors bind the instance to the database chosen by the settings'
 * current database id. The second constructor also copies one stored row into the public
 * properties, looks up the name of the user who last changed it and counts its history entries.
 * SaveDataRow parses a text value that may start with a comparison symbol, checks it against the
 * row's stored minimum and maximum, and writes it only when it is in range.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class MP5DataRow
    {
        readonly ISettings _settings;
        /// <summary>
        /// One context per instance, chosen once at construction, so later calls always go to the
        /// database that was current then.
        /// </summary>
        readonly MPCurrentDB mp5Db;
        public int? lSamplePointID { get; set; }
        public string sSamplePointLongName { get; set; } = null;
        public int? lVariableID { get; set; }
        public string sVariableLongName { get; set; } = null;
        public int? lSourceID { get; set; }
        public string sSource { get; set; } = null;
        public DateTime? dtDate { get; set; }
        public string sText { get; set; } = null;
        public DateTime? pdtUpdate { get; set; }
        public string sSampleRef { get; set; } = null;
        public string SampleType { get; set; } = null;
        public string LabRef { get; set; } = null;
        public long? lDataID { get; set; }
        public string sSampleComment { get; set; } = null;
        public int? plUpdateUserID { get; set; }
        public int? plUpdateUserIDFromTabledata { get; set; }
        public string sUpdateUser { get; set; }
        public int? dimensionListDataHistory { get; set; }

        public MP5DataRow(ISettings _settings)
        {
            this._settings = _settings;
            mp5Db = DalManager.MP5DAL(this._settings.CurrentDatabaseID);
        }

        public MP5DataRow(ISettings _settings, int plDataID)
        {
            this._settings = _settings;
            mp5Db = DalManager.MP5DAL(this._settings.CurrentDatabaseID);

            // Single throws when the procedure returns no row or more than one, so an unknown id
            // makes construction fail.
            var dataFile = mp5Db.sproc_WEB_LoadData(plDataID).Single();
            lSamplePointID = dataFile.lSamplePointID;
            sSamplePointLongName = dataFile.sSamplePointLongName;
            lVariableID = dataFile.lVariableID;
            sVariableLongName = dataFile.sVariableLongName;
            lSourceID = dataFile.lSourceID;
            sSource = dataFile.sSourceName;
            dtDate = dataFile.dtDate;
            sText = dataFile.sText;
            pdtUpdate = dataFile.dtUpdate;
            sSampleRef = dataFile.sSampleRef;
            lDataID = dataFile.lDataID;
            sSampleComment = dataFile.sComment;
            // The user in the settings is the one later passed to save and delete, while the next
            // line keeps who last changed the stored row.
            plUpdateUserID = _settings.MP5UserID;
            plUpdateUserIDFromTabledata = dataFile.lUpdateUserID;
            SampleType = dataFile.sSampleType;
            LabRef = dataFile.sLabRef;

            // When no user matches, the name is set to the empty string instead of left null.
            var objUser = mp5Db.sp_LoadUser(plUpdateUserIDFromTabledata).SingleOrDefault();
            if (objUser != null)
            {
                sUpdateUser = objUser.sName;
            }
            else
            {
                sUpdateUser = string.Empty;
            }
            // A failure while listing history only sets the count to zero, so the rest of the load
            // still succeeds.
            try
            {
                var listDataHistory = mp5Db.sp_ListDataHistory(plDataID).ToList();
                dimensionListDataHistory = listDataHistory.Count;
            }
            catch (Exception)
            {
                dimensionListDataHistory = 0;
            }
        }

        public string SaveDataRow(int dataId, string text, string sComment)
        {
            // The stored row is read again here, so the save keeps its other columns and range
            // limits as they are in the database now.
            var objData = mp5Db.sproc_WEB_LoadData(dataId).Single();

            var bIsOutLow = false;
            var bIsOutHigh = false;
            var dText = text;
			var sSymbol = "";

			if (text.Trim().Length > 0)
            {
				// For example, " <0.5" gives the symbol "<" and the number text "0.5", while "<"
				// alone fails to parse and is stored with no number.
				if (text.Trim().First() == '<' || text.Trim().First() == '>')
				{
					sSymbol = Convert.ToString(text.Trim().First());
					if (text.Length > 1)
					{
						dText = text.Trim().Substring(1);
					}
				}
            }
			

			double? dValue = null;
            try
            {
                // Non-numeric text leaves dValue null and skips both range checks, yet the full
                // text is still saved; a null limit makes its comparison false.
                dValue = double.Parse(dText);
                try
                {
                    if (dValue < objData.dMin && objData.dMin != null) bIsOutLow = true;
                }
                catch (Exception)
                {
                    bIsOutLow = false;
                }

                try
                {
                    if (dValue > objData.dMax && objData.dMax != null) bIsOutHigh = true;
                }
                catch (Exception)
                {
                    bIsOutHigh = false;
                }
            }
            catch (Exception)
            {
                dValue = null;
            }

            DateTime? dtNow = DateTime.Now;
            // The parameter starts as the given id, and its value after the procedure runs is what
            // a successful save returns.
            System.Data.Entity.Core.Objects.ObjectParameter objReturn = new System.Data.Entity.Core.Objects.ObjectParameter("plDataID", (object)dataId);
            // A value outside either limit is never written, and the caller gets one of the two
            // codes below instead.
            if (bIsOutLow == false && bIsOutHigh == false)
            {
				bool? bChanged = objData.bChanged.HasValue ? Convert.ToBoolean(objData.bChanged.Value) : (bool?)null;
				mp5Db.sproc_WEB_Data_Save(objReturn, objData.lVariableID, objData.lSamplePointID,  objData.lSourceID, objData.dtDate, text,  dValue, sSymbol, objData.lBatchID, bChanged, sComment, objData.lSampleTypeID,  plUpdateUserID, dtNow,  objData.dLocationX, objData.dLocationY, objData.dLocationZ, objData.dtEndDate, objData.lOriginalUnitID, objData.sSampleRef, objData.sLabRef, -1, 1, null, null, null, null, null, null, null, null, null, null, null);
            }


            if (bIsOutLow)
            {
                return "LessThanPhysicalMinimum";
            }
            else if (bIsOutHigh)
            {
                return "ExceedsPhysicalMaximum";
            }
            else
                return Convert.ToString(objReturn.Value);
        }

        public bool DeleteDataRow(int dataId)
        {
            // The stored user from the loading constructor is recorded with the delete, and true
            // is returned whenever the call does not throw.
            mp5Db.sp_DeleteData(dataId, plUpdateUserID);
            return true;
        }

        public List<DataHistory> ListDataHistory(int dataId)
        {
            // Each history row from the procedure is wrapped in a DataHistory, in the order the
            // procedure returns them.
            var objDataHistoryList = mp5Db.sp_ListDataHistory(dataId).Select(site => new DataHistory(site));
            return objDataHistoryList.ToList();
        }

        public List<DataHistory> LoadDataHistory(int dataHistoryId)
        {
            var objDataHistoryList = mp5Db.sproc_WEB_LoadDataHistory(dataHistoryId).Select(site => new DataHistory(site));
            return objDataHistoryList.ToList();
        }
    }
}
