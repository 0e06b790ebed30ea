/*
 * Builds a string matrix for one compliance threshold id and one rule, covering every sample point
 * and variable cell, and wraps the threshold stored procedures. The detailed constructor reads
 * threshold levels through the long-lived _mp5Db context and takes variables, sample points and
 * cell details from ComplianceGridManager. It then fills the matrix that GiveMeMatrixData and the
 * two list getters return. Those readonly fields are set only by that constructor, so after the
 * settings-only constructor the getters return null. Each stored-procedure wrapper opens its own
 * context from _settings and disposes it before returning. The four Visit/Listing classes are
 * plain field holders with a filling constructor and an empty one.
 */
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class Threshold
    {
        /// <summary>
        /// Upper bound on sample points times variables, checked only when the caller asks for it.
        /// For example, 400 variables by 300 sample points gives 120000 cells and throws.
        /// </summary>
        private const int MaxCells = 100000;
        
        private readonly ISettings _settings;
        private readonly DataDBContext _mp5Db;

        private readonly IReadOnlyList<Variable> _variablesForThresholdRule;
        private readonly IReadOnlyList<SamplePoint> _samplePointsForThresholdRule;
        /// <summary>
        /// For S sample points and V variables, rows 0..S-1 hold eight blocks of V columns of
        /// per-cell data. Rows S..2S-1 hold the variable id of each cell in their first V columns.
        /// The extra last row and last column are left null.
        /// </summary>
        private readonly string[,] _tableDataSamplePVarMatrix;

        /// <summary>
        /// Both are reset to 0 by the detailed constructor and are not otherwise assigned in this
        /// class.
        /// </summary>
        public int ThresholdLevelId;
        public int ThresholdInstanceId;
        public bool ThisGridHasValuesInIt;
        /// <summary>
        /// Set to the sample point count, which is the number of data rows in the upper half of the
        /// matrix.
        /// </summary>
        public int DataRowListLengthHaveGrid;

        public Threshold(ISettings settings)
        {
            _settings = settings;
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
        }      
        /// <summary>
        /// id is the compliance threshold id used by every query here, and pthresholdleveltype
        /// filters both the levels and the cell details. With throwErrorOnExcessData false, no size
        /// limit applies.
        /// </summary>
        public Threshold(ISettings settings, int id, int thresholdRuleId, int pthresholdleveltype, bool throwErrorOnExcessData = false)
            : this(settings)
        {
            ThresholdLevelId = 0;
            ThresholdInstanceId = 0;
            ThisGridHasValuesInIt = false;

            // Levels of the requested type for this threshold are loaded into memory once, so the
            // per-cell lookup below needs no further query. A variable with no level gets level id
            // 0.
            var levels = _mp5Db.tblThresholdLevels.Select(x => x).Where(x => x.lThresholdLevelTypeID == pthresholdleveltype && x.lComplianceThresholdID == id).ToList();

            var complianceGridManager = new ComplianceGridManager();
            _variablesForThresholdRule = complianceGridManager.ComplianceGrid_ListVariableByThresholdRuleSelected(id, thresholdRuleId);
            int variablesForThresholdRuleCount = _variablesForThresholdRule.Count;

            _samplePointsForThresholdRule = complianceGridManager.ListSamplePointByThresholdRule(id, thresholdRuleId);

            var cellDetailsForRules = complianceGridManager.GetCellDetailsForRule(id, thresholdRuleId);
            // Min and Max over a nullable selector return null on an empty sequence, so with no
            // cell details all four bounds become -1 and every cell takes the no-values path.
            // Otherwise the bounds let cells whose ids fall outside the ranges skip the per-cell
            // search.
            var maxVariableId = cellDetailsForRules.Max(x => x.lVariableID) ?? -1;
            var minVariableId = cellDetailsForRules.Min(x => x.lVariableID) ?? -1;
            var maxSamplePointId = cellDetailsForRules.Max(x => x.lSamplePointID) ?? -1;
            var minSamplePointId = cellDetailsForRules.Min(x => x.lSamplePointID) ?? -1;

            // The check runs only after the three manager queries have completed, and the
            // exception message carries just the cell count.
            if (throwErrorOnExcessData && variablesForThresholdRuleCount * _samplePointsForThresholdRule.Count > MaxCells)
            {
                throw new TooMuchDataException($"{variablesForThresholdRuleCount * _samplePointsForThresholdRule.Count}");
            }

            // The field is still null at this point, so this always creates a 1x1 seed. The resize
            // then produces an all-null array of the full size; for example, 2 sample points and 3
            // variables give 5 rows by 25 columns.
            if (_tableDataSamplePVarMatrix == null)
            {
                _tableDataSamplePVarMatrix = new string[1, 1];
            }

            _tableDataSamplePVarMatrix = ResizeArray(_tableDataSamplePVarMatrix, _samplePointsForThresholdRule.Count * 2 + 1, variablesForThresholdRuleCount * 8 + 1);

            DataRowListLengthHaveGrid = Convert.ToInt32(_samplePointsForThresholdRule.Count);

            for (int i = 0; i <= _samplePointsForThresholdRule.Count - 1; i++)
            {
                // A sample point without an id is written and matched as 0. Its null id also fails
                // both range comparisons below, so it moves on to the variable range check.
                var idSamplePoint = _samplePointsForThresholdRule[i].lSamplePointID ?? 0;

                for (int j = 0; j <= _variablesForThresholdRule.Count - 1; j++)
                {
                    var variable = _variablesForThresholdRule[j];
                    int? idVariable = variable.lVariableID;
                    // Repeats the type and threshold filters already applied in the query. If
                    // several levels match the variable, the first one wins.
                    var thresholdLevel = levels.FirstOrDefault(x => x.lVariableID == idVariable && x.lThresholdLevelTypeID == pthresholdleveltype && x.lComplianceThresholdID == id);
                    var idThresholdLevel = thresholdLevel?.lThresholdLevelID ?? 0;
                    var insideLowerLimit = "";
                    var insideUpperLimit = "";
                    var insideThresholdInstanceId = "";
                    var insideThresholdInstanceName = "";
                    var insideThresholdInstanceAction = "";
                    var insideThresholdInstanceComment = "";
                    var insideNoValues = "";

                    // Every branch sets insideNoValues to the variable id text, which is empty
                    // when the id is null, so the lower half of the matrix holds variable ids for
                    // all cells. The branches differ only in whether the limit and instance fields
                    // get filled.
                    if (_samplePointsForThresholdRule[i].lSamplePointID < minSamplePointId ||
                        _samplePointsForThresholdRule[i].lSamplePointID > maxSamplePointId)
                    {
                        insideNoValues = idVariable.ToString();
                    }

                    else if (variable.lVariableID < minVariableId || variable.lVariableID > maxVariableId)
                    {
                        insideNoValues = idVariable.ToString();
                    }
                    else
                    {
                        // Finds the detail row for this sample point, variable and level type.
                        // When none exists, the else branch leaves all limit and instance fields
                        // empty.
                        var cellDetailForRuleResult = cellDetailsForRules.FirstOrDefault(x =>
                            x.lThresholdLevelTypeID == pthresholdleveltype &&
                            x.lSamplePointID == idSamplePoint &&
                            x.lVariableID == idVariable);
                        if (cellDetailForRuleResult != null)
                        {
                            bool hasLowerLimit = cellDetailForRuleResult.dUpperLimit != null;
                            bool hasUpperLimit = cellDetailForRuleResult.dLowerLimit != null;
                            
                            insideNoValues = idVariable.ToString();

                            // When either limit is present, the cell also carries the instance id,
                            // name, action and comment. If both limits are null, those stay empty
                            // even though a detail row exists.
                            if (hasLowerLimit || hasUpperLimit)
                            {
                                insideThresholdInstanceId = cellDetailForRuleResult.lThresholdInstanceID.ToString(CultureInfo.InvariantCulture);
                                insideThresholdInstanceName = cellDetailForRuleResult.sName;
                                insideThresholdInstanceAction = cellDetailForRuleResult.sAction;
                                insideThresholdInstanceComment = cellDetailForRuleResult.sComment;
                            }

                            if (hasLowerLimit)
                            {
                                insideLowerLimit = cellDetailForRuleResult.dUpperLimit.ToString();
                            }

                            if (hasUpperLimit)
                            {
                                insideUpperLimit = cellDetailForRuleResult.dLowerLimit.ToString();
                            }
                        }
                        else
                        {
                            insideNoValues = idVariable.ToString();
                        }
                    }

                    // Worked placement for S=2 and V=3, with sample point i=1 and variable j=2:
                    // the variable id lands at [3,2], the sample point id at [1,8], the level id
                    // at [1,11], the instance id at [1,14] and the comment at [1,23].
                    _tableDataSamplePVarMatrix[i + _samplePointsForThresholdRule.Count, j] = insideNoValues;
                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount] = insideLowerLimit;
                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 2] =
                        idSamplePoint.ToString(CultureInfo.InvariantCulture);

                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 3] =
                        idThresholdLevel.ToString(CultureInfo.InvariantCulture);

                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 4] =
                        insideThresholdInstanceId;

                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 5] = insideThresholdInstanceName;
                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 6] = insideThresholdInstanceAction;
                    _tableDataSamplePVarMatrix[i, j + variablesForThresholdRuleCount * 7] = insideThresholdInstanceComment;

                    // Block 0 of row i (columns 0..V-1) receives insideUpperLimit, while block 1
                    // (columns V..2V-1) received insideLowerLimit above.
                    _tableDataSamplePVarMatrix[i, j] = insideUpperLimit;
                }
            }
        }
        public IReadOnlyList<Variable> GetVariablesForThresholdRule()
        {
            return _variablesForThresholdRule;
        }
        public IReadOnlyList<SamplePoint> GetSamplePointsForThresholdRule()
        {
            return _samplePointsForThresholdRule;
        }
        /// <summary>
        /// Returns the live array, not a copy, so callers that write into it change this object's
        /// grid.
        /// </summary>
        public string[,] GiveMeMatrixData()
        {
            return _tableDataSamplePVarMatrix;
        }
        /// <summary>
        /// thresholdInstanceId is sent as the input of an InputOutput parameter and replaced by
        /// whatever value the procedure leaves in it. Reading it after the using block works
        /// because the parameter object outlives the context.
        /// </summary>
        public void TblThresholdInstance_Save(ref int? thresholdInstanceId, int thresholdLevelId, int? samplePointId,
                                     int? variableId, double? lowerLimit, double? upperLimit, DateTime? dateStart,
                                     DateTime? dateEnd, string name, string action, string comment,
                                     int? thresholdLevelTypeId, int? updateUserId, DateTime? updateDateTime, int thresholdRuleId)
        {
            var newThresholdInstanceIdParameter = DataDBContext.CreateSqlParameter("plThresholdInstanceID", thresholdInstanceId, SqlDbType.Int);
            newThresholdInstanceIdParameter.Direction = ParameterDirection.InputOutput;
            using (DataDBContext dbContextMp5 = DalManager.MP5DAL(_settings))
            {
                dbContextMp5.sproc_WEB_TblThresholdInstance_Save(
                             newThresholdInstanceIdParameter,
                             thresholdLevelId,
                             samplePointId,
                             variableId,
                             lowerLimit,
                             upperLimit,
                             dateStart,
                             dateEnd,
                             name,
                             action,
                             comment,
                             thresholdLevelTypeId,
                             updateUserId,
                             updateDateTime,
                             thresholdRuleId);
            }
            thresholdInstanceId = (int?)newThresholdInstanceIdParameter.Value;
        }
        /// <summary>
        /// Same call shape as TblThresholdInstance_Save, plus actionChoose and a nullable level id.
        /// The InputOutput parameter's value is not read back, so the caller receives no id.
        /// </summary>
        public void TblThresholdInstance_Save_2(int? thresholdInstanceId, int? thresholdLevelId, int? samplePointId,
                                     int? variableId, double? lowerLimit, double? upperLimit, DateTime? startDateTime,
                                     DateTime? endDateTime, string name, string action, string comment,
                                     int? thresholdLevelTypeId, int? updateUserId, DateTime? updateDateTime, int? actionChoose, int thresholdRuleId)
        {
            var newThresholdInstanceIdParameter = DataDBContext.CreateSqlParameter("plThresholdInstanceID", thresholdInstanceId, SqlDbType.Int);
            newThresholdInstanceIdParameter.Direction = ParameterDirection.InputOutput;

            using (DataDBContext dbContextMp5 = DalManager.MP5DAL(_settings))
            {
                dbContextMp5.sproc_WEB_TblThresholdInstance_Save_2(
                             newThresholdInstanceIdParameter,
                             thresholdLevelId,
                             samplePointId,
                             variableId,
                             lowerLimit,
                             upperLimit,
                             startDateTime,
                             endDateTime,
                             name,
                             action,
                             comment,
                             thresholdLevelTypeId,
                             updateUserId,
                             updateDateTime,
                             actionChoose,
                             thresholdRuleId);
            }
        }
        /// <summary>
        /// ToList runs inside the using block, so the mapping into ThresholdShort finishes while
        /// the context is still open.
        /// </summary>
        public List<ThresholdShort> Sproc_WEB_ThresholdTable_Select()
        {
            using (var dbContextMp5 = DalManager.MP5DAL(_settings))
            {
                IEnumerable<ThresholdShort> thresholdShorts = dbContextMp5.sproc_WEB_ThresholdTable_Select().Select(tr => new ThresholdShort(tr));
                return thresholdShorts.ToList();
            }
        }
        public List<ComplianceGrid_DateList> Usp__ComplianceGrid_DateList(int thresholdId)
        {
            using (var dbContextMp5 = DalManager.MP5DAL(_settings))
            {
                // Each result row is mapped to a ComplianceGrid_DateList and materialised before
                // the context is disposed.
                IEnumerable<ComplianceGrid_DateList> complianceGridDateLists = dbContextMp5.usp_ComplianceGrid_DateList(thresholdId).Select(dt => new ComplianceGrid_DateList(dt));
                return complianceGridDateLists.ToList();
            }
        }
        /// <summary>
        /// Reports the outcome as a one-element list, either "OK" or "ERROR". Any exception,
        /// including one thrown while opening the context, is caught and its details are dropped.
        /// </summary>
        public List<string> AddThresholdThresholdLevelLink(int thresholdLevelId, int thresholdId)
        {
            var returnmessage = new List<string>();
            try
            {
                using (var dbContextMp5 = DalManager.MP5DAL(_settings))
                {
                    dbContextMp5.sp_AddThresholdThresholdLevelLink(thresholdLevelId, thresholdId);
                }
                returnmessage.Add("OK");
            }
            catch (Exception)
            {
                returnmessage.Add("ERROR");
            }
            return returnmessage;
        }
        /// <summary>
        /// Creates an x-by-y array and copies up to minY runs of minX elements between the two
        /// arrays' flattened storage, starting at i times each array's first-dimension length. Here
        /// it is called only with the 1x1 seed, so at most one null element is copied.
        /// </summary>
        protected T[,] ResizeArray<T>(T[,] original, int x, int y)
        {
            var newArray = new T[x, y];
            int minX = Math.Min(original.GetLength(0), newArray.GetLength(0));
            int minY = Math.Min(original.GetLength(1), newArray.GetLength(1));

            for (int i = 0; i < minY; ++i)
                Array.Copy(original, i * original.GetLength(0), newArray, i * newArray.GetLength(0), minX);

            return newArray;
        }
    }
    /// <summary>
    /// Holds one limit pair as text plus a row id. The empty constructor leaves the strings null
    /// and RowID at 0.
    /// </summary>
    public class VisitThreshold
    {
        public string Lower_Limit;
        public string Upper_Limit;
		public long RowID;

		public VisitThreshold(string levelLowerLimit, string levelUpperLimit, long rowId)
		{
			Lower_Limit = levelLowerLimit;
			Upper_Limit = levelUpperLimit;
			RowID = rowId;
		}

		public VisitThreshold()
        {

        }
    }

    public class VisitThresholdSamplePoint
    {
        public long SPID;
        /// <summary>
        /// Starts as an empty list, so entries can be added right after either constructor.
        /// </summary>
        public List<VisitThresholdVariables> Variables = new List<VisitThresholdVariables>();

		public VisitThresholdSamplePoint(long samplePointId)
		{
			this.SPID = samplePointId;
		}

		public VisitThresholdSamplePoint()
        {
        }
    }
    /// <summary>
    /// Summary row for one threshold level; Importance and ID stay 0 under the empty constructor.
    /// </summary>
    public class VisitThresholdSummary
    {
        public long ID;
        public string Threshold_Name;
        public string Level_Name;
        public string Level_Type;
        public int Importance;

		public VisitThresholdSummary(long plID, string pThreshold_Name, string pLevel_Name, int pLevel_Importance,
			string pLevel_Type)
		{
			ID = plID;
			Threshold_Name = pThreshold_Name;
			Level_Name = pLevel_Name;
			Importance = pLevel_Importance;
			Level_Type = pLevel_Type;
		}

		public VisitThresholdSummary()
        {
        }
    }

    public class ThresholdListing
    {
        public long SPID;
        public int lVariableID;
        public string Threshold_Name;
        public string Level_Name;
        public string Lower_Limit;
        public string Upper_Limit;
        public int Importance;

		/// <summary>
		/// This constructor does not set SPID, which stays 0 until it is assigned separately.
		/// </summary>
		public ThresholdListing(int plVariableID, string pThreshold_Name, string pLevel_Name, string pLevel_Lower_Limit,
			string pLevel_Upper_Limit, int pLevel_Importance)
		{
			lVariableID = plVariableID;
			Threshold_Name = pThreshold_Name;
			Level_Name = pLevel_Name;
			Lower_Limit = pLevel_Lower_Limit;
			Upper_Limit = pLevel_Upper_Limit;
			Importance = pLevel_Importance;
		}

		public ThresholdListing()
        {
        }
    }
}
