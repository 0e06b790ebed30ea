/*
 * Business-layer access to compliance-grid thresholds, their rules and their level types. Nearly
 * every method either calls a stored procedure on one shared DataDBContext and wraps each returned
 * row in a client-data object, or edits entity rows and commits them with SaveChanges. The context
 * is created once, in a constructor, from a database id, and every method except SaveThreshold
 * reuses it. Thresholds whose long name contains the marker "Temp Name [" are temporary:
 * SaveThresholdAndCopyFromSelection creates them, GetThresholds hides them, and
 * ClearThresholdObjectIfNotSaved or Threshold_CleanFromTempFoldersYouCreated removes them. Several
 * write methods catch exceptions and return a one-item result list that carries the message
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Runtime.Caching;
using BOL.ClientData;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Domain;
using RENBEBEX.DAL.SprocResults.EnvDataEntry;
using static RENBEBEX.BOL.Interfaces.RecordsCount;
using Microsoft.Identity.Client;
using System.Globalization;
using BOL.ClientLicence;
using System.Collections;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// Implements IComplianceGridManager over a single database context. It holds no state besides
    /// that context, so each call depends only on its arguments and the database contents.
    /// </summary>
    public sealed class ComplianceGridManager : IComplianceGridManager
    {
        /// <summary>
        /// Context shared by all methods except SaveThreshold. Entity edits made through it in the
        /// pause, resume and clean-up methods persist only when SaveChanges runs on this same
        /// instance.
        /// </summary>
        private readonly DataDBContext _mp5Db;

        /// <summary>
        /// Takes the database id from a new Settings instance, so the manager binds to whatever
        /// database the current settings select at construction time.
        /// </summary>
        public ComplianceGridManager()
        {
            var settinsInstance = new Settings();
            _mp5Db = DalManager.MP5DAL(settinsInstance.CurrentDatabaseID);
        }

        /// <summary>
        /// Binds to an explicit database id, for callers that must work against a database other
        /// than the current settings one.
        /// </summary>
        public ComplianceGridManager(int dbId)
        {
            _mp5Db = DalManager.MP5DAL(dbId);
        }
        /// <summary>
        /// Lists thresholds for selection, mapping id, long name and comment. Any threshold whose
        /// long name contains "Temp Name [" is filtered out, so the temporary thresholds built by
        /// SaveThresholdAndCopyFromSelection never appear here.
        /// </summary>
        public IEnumerable<ClientData.Compliance.ComplianceGrid> GetThresholds() => _mp5Db.GetThresholds(true).Where(x => !x.sLongName.Contains("Temp Name [")).Select(x => new ClientData.Compliance.ComplianceGrid()
        {
            ID = x.lThresholdID,
            sName = x.sLongName,
            sComment = x.sComment
        });

        /// <summary>
        /// Returns the level types as a materialised list. Only the default path, with bShowDeleted
        /// false, produces data.
        /// </summary>
        public List<ClientData.Compliance.ThresholdLevelType> GetThresholdLevelTypes(bool bShowDeleted = false)
        {
            if (!bShowDeleted)
            {
                // lImportance is carried over as a nullable long, so a level type without an
                // importance keeps a null rather than becoming zero.
                var data = _mp5Db.sp_ListThresholdLevelType().Select(x => new ClientData.Compliance.ThresholdLevelType()
                {
                    ID = x.lThresholdLevelTypeID,
                    sName = x.sThresholdLevelType,
                    sComment = x.sComment,
                    lImportance = (long?)x.lImportance
                });

                return data.ToList();
            }

            throw new Exception("GetThresholdLevelTypes show deleted not yet implemented");
        }

        /// <summary>
        /// Loads a threshold's rows through sp_LoadThreshold and wraps each one in a
        /// ThresholdShort. The nullable id is passed to the procedure unchanged.
        /// </summary>
        public List<ClientData.Compliance.ThresholdShort> LoadThreshold(int? thresholdId)
        {
            var data = _mp5Db.sp_LoadThreshold(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdShort(x));

            return data.ToList();
        }

        public List<ClientData.Compliance.ThresholdHistoryShort> LoadThresholdHistory(int? thresholdHistoryId)
        {
            var data = _mp5Db.sp_ListThresholdHistory(thresholdHistoryId)
                .Select(x => new ClientData.Compliance.ThresholdHistoryShort(x));

            return data.ToList();
        }

        /// <summary>
        /// The sample-point list methods that follow differ only in the procedure they call (by
        /// threshold, by threshold and rule, or unselected). Each wraps rows in the same
        /// SamplePoint type and materialises the list before returning.
        /// </summary>
        public List<ClientData.SitesSamplePoints.SamplePoint> ListSamplePointByThreshold(int? thresholdId)
        {
            var data = _mp5Db.sp_ListSamplePointByThreshold(thresholdId)
                .Select(x => new ClientData.SitesSamplePoints.SamplePoint(x));

            return data.ToList();
        }

        public List<ClientData.SitesSamplePoints.SamplePoint> ListSamplePointByThresholdRule(int? thresholdId,int thresholdRuleId)
        {
            var data = _mp5Db.sp_ListSamplePointByThresholdRule(thresholdId,thresholdRuleId)
                .Select(x => new ClientData.SitesSamplePoints.SamplePoint(x));

            return data.ToList();
        }

        public List<ClientData.SitesSamplePoints.SamplePoint> ListSamplePointByThresholdUnselected(int? thresholdId)
        {
            var data = _mp5Db.sp_ListSamplePointByThresholdUnselected(thresholdId)
                .Select(x => new ClientData.SitesSamplePoints.SamplePoint(x));

            return data.ToList();
        }

        /// <summary>
        /// Groups currently attached to the threshold; Threshold_ListGroupUnselected below returns
        /// the complementary list from a sibling procedure, with the same row shape.
        /// </summary>
        public List<ClientData.Compliance.Threshold_GroupShort> Threshold_ListGroup(int? thresholdId)
        {
            var data = _mp5Db.usp_Threshold_ListGroup(thresholdId)
                .Select(x => new ClientData.Compliance.Threshold_GroupShort(x));

            return data.ToList();
        }

        public List<ClientData.Compliance.Threshold_GroupShort> Threshold_ListGroupUnselected(int? thresholdId)
        {
            var data = _mp5Db.usp_Threshold_ListGroupUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.Threshold_GroupShort(x));

            return data.ToList();
        }

        /// <summary>
        /// Selected and unselected variable lists for a threshold, and selected variables for one
        /// rule within it, all mapped to the shared Variable client type.
        /// </summary>
        public List<ClientData.Variables.Variable> ComplianceGrid_ListVariableByThresholdUnselected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdUnselected(thresholdId)
                .Select(x => new ClientData.Variables.Variable(x));

            return data.ToList();
        }
        public List<ClientData.Variables.Variable> ComplianceGrid_ListVariableByThresholdSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdSelected(thresholdId)
                .Select(x => new ClientData.Variables.Variable(x));

            return data.ToList();
        }

        public List<ClientData.Variables.Variable> ComplianceGrid_ListVariableByThresholdRuleSelected(int thresholdId , int thresholdRuleId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdRuleSelected(thresholdId , thresholdRuleId)
                .Select(x => new ClientData.Variables.Variable(x));

            return data.ToList();
        }

        /// <summary>
        /// Suite lists for a threshold come in selected and unselected pairs, like the group,
        /// data-source, sample-type and data-qualifier methods that follow.
        /// </summary>
        public List<ClientData.Variables.SuiteShort> Threshold_ListSuite(int? thresholdId)
        {
            var data = _mp5Db.usp_Threshold_ListSuite(thresholdId)
                .Select(x => new ClientData.Variables.SuiteShort(x));

            return data.ToList();
        }

        public List<ClientData.Variables.SuiteShort> Threshold_ListSuiteUnselected(int? thresholdId)
        {
            var data = _mp5Db.usp_Threshold_ListSuiteUnselected(thresholdId)
                .Select(x => new ClientData.Variables.SuiteShort(x));

            return data.ToList();
        }

        public List<ClientData.DataSources.DataSourceShort> ThresholdListDataSourcesSelected(int? thresholdId)
        {
            var data = _mp5Db.ThresholdListDataSourcesSelected(thresholdId)
                .Select(x => new ClientData.DataSources.DataSourceShort(x));

            return data.ToList();
        }

        public List<ClientData.DataSources.DataSourceShort> ThresholdListDataSourcesUnselected(int? thresholdId)
        {
            var data = _mp5Db.ThresholdListDataSourcesUnselected(thresholdId)
                .Select(x => new ClientData.DataSources.DataSourceShort(x));

            return data.ToList();
        }

        /// <summary>
        /// Although the return type is IEnumerable, the result is already a List, so the procedure
        /// has run before the method returns.
        /// </summary>
        public IEnumerable<ClientData.Compliance.ThresholdDataSourceFamilyShort> ThresholdListDataSourceFamilies(int? thresholdId)
        {
            var data = _mp5Db.ThresholdListDataSourceFamily(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdDataSourceFamilyShort(x));

            return data.ToList();
        }

        public IEnumerable<ClientData.Compliance.ThresholdDataSourceFamilyShort> ThresholdListDataSourceFamiliesUnselected(int? thresholdId)
        {
            var data = _mp5Db.ThresholdListDataSourceFamilyUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdDataSourceFamilyShort(x));

            return data.ToList();
        }

        public List<ClientData.SitesSamplePoints.SampleTypeShort> ComplianceGrid_ListSampleTypeSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListSampleTypeSelected(thresholdId)
                .Select(x => new ClientData.SitesSamplePoints.SampleTypeShort(x));

            return data.ToList();
        }

        public List<ClientData.SitesSamplePoints.SampleTypeShort> ComplianceGrid_ListSampleTypeUnselected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListSampleTypeUnselected(thresholdId)
                .Select(x => new ClientData.SitesSamplePoints.SampleTypeShort(x));

            return data.ToList();
        }

        public List<ClientData.DataQualifierShort> ComplianceGrid_ListDataQualifierSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListDataQualifierSelected(thresholdId)
                .Select(x => new ClientData.DataQualifierShort(x));

            return data.ToList();
        }

        public List<ClientData.DataQualifierShort> ComplianceGrid_ListDataQualifierUnselected(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListDataQualifierUnselected(thresholdId)
                .Select(x => new ClientData.DataQualifierShort(x));

            return data.ToList();
        }
        /// <summary>
        /// Lists the rules of one threshold as ThresholdRuleShort items, in the order the procedure
        /// returns them.
        /// </summary>
        public List<ClientData.Compliance.ThresholdRuleShort> ThresholdRule_List(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_List(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRuleShort(x));

            return data.ToList();
        }

        /// <summary>
        /// Unselected sample points narrowed by free text. The text is handed to the procedure as
        /// is, so the procedure decides how it matches.
        /// </summary>
        public List<ClientData.SitesSamplePoints.SiteGroupSamplePointShortForSearch> ListSamplePointByThresholdUnselectedFastForSearch(int?
            thresholdId, string text)
        {
            var data = _mp5Db.sp_ListSamplePointByThresholdUnselectedFastForSearch(thresholdId, text).
                Select(x => new ClientData.SitesSamplePoints.SiteGroupSamplePointShortForSearch(x));

            return data.ToList();
        }
        /// <summary>
        /// Unselected variables narrowed by free text, in the search-oriented
        /// VariableSuiteVariableShortForSearch shape.
        /// </summary>
        public List<ClientData.Variables.VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdUnselectedForSearch(int? thresholdId, string text)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdUnselectedForSearch(thresholdId, text)
                .Select(x => new ClientData.Variables.VariableSuiteVariableShortForSearch(x));

            return data.ToList();
        }

        /// <summary>
        /// Sample points for a group, optionally narrowed by site. Both ids are nullable and go to
        /// the procedure unchanged.
        /// </summary>
        public List<global::BOL.ClientData.SiteGroupSamplePointFastShort> ListSamplePointByGroupFast(int? groupId, int? siteId)
        {
            var data = _mp5Db.sp_ListSamplePointByGroupFast(groupId, siteId)
                .Select(x => new global::BOL.ClientData.SiteGroupSamplePointFastShort(x));

            return data.ToList();
        }
        /// <summary>
        /// Variables belonging to a suite, in the same search shape as the variable search results
        /// above.
        /// </summary>
        public List<ClientData.Variables.VariableSuiteVariableShortForSearch> ListVariableBySuite(int? suiteId)
        {
            var data = _mp5Db.sp_ListVariableBySuite(suiteId)
                .Select(sites => new ClientData.Variables.VariableSuiteVariableShortForSearch(sites));

            return data.ToList();
        }

        /// <summary>
        /// Calls the same unselected-variables procedure as
        /// ComplianceGrid_ListVariableByThresholdUnselected but maps rows to the lighter search
        /// type. The Selected variant below pairs with its counterpart in the same way.
        /// </summary>
        public List<ClientData.Variables.VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdUnselectedFast(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdUnselected(thresholdId)
                .Select(x => new ClientData.Variables.VariableSuiteVariableShortForSearch(x));

            return data.ToList();
        }
        public List<ClientData.Variables.VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdSelectedFast(int? thresholdId)
        {
            var data = _mp5Db.usp_ComplianceGrid_ListVariableByThresholdSelected(thresholdId)
                .Select(x => new ClientData.Variables.VariableSuiteVariableShortForSearch(x));

            return data.ToList();
        }
        /// <summary>
        /// Data sources of one source family. A null family id becomes 0 before the call.
        /// </summary>
        public IEnumerable<ClientData.DataSources.DataSourceShort> ListSourceByFamily(int? sourceFamilyId)
        {
            var data =
                _mp5Db.GetDataSourceFamilyDataSources(sourceFamilyId ?? 0)
                .Select(x => new ClientData.DataSources.DataSourceShort(x));

            // The Select is not materialised, so the mapping runs only when the caller enumerates
            // the result, and again on each further enumeration.
            return data;
        }
        /// <summary>
        /// Builds an 8-character caption by picking each character independently from a
        /// 62-character alphabet with the supplied Random.
        /// </summary>
        private static string RandomString(Random r)
        {
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder randomStringBuilder = new StringBuilder();
            int length = 8;
            // Runs for i = 1 through 8. r.Next(0, 62) returns an index from 0 to 61, so every
            // position of the alphabet can be picked; an index of 0 yields 'A' and 61 yields '9'.
            for (int i = 1; i <= length; i++)
            {
                int randomIndex = r.Next(0, alphabet.Length);
                randomStringBuilder.Append(alphabet.Substring(randomIndex, 1));
            }

            return randomStringBuilder.ToString();
        }
        /// <summary>
        /// Saves a threshold through a separately opened context that the using block disposes,
        /// rather than through the shared field. thresholdId is a caller-built SqlParameter, so its
        /// direction and any value written back are the caller's concern.
        /// </summary>
        public void SaveThreshold(SqlParameter thresholdId, string longName, string shortName, int? updateUserId, DateTime? dateTimeUpdate,
          string comment, bool? isComplianceGrid, bool? includeAllVariables, bool? includeAllSamplePoints, bool? includeAllSources,
          bool? includeAllSampleTypes, bool? includeAllDataQualifiers)
        {
            var settings = new Settings();

            using (var db = DalManager.MP5DAL(settings.CurrentDatabaseID))
            {
                db.sp_SaveThreshold(thresholdId, longName, shortName, updateUserId, dateTimeUpdate, comment, isComplianceGrid, includeAllVariables, includeAllSamplePoints, includeAllSources, includeAllSampleTypes, includeAllDataQualifiers);
            }
        }
        /// <summary>
        /// Copies the settings of a saved selection into a threshold. The recalc flag is passed to
        /// the procedure unchanged.
        /// </summary>
        public void ComplianceGrid_CopyFromSelection(int? selectionId, int? thresholdId, bool? recalcThresholdsIfNeeded)
        {
            _mp5Db.usp_ComplianceGrid_CopyFromSelection(selectionId, thresholdId, recalcThresholdsIfNeeded);
        }

        /// <summary>
        /// Creates a temporary compliance-grid threshold and, if it got an id, fills it from a
        /// selection. Returns the new id, or whatever non-positive value came back, so the caller
        /// can tell whether the copy ran.
        /// </summary>
        public int SaveThresholdAndCopyFromSelection(int? selectionId)
        {
            var settings = new Settings();
            // A new Random per call is seeded from the clock, so captions from two calls made very
            // close together can repeat.
            var r = new Random();
            string caption = RandomString(r);
            // The "Temp Name [" prefix is the marker that GetThresholds filters on and that
            // Threshold_CleanFromTempFoldersYouCreated searches for. Changing it here without
            // changing both of those would make temporary thresholds visible and leave them
            // behind. Example: caption "aB3xY9Qz" gives "Temp Name [aB3xY9Qz]".
            var thrName = "Temp Name [" + caption + "]";
            // The parameter starts at 0 and is InputOutput, so the procedure can write the new
            // threshold id back into it and the id can be read after the call.
            var thresholdIdParam = DataDBContext.CreateSqlParameter("plThresholdId", 0, System.Data.SqlDbType.Int);
            thresholdIdParam.Direction = System.Data.ParameterDirection.InputOutput;
            // The same temporary name is used as both the long and the short name. The update time
            // is null, which is one of the conditions the temp clean-up uses to find unsaved
            // thresholds; the compliance-grid flag is true and every include-all flag is false.
            _mp5Db.sp_SaveThreshold(thresholdIdParam, thrName, thrName, settings.MP5UserID, default(DateTime?), "",
                true, false, false, false, false, false);

            // Reads the id that the procedure wrote back into the parameter.
            int thresholdId = (int)(thresholdIdParam.Value);

            // Copies only when a positive id came back, so a failed save never copies selection
            // data into threshold 0.
            if (thresholdId > 0)
            {
                ComplianceGrid_CopyFromSelection(selectionId, thresholdId, false);
            }

            return thresholdId;
        }

        /// <summary>
        /// Clears breach records for a threshold. Returns a one-item list: 1 on success, or 0 if
        /// the procedure threw.
        /// </summary>
        public List<int> ThresholdBreach_ClearThreshold(int thresholdId)
        {
            List<int> result = new List<int>();
            try
            {
                _mp5Db.usp_ThresholdBreach_ClearThreshold(thresholdId);
                result.Add(1);
            }
            catch (Exception)
            {
                // The exception is swallowed, so callers such as ClearThresholdObjectIfNotSaved go
                // on even when clearing fails.
                result.Add(0);
            }

            return result;
        }
        /// <summary>
        /// Deletes a threshold through sp_DeleteThreshold with the given user and status byte, and
        /// returns nothing.
        /// </summary>
        public void DeleteThreshold(int? thresholdId, int? updateUserId, byte? statusId)
        {
            _mp5Db.sp_DeleteThreshold(thresholdId, updateUserId, statusId);
        }

        /// <summary>
        /// Discards a threshold that was never saved: breaches first, then the threshold row, then
        /// any favourite entry.
        /// </summary>
        public void ClearThresholdObjectIfNotSaved(int thresholdId, int? updateUserId)
        {
            // Runs before the delete so that breach data is cleared while the threshold still
            // exists. The returned list is ignored, so a failed clear does not stop the delete.
            ThresholdBreach_ClearThreshold(thresholdId);
            // Status 1 is passed as a fixed value for this discard path.
            DeleteThreshold(thresholdId, updateUserId, 1);
            // "THRHD" is the favourites key used for thresholds; DeleteThresholdFull uses it too.
            _mp5Db.RemoveFromFavourites("THRHD", thresholdId);
        }
        /// <summary>
        /// Saves a threshold and all of its selection lists in one procedure call and returns the
        /// procedure's result rows. The list arguments are passed through in whatever form the
        /// parameters object carries them. Unlike the rule save, exceptions are not caught here.
        /// </summary>
        public List<ClientData.Compliance.ThresholdSaveUpdateResult> ThresholdObject_SaveOneGo(Domain.Thresholds.ThresholdSaveOneGoParameters thresholdSaveOneGoParameters)
        {
            // A null parameters object is rejected before any database work.
            if (thresholdSaveOneGoParameters == null) throw new ArgumentNullException(nameof(thresholdSaveOneGoParameters));
            List<ClientData.Compliance.ThresholdSaveUpdateResult> results = new List<ClientData.Compliance.ThresholdSaveUpdateResult>();

            var data = _mp5Db.sproc_WEB_ThresholdObject_SaveOneGo(thresholdSaveOneGoParameters.PslongName,
                thresholdSaveOneGoParameters.PsshortName,
                thresholdSaveOneGoParameters.Pscomment,
                thresholdSaveOneGoParameters.BAllSamplePoints, thresholdSaveOneGoParameters.BAllVariables,
                thresholdSaveOneGoParameters.BAllSources,
                thresholdSaveOneGoParameters.BAllSampleTypes, thresholdSaveOneGoParameters.BAllDataQualifiers,
                thresholdSaveOneGoParameters.UpdateUserId,
                thresholdSaveOneGoParameters.Plistsvariables, thresholdSaveOneGoParameters.Plistsuites,
                thresholdSaveOneGoParameters.Plistsamplepoints, thresholdSaveOneGoParameters.Plistgroups,
                thresholdSaveOneGoParameters.Plistsources, thresholdSaveOneGoParameters.Plistsourcegroups,
                thresholdSaveOneGoParameters.Plistsampletypes, thresholdSaveOneGoParameters.Plistdataqualifier,
                thresholdSaveOneGoParameters.RestoreName, thresholdSaveOneGoParameters.IdParam).
                Select(x => new ClientData.Compliance.ThresholdSaveUpdateResult(x));

            results = data.ToList();
            return results;
        }

        /// <summary>
        /// Creates a level type. The return value and the ref argument always end up equal: -1 when
        /// the name is already taken, otherwise the id written back by the save procedure (0 if
        /// none came back).
        /// </summary>
        public int SaveNewLevelType(string name, int category, string comments, ref int thresholdLevelTypeId)
        {
            // The incoming ref value seeds the InputOutput parameter, so the procedure receives it
            // and can overwrite it with the saved id.
            var thresholdLevelTypeIdParam = DataDBContext.CreateSqlParameter("plThresholdLevelTypeID", thresholdLevelTypeId, System.Data.SqlDbType.Int);
            thresholdLevelTypeIdParam.Direction = System.Data.ParameterDirection.InputOutput;

            // Exact, whole-name match against every existing level type. Comparison rules such as
            // case sensitivity depend on the database collation.
            var typeNameExists = _mp5Db.tlkpThresholdLevelTypes.Where(t => t.sThresholdLevelType == name).Any();
            if (typeNameExists)
            {
                // -1 is the duplicate-name signal; the ref argument is overwritten with it as
                // well.
                thresholdLevelTypeId = -1;
                return thresholdLevelTypeId;
            }
            else
            {
                _mp5Db.usp_ThresholdLevelType_Save(thresholdLevelTypeIdParam, name, comments, category);

                // Converts the written-back value with the invariant culture. A DBNull value would
                // make this conversion throw.
                thresholdLevelTypeId = Convert.ToInt32(thresholdLevelTypeIdParam.Value, CultureInfo.InvariantCulture);
                // Both branches return the same number as the ref argument; 0 means the procedure
                // produced no id.
                if (thresholdLevelTypeId != 0)
                {
                    return thresholdLevelTypeId;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Updates an existing level type. Returns -1 on a name clash with another type, otherwise
        /// the id passed in. The written-back parameter value is not read on this path.
        /// </summary>
        public int SaveExistingLevelType(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, int thresholdLevelTypeId, string name, int category, bool applyToExisting, string comments)
        {
            var thresholdLevelTypeIdParam = DataDBContext.CreateSqlParameter("plThresholdLevelTypeID", thresholdLevelTypeId, System.Data.SqlDbType.Int);
            thresholdLevelTypeIdParam.Direction = System.Data.ParameterDirection.InputOutput;

            // Excludes the row being edited, so saving a type under its own unchanged name is not
            // a clash. Example: renaming type 5 to a name held only by type 5 passes; a name held
            // by type 7 returns -1.
            var typeNameExists = _mp5Db.tlkpThresholdLevelTypes.Where(t => t.sThresholdLevelType == name && t.lThresholdLevelTypeID != thresholdLevelTypeId).Any();
            if (typeNameExists)
            {
                thresholdLevelTypeId = -1;
                return thresholdLevelTypeId;
            }
            else
            {
                // Saves through the same procedure as SaveNewLevelType; here the parameter carries
                // the existing id.
                _mp5Db.usp_ThresholdLevelType_Save(thresholdLevelTypeIdParam, name, comments, category);

                // Only when asked to apply the change to existing data are threshold levels of
                // this type renamed, using the desktop user id from the principal for the update.
                if (applyToExisting)
                {
                    _mp5Db.AutoRenameThresholdLevelsByType(thresholdLevelTypeId, userPrincipalities.GetDesktopUserId());
                }
            }
            return thresholdLevelTypeId;
        }

        /// <summary>
        /// Returns the details of one level type, or null when no row has that id. The returned ID
        /// is the argument itself, not a column read back.
        /// </summary>
        public ClientData.Compliance.ThresholdLevelTypeDetails GetThresholdLevelTypeDetails(int id)
        {
            var data = _mp5Db.tlkpThresholdLevelTypes.Where(t => t.lThresholdLevelTypeID == id).Select(t => new ClientData.Compliance.ThresholdLevelTypeDetails
            {
                ID = id,
                Comments = t.sComment,
                Name = t.sThresholdLevelType,
                CategoryID = t.lImportance.Value
            }).FirstOrDefault();

            return data;
        }

        /// <summary>
        /// Deletes the level type first, then its favourite entry under the "THRLT" key, so a
        /// failing delete leaves favourites untouched.
        /// </summary>
        public void DeleteThresholdLevelType(int id)
        {
            _mp5Db.usp_ThresholdLevelType_Delete(id);
            _mp5Db.RemoveFromFavourites("THRLT", id);
        }

        /// <summary>
        /// Assembles dates, times and byte codes from the string and nullable fields of the
        /// parameters object, then saves a rule with all its selections in one procedure call. Any
        /// exception from that call comes back as a one-item list built from the message.
        /// </summary>
        public List<ClientData.Compliance.ThresholdRuleSaveUpdateResult> ThresholdRuleObject_SaveOneGo(Domain.Thresholds.ThresholdRuleSaveOneGoParameters thresholdRuleSaveOneGoParameters)
        {
            DateTime? dtStartDate = null;
            DateTime? dtEndDate = null;
            DateTime? dtFilterStartTimeTwo = null;
            DateTime? dtFilterEndTimeTwo = null;
            // PdtStartDate serves only as a presence flag; the date is rebuilt from the separate
            // year, month, day, hour, minute and second strings.
            if (!string.IsNullOrWhiteSpace(thresholdRuleSaveOneGoParameters.PdtStartDate))
            {
                try
                {
                    // The month string is read as zero-based and shifted up by one: "0" becomes
                    // January and "11" becomes December. "12" gives month 13, which the DateTime
                    // constructor rejects, and the catch then takes over.
                    dtStartDate = new DateTime(int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateYear, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateMonth, CultureInfo.InvariantCulture) + 1,
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateDay, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateHours, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateMinutes, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtStartDateSeconds, CultureInfo.InvariantCulture));
                }
                catch
                {
                    // Any parse or range failure, including a null or blank part, replaces the
                    // start with this fixed early date instead of leaving it null.
                    dtStartDate = new DateTime(1900, 1, 1, 0, 0, 0);
                }
            }
            if (!string.IsNullOrWhiteSpace(thresholdRuleSaveOneGoParameters.PdtEndDate))
            {
                try
                {
                    dtEndDate = new DateTime(int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateYear, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateMonth, CultureInfo.InvariantCulture) + 1,
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateDay, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateHours, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateMinutes, CultureInfo.InvariantCulture),
                    int.Parse(thresholdRuleSaveOneGoParameters.PdtEndDateSeconds, CultureInfo.InvariantCulture));
                }
                catch
                {
                    // A failed end date falls back to a far-future value, so the rule behaves as
                    // having no practical end rather than as ending at once.
                    dtEndDate = new DateTime(3000, 1, 1, 0, 0, 0);
                }
            }
            // Filter times are built only when PbFilterTime is true; for null or false both stay
            // null whatever strings were supplied.
            if (thresholdRuleSaveOneGoParameters.PbFilterTime != null)
            {
                if (thresholdRuleSaveOneGoParameters.PbFilterTime == true)
                {
                    if (!string.IsNullOrWhiteSpace(thresholdRuleSaveOneGoParameters.PdtFilterStartTime))
                    {
                        try
                        {
                            // The time is fixed on a constant day in 1900, so only its hour,
                            // minute and second carry meaning.
                            dtFilterStartTimeTwo = new DateTime(1900, 1, 1, int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterStartTimeHours, CultureInfo.InvariantCulture),
                            int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterStartTimeMinutes, CultureInfo.InvariantCulture),
                            int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterStartTimeSeconds, CultureInfo.InvariantCulture));
                        }
                        catch
                        {
                            // A bad time part collapses to midnight rather than to null.
                            dtFilterStartTimeTwo = new DateTime(1900, 1, 1, 0, 0, 0);
                        }
                    }
                }
            }
            // The end time is handled exactly like the start time above, with the same midnight
            // fallback on a bad part.
            if (thresholdRuleSaveOneGoParameters.PbFilterTime != null)
            {
                if (thresholdRuleSaveOneGoParameters.PbFilterTime == true)
                {
                    if (!string.IsNullOrWhiteSpace(thresholdRuleSaveOneGoParameters.PdtFilterEndTime))
                    {
                        try
                        {
                            dtFilterEndTimeTwo = new DateTime(1900, 1, 1, int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterEndTimeHours, CultureInfo.InvariantCulture),
                            int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterEndTimeMinutes, CultureInfo.InvariantCulture),
                            int.Parse(thresholdRuleSaveOneGoParameters.PdtFilterEndTimeSeconds, CultureInfo.InvariantCulture));
                        }
                        catch
                        {
                            dtFilterEndTimeTwo = new DateTime(1900, 1, 1, 0, 0, 0);
                        }
                    }
                }
            }
            List<ClientData.Compliance.ThresholdRuleSaveUpdateResult> results = new List<ClientData.Compliance.ThresholdRuleSaveUpdateResult>();
            // These byte codes start as null and are filled from the parameters object just below.
            byte? pyConsecutiveBreachMode = null;
            byte? pyConsecutiveBreachCount = null;
            byte? comparisonType = null;
            byte? comparisonOperator = null;
            byte? comparisonLocationMapping = null;
            byte? numericFilterLocationMapping = null;
            byte? numericFilter = null;
            byte? numericFilterType = null;

            // Each code keeps null when the source is null and is otherwise converted to byte?.
            // PyConsecutiveBreachPeriod is what feeds the consecutive-breach count.
            pyConsecutiveBreachMode = thresholdRuleSaveOneGoParameters.PyConsecutiveBreachMode == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyConsecutiveBreachMode;
            pyConsecutiveBreachCount = thresholdRuleSaveOneGoParameters.PyConsecutiveBreachPeriod == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyConsecutiveBreachPeriod;
            comparisonType = thresholdRuleSaveOneGoParameters.PyComparisonType == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyComparisonType;
            comparisonOperator = thresholdRuleSaveOneGoParameters.PyComparisonOperator == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyComparisonOperator;
            comparisonLocationMapping = thresholdRuleSaveOneGoParameters.PyComparisonLocationMapping == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyComparisonLocationMapping;
            numericFilterLocationMapping = thresholdRuleSaveOneGoParameters.PyNumericFilterLocationMapping == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyNumericFilterLocationMapping;
            numericFilter = thresholdRuleSaveOneGoParameters.PyNumericFilter == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyNumericFilter;
            numericFilterType = thresholdRuleSaveOneGoParameters.PyNumericFilterType == null ? null : (byte?)thresholdRuleSaveOneGoParameters.PyNumericFilterType;

            // The try covers only the procedure call and the two month parses inside its argument
            // list, so a failure there becomes an error result rather than an exception.
            try
            {
                // The start and end month strings are parsed as plain bytes, with no one-based
                // shift; a null or non-numeric month throws and ends up in the catch.
                var data = _mp5Db.sproc_WEB_ThresholdRuleObject_SaveOneGo(thresholdRuleSaveOneGoParameters.ThresholdRuleId,
                    thresholdRuleSaveOneGoParameters.ThresholdId, thresholdRuleSaveOneGoParameters.PsRuleName,
                    thresholdRuleSaveOneGoParameters.ThresholdLevelTypeId, thresholdRuleSaveOneGoParameters.PlConsecutiveBreaches,
                    thresholdRuleSaveOneGoParameters.PlConsecutiveBreachWindow, comparisonType,
                    thresholdRuleSaveOneGoParameters.ComparisonObjectId, comparisonOperator,
                    thresholdRuleSaveOneGoParameters.PyComparisonInterpolation, comparisonLocationMapping,
                    thresholdRuleSaveOneGoParameters.ComparisonSamplePointId, dtStartDate,
                    dtEndDate, thresholdRuleSaveOneGoParameters.PbFilterTime, dtFilterStartTimeTwo,
                    dtFilterEndTimeTwo, thresholdRuleSaveOneGoParameters.PbFilterMonth,
                    byte.Parse(thresholdRuleSaveOneGoParameters.PyStartMonth, CultureInfo.InvariantCulture),
                    byte.Parse(thresholdRuleSaveOneGoParameters.PyEndMonth, CultureInfo.InvariantCulture),
                    thresholdRuleSaveOneGoParameters.PbFilterMonday,
                    thresholdRuleSaveOneGoParameters.PbFilterTuesday, thresholdRuleSaveOneGoParameters.PbFilterWednesday,
                    thresholdRuleSaveOneGoParameters.PbFilterThursday,
                    thresholdRuleSaveOneGoParameters.PbFilterFriday, thresholdRuleSaveOneGoParameters.PbFilterSaturday,
                    thresholdRuleSaveOneGoParameters.PbFilterSunday,
                    numericFilter, thresholdRuleSaveOneGoParameters.NumericFilterObjectId,
                    numericFilterType,
                    thresholdRuleSaveOneGoParameters.PdFilterLow, thresholdRuleSaveOneGoParameters.PdFilterHigh,
                    thresholdRuleSaveOneGoParameters.PyNumericFilterInterpolation,
                    numericFilterLocationMapping,
                    thresholdRuleSaveOneGoParameters.NumericFilterSamplePointId, thresholdRuleSaveOneGoParameters.PbAllVariables,
                    thresholdRuleSaveOneGoParameters.PbAllSamplePoints,
                    thresholdRuleSaveOneGoParameters.PbAllSources, thresholdRuleSaveOneGoParameters.PbAllSampleTypes,
                    thresholdRuleSaveOneGoParameters.PbAllDataQualifiers,
                    thresholdRuleSaveOneGoParameters.UpdateUserId,
                    pyConsecutiveBreachMode, pyConsecutiveBreachCount,
                    thresholdRuleSaveOneGoParameters.CbArraySelectedVariables,
                    thresholdRuleSaveOneGoParameters.CbArraySelectedSources,
                    thresholdRuleSaveOneGoParameters.CbArraySelectedSampleTypes,
                    thresholdRuleSaveOneGoParameters.CbArraySelectedDataQualifiers,
                    thresholdRuleSaveOneGoParameters.DdlArraySelectedSamplePoints,
                    thresholdRuleSaveOneGoParameters.DdlArraySelectedSamplePointsRelatedLocations,
                    thresholdRuleSaveOneGoParameters.DdlArraySelectedSamplePointsRelatedLocationsFilter,
                    thresholdRuleSaveOneGoParameters.DdlArraySelectedSamplePointsRelatedLocationsCompare,
                    thresholdRuleSaveOneGoParameters.DdlArraySelectedFilterConstaints,
                    thresholdRuleSaveOneGoParameters.OriginatingThresholdRuleIdIfRequestingCopy, thresholdRuleSaveOneGoParameters.OrderNumber).
                    Select(x => new ClientData.Compliance.ThresholdRuleSaveUpdateResult(x));

                results = data.ToList();
            }

            catch (Exception exp)
            {
                // The error result is built from the exception message alone; results is still
                // empty at this point, so the list holds only that item.
                ClientData.Compliance.ThresholdRuleSaveUpdateResult tempResult = new ClientData.Compliance.ThresholdRuleSaveUpdateResult(exp.Message);
                results.Add(tempResult);
            }
            return results;
        }

        /// <summary>
        /// Lists the filter entries selected for a rule. The Select is deferred, so the procedure's
        /// rows are mapped on each enumeration by the caller.
        /// </summary>
        public IEnumerable<ClientData.Compliance.ThresholdRule_FilterList> ComplianceGrid_ThresholdRule_ListFilterListSelected(int? thresholdRuleId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListFilterListSelected(thresholdRuleId)
                .Select(x => new ClientData.Compliance.ThresholdRule_FilterList(x));

            return data;
        }

        /// <summary>
        /// Loads a rule and, when exactly one row comes back, fills its display fields: names for
        /// referenced variables and sample points, split date and time parts, and formatted
        /// strings.
        /// </summary>
        public List<ClientData.Compliance.ThresholdRule> ComplianceGrid_ThresholdRule_Load(int? thresholdRuleId)
        {
            var getThresholdRuleObjectData = _mp5Db.usp_ThresholdRule_Load(thresholdRuleId)
                .Select(x => new ClientData.Compliance.ThresholdRule(x));

            var thresholdRules = getThresholdRuleObjectData.ToList();
            // Zero or several rows are returned untouched, so every step below can safely address
            // thresholdRules[0].
            if (thresholdRules.Count != 1)
            {
                return thresholdRules;
            }

            // Copies the id into a local so that the query below filters on a plain nullable
            // value.
            int? cId = thresholdRules[0].lComparisonObjectID; 
            // Comparison type 1 means the comparison object id refers to a variable. A missing
            // variable yields "Error" rather than an exception.
            if (thresholdRules[0].yComparisonType == 1)
            {
                var variable = _mp5Db.tblVariables.Where(x => x.lVariableID == cId).FirstOrDefault();
                thresholdRules[0].variableNameInGeneralTab = variable == null ? "Error" : variable.sShortName;
            }
            int? cSPId = thresholdRules[0].lComparisonSamplePointID;
            // Location mapping 1 means the comparison sample-point id is looked up; a missing
            // sample point also yields "Error".
            if (thresholdRules[0].yComparisonLocationMapping == 1)
            {
                var sp = _mp5Db.tblSamplePoints.Where(x => x.lSamplePointID == cSPId).FirstOrDefault();
                thresholdRules[0].samplePointNameInGeneralTab = sp == null ? "Error" : sp.sShortName;
            }

            // Splits the start date into parts. The month here is DateTime.Month, from 1 to 12.
            if (thresholdRules[0].dtStartDate != null)
            {
                thresholdRules[0].dtStartDateYear = thresholdRules[0].dtStartDate.Value.Year;
                thresholdRules[0].dtStartDateMonth = thresholdRules[0].dtStartDate.Value.Month;
                thresholdRules[0].dtStartDateDay = thresholdRules[0].dtStartDate.Value.Day;
                thresholdRules[0].dtStartDateHours = thresholdRules[0].dtStartDate.Value.Hour;
                thresholdRules[0].dtStartDateMinutes = thresholdRules[0].dtStartDate.Value.Minute;
                thresholdRules[0].dtStartDateSeconds = thresholdRules[0].dtStartDate.Value.Second;
                string startDateMonthString;
                // Pads single-digit parts with a leading zero; the same pattern repeats for day,
                // hour and minute.
                if (thresholdRules[0].dtStartDateMonth < 10)
                {
                    startDateMonthString = "0" + thresholdRules[0].dtStartDateMonth.ToString();
                }
                else { startDateMonthString = thresholdRules[0].dtStartDateMonth.ToString(); }
                string startDateDayString;

                if (thresholdRules[0].dtStartDateDay < 10)
                {
                    startDateDayString = "0" + thresholdRules[0].dtStartDateDay.ToString();
                }
                else { startDateDayString = thresholdRules[0].dtStartDateDay.ToString(); }
                string startDateHoursString;

                if (thresholdRules[0].dtStartDateHours < 10)
                {
                    startDateHoursString = "0" + thresholdRules[0].dtStartDateHours.ToString();
                }
                else { startDateHoursString = thresholdRules[0].dtStartDateHours.ToString(); }
                string startDateMinutesString;

                if (thresholdRules[0].dtStartDateMinutes < 10)
                {
                    startDateMinutesString = "0" + thresholdRules[0].dtStartDateMinutes.ToString();
                }
                else { startDateMinutesString = thresholdRules[0].dtStartDateMinutes.ToString(); }

                // The string has the form year-MM-dd HH:mm. The year is not padded and seconds are
                // left out. Example: month 3, day 7, 9 hours, 5 minutes give "-03-07 09:05" after
                // the year.
                thresholdRules[0].dtStartDateString = thresholdRules[0].dtStartDateYear + "-" + startDateMonthString +
                    "-" + startDateDayString + " " + startDateHoursString + ":" + startDateMinutesString;
            }
            else
            {
                // With no start date every part is zero and the string is empty, so the client
                // still receives a complete set of values.
                thresholdRules[0].dtStartDateYear = 0;
                thresholdRules[0].dtStartDateMonth = 0;
                thresholdRules[0].dtStartDateDay = 0;
                thresholdRules[0].dtStartDateHours = 0;
                thresholdRules[0].dtStartDateMinutes = 0;
                thresholdRules[0].dtStartDateSeconds = 0;
                thresholdRules[0].dtStartDateString = "";
            }
            // The end date goes through the same splitting and formatting, with zeros and an empty
            // string when it is null.
            if (thresholdRules[0].dtEndDate != null)
            {
                thresholdRules[0].dtEndDateYear = thresholdRules[0].dtEndDate.Value.Year;
                thresholdRules[0].dtEndDateMonth = thresholdRules[0].dtEndDate.Value.Month;
                thresholdRules[0].dtEndDateDay = thresholdRules[0].dtEndDate.Value.Day;
                thresholdRules[0].dtEndDateHours = thresholdRules[0].dtEndDate.Value.Hour;
                thresholdRules[0].dtEndDateMinutes = thresholdRules[0].dtEndDate.Value.Minute;
                thresholdRules[0].dtEndDateSeconds = thresholdRules[0].dtEndDate.Value.Second;
                string endDateMonthString;
                if (thresholdRules[0].dtEndDateMonth < 10)
                {
                    endDateMonthString = "0" + thresholdRules[0].dtEndDateMonth.ToString();
                }
                else { endDateMonthString = thresholdRules[0].dtEndDateMonth.ToString(); }
                string endDateDayString;

                if (thresholdRules[0].dtEndDateDay < 10)
                {
                    endDateDayString = "0" + thresholdRules[0].dtEndDateDay.ToString();
                }
                else { endDateDayString = thresholdRules[0].dtEndDateDay.ToString(); }
                string endDateHoursString;

                if (thresholdRules[0].dtEndDateHours < 10)
                {
                    endDateHoursString = "0" + thresholdRules[0].dtEndDateHours.ToString();
                }
                else { endDateHoursString = thresholdRules[0].dtEndDateHours.ToString(); }
                string endDateMinutesString;

                if (thresholdRules[0].dtEndDateMinutes < 10)
                {
                    endDateMinutesString = "0" + thresholdRules[0].dtEndDateMinutes.ToString();
                }
                else { endDateMinutesString = thresholdRules[0].dtEndDateMinutes.ToString(); }
                thresholdRules[0].dtEndDateString = thresholdRules[0].dtEndDateYear + "-" + endDateMonthString + "-" + endDateDayString + " " +
                    endDateHoursString + ":" + endDateMinutesString;
            }
            else
            {
                thresholdRules[0].dtEndDateYear = 0;
                thresholdRules[0].dtEndDateMonth = 0;
                thresholdRules[0].dtEndDateDay = 0;
                thresholdRules[0].dtEndDateHours = 0;
                thresholdRules[0].dtEndDateMinutes = 0;
                thresholdRules[0].dtEndDateSeconds = 0;
                thresholdRules[0].dtEndDateString = "";
            }
            // The filter start time is split only when time filtering is on and a time is stored;
            // its string is HH:mm, for example 8 hours 30 minutes gives "08:30".
            if (thresholdRules[0].bFilterTime == true && thresholdRules[0].dtFilterStartTime != null)
            {
                thresholdRules[0].dtFilterStartTimeHours = thresholdRules[0].dtFilterStartTime.Value.Hour;
                thresholdRules[0].dtFilterStartTimeMinutes = thresholdRules[0].dtFilterStartTime.Value.Minute;
                thresholdRules[0].dtFilterStartTimeSeconds = thresholdRules[0].dtFilterStartTime.Value.Second;
                string filterStartTimeHoursString;
                if (thresholdRules[0].dtFilterStartTimeHours < 10)
                {
                    filterStartTimeHoursString = "0" + thresholdRules[0].dtFilterStartTimeHours.ToString();
                }
                else { filterStartTimeHoursString = thresholdRules[0].dtFilterStartTimeHours.ToString(); }
                string filterStartTimeMinutesString;

                if (thresholdRules[0].dtFilterStartTimeMinutes < 10)
                {
                    filterStartTimeMinutesString = "0" + thresholdRules[0].dtFilterStartTimeMinutes.ToString();
                }
                else { filterStartTimeMinutesString = thresholdRules[0].dtFilterStartTimeMinutes.ToString(); }

                // Seconds are kept in their own field but not shown in the string.
                thresholdRules[0].dtFilterStartTimeString = filterStartTimeHoursString + ":" + filterStartTimeMinutesString;
            }
            else
            {
                // Time filtering off, or no stored time, resets the parts to zero and the string
                // to empty.
                thresholdRules[0].dtFilterStartTimeHours = 0;
                thresholdRules[0].dtFilterStartTimeMinutes = 0;
                thresholdRules[0].dtFilterStartTimeSeconds = 0;
                thresholdRules[0].dtFilterStartTimeString = "";
            }
            // The filter end time follows the same rules as the filter start time above.
            if (thresholdRules[0].bFilterTime == true && thresholdRules[0].dtFilterEndTime != null)
            {
                thresholdRules[0].dtFilterEndTimeHours = thresholdRules[0].dtFilterEndTime.Value.Hour;
                thresholdRules[0].dtFilterEndTimeMinutes = thresholdRules[0].dtFilterEndTime.Value.Minute;
                thresholdRules[0].dtFilterEndTimeSeconds = thresholdRules[0].dtFilterEndTime.Value.Second;
                string filterEndTimeHoursString;
                if (thresholdRules[0].dtFilterEndTimeHours < 10)
                {
                    filterEndTimeHoursString = "0" + thresholdRules[0].dtFilterEndTimeHours.ToString();
                }
                else { filterEndTimeHoursString = thresholdRules[0].dtFilterEndTimeHours.ToString(); }
                string filterEndTimeMinutesString;

                if (thresholdRules[0].dtFilterEndTimeMinutes < 10)
                {
                    filterEndTimeMinutesString = "0" + thresholdRules[0].dtFilterEndTimeMinutes.ToString();
                }
                else { filterEndTimeMinutesString = thresholdRules[0].dtFilterEndTimeMinutes.ToString(); }

                thresholdRules[0].dtFilterEndTimeString = filterEndTimeHoursString + ":" + filterEndTimeMinutesString;
            }
            else
            {
                thresholdRules[0].dtFilterEndTimeHours = 0;
                thresholdRules[0].dtFilterEndTimeMinutes = 0;
                thresholdRules[0].dtFilterEndTimeSeconds = 0;
                thresholdRules[0].dtFilterEndTimeString = "";
            }

            // Numeric filter 1 means the filter object id refers to a variable.
            int? nFOId = thresholdRules[0].lNumericFilterObjectID;
            try
            {
                if (thresholdRules[0].yNumericFilter == 1)
                {
                    var variableInFilterTab = _mp5Db.tblVariables.Where(x => x.lVariableID == nFOId).FirstOrDefault();
                    // When no variable matches, FirstOrDefault gives null and reading sShortName
                    // throws; the catch turns that, and any query error, into "Error".
                    thresholdRules[0].variableNameInFilterTab = variableInFilterTab.sShortName;
                }
            }
            catch (Exception) { thresholdRules[0].variableNameInFilterTab = "Error"; }

            int? nFSPId = thresholdRules[0].lNumericFilterSamplePointID;
            try
            {
                // Filter location mapping 1 looks up the filter sample point, with the same
                // "Error" fallback when it is missing or the query fails.
                if (thresholdRules[0].yNumericFilterLocationMapping == 1)
                {
                    var spInFilterTab = _mp5Db.tblSamplePoints.Where(x => x.lSamplePointID == nFSPId).FirstOrDefault();
                    thresholdRules[0].samplePointNameInFilterTab = spInFilterTab.sShortName;
                }
            }
            catch (Exception) { thresholdRules[0].samplePointNameInFilterTab = "Error"; }
            return thresholdRules;
        }

        /// <summary>
        /// Unselected variables, data sources, sample types, data qualifiers and sample points for
        /// the rules of a threshold; each list is materialised before it is returned.
        /// </summary>
        public List<ClientData.Compliance.ThresholdRule_ListVariableUnselected> ThresholdRule_ListVariableUnSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListVariableUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRule_ListVariableUnselected(x));

            return data.ToList();
        }

        public IEnumerable<ClientData.Compliance.ThresholdRuleListDataSourceUnselected> ThresholdRuleListDataSourceUnSelected(int? thresholdId)
        {
            var data = _mp5Db.ThresholdRuleListDataSourceUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRuleListDataSourceUnselected(x));

            return data.ToList();
        }

        public IEnumerable<ClientData.Compliance.ThresholdRule_ListSampleTypeUnselected> ThresholdRule_ListSampleTypeUnSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListSampleTypeUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRule_ListSampleTypeUnselected(x));

            return data.ToList();
        }
        public IEnumerable<ClientData.Compliance.ThresholdRule_ListDataQualifierUnselected> ThresholdRule_ListDataQualifierUnSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListDataQualifierUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRule_ListDataQualifierUnselected(x));

            return data.ToList();
        }

        public IEnumerable<ClientData.Compliance.ThresholdRule_ListSamplePointUnselected> ThresholdRule_ListSamplePointUnSelected(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListSamplePointUnselected(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRule_ListSamplePointUnselected(x));

            return data.ToList();
        }
        /// <summary>
        /// Selected sample points for the rules of a threshold in the "refined" shape, materialised
        /// like the lists above.
        /// </summary>
        public IEnumerable<ClientData.Compliance.ThresholdRule_ListSamplePointSelectedrefined> ThresholdRule_ListSamplePointSelectedRefined(int? thresholdId)
        {
            var data = _mp5Db.usp_ThresholdRule_ListSamplePointSelectedRefined(thresholdId)
                .Select(x => new ClientData.Compliance.ThresholdRule_ListSamplePointSelectedrefined(x));

            return data.ToList();
        }

        /// <summary>
        /// Returns a single "success" or "error". The rule row is read before the delete procedure
        /// runs. If that row, or its threshold id, is missing, the result is
        /// "error" even though the delete procedure already ran.
        /// </summary>
        public List<string> ThresholdRule_Delete(int? thresholdRuleId, bool? pbPermanent, int? statusId, int? updateUserId)
        {
            // The list always ends up holding exactly one entry.
            List<string> result = new List<string>();
            try
            {
                // Find looks the rule up by key before the delete, so its threshold id is still
                // known afterwards.
                var ruleWithId = _mp5Db.tblThresholdRules.Find(thresholdRuleId);
                _mp5Db.usp_ThresholdRule_Delete(thresholdRuleId, pbPermanent, statusId, updateUserId);
                // A null rule id becomes 0 for the favourites removal under the "THRRL" key.
                _mp5Db.RemoveFromFavourites("THRRL", thresholdRuleId.GetValueOrDefault());
                if (ruleWithId == null || ruleWithId.lThresholdID == null)
                {
                    result.Add("error");
                    return result;
                }

                int thresholdId = ruleWithId.lThresholdID.Value;
                // Re-runs the breach check on the parent threshold once the rule is gone, so its
                // breach results reflect the remaining rules.
                _mp5Db.usp_ThresholdBreach_CheckThreshold(thresholdId);
                result.Add("success");
            }
            catch (Exception)
            {
                    result.Add("error");
            }
            return result;
        }

        /// <summary>
        /// Resumes a rule by clearing its end date. An unknown id does nothing, and the update user
        /// is not changed.
        /// </summary>
        public void ThresholdRule_Resume(int thresholdRuleId)
        {
            var thresholdRuleObject = _mp5Db.tblThresholdRules.Where(r => r.lThresholdRuleID == thresholdRuleId).FirstOrDefault();
            if (thresholdRuleObject != null)
            {
                // A null end date is what makes a rule open-ended again; ThresholdRule_Pause sets
                // the opposite.
                thresholdRuleObject.dtEndDate = null;
                _mp5Db.SaveChanges();
            }
        }

        /// <summary>
        /// Pauses a rule by ending it just before today began. The computed moment is returned even
        /// when no rule matched.
        /// </summary>
        public DateTime ThresholdRule_Pause(int thresholdRuleId, int updateUserId)
        {
            // Local midnight today minus one second, so the end falls on the last second of the
            // previous day whatever time the call is made.
            var dt = DateTime.Now.Date.AddSeconds(-1);

            var thresholdRuleObject = _mp5Db.tblThresholdRules.Where(r => r.lThresholdRuleID == thresholdRuleId).FirstOrDefault();
            if (thresholdRuleObject != null)
            {
                thresholdRuleObject.dtEndDate = dt;
                thresholdRuleObject.lUpdateUserID = updateUserId;
                _mp5Db.SaveChanges();
            }
            return dt;
        }

        /// <summary>
        /// Hands over from a source rule to its newly created copy. Both rules are edited and
        /// committed together in one SaveChanges.
        /// </summary>
        public void ThresholdRule_Pause_FromCopy(int thresholdRuleIdFromCopy, int thresholdRuleIdCreated, DateTime startDate, DateTime endDate, int updateUserId)
        {
            // First, not FirstOrDefault: an unknown source id throws here before anything is
            // changed.
            var thresholdRuleObjectCopyFrom = _mp5Db.tblThresholdRules.Where(r => r.lThresholdRuleID == thresholdRuleIdFromCopy).First();
            // Only an open-ended rule, or one ending now or later, is cut off at the new end; a
            // rule that already ended in the past keeps its own end date.
            if (thresholdRuleObjectCopyFrom.dtEndDate == null || thresholdRuleObjectCopyFrom.dtEndDate >= DateTime.Now)
            {
                thresholdRuleObjectCopyFrom.dtEndDate = endDate;
                thresholdRuleObjectCopyFrom.lUpdateUserID = updateUserId;
            }

            // The copy gets the new start and no end, so it continues from where the source stops;
            // an unknown id throws here as well.
            var thresholdRuleObjectNew = _mp5Db.tblThresholdRules.Where(r => r.lThresholdRuleID == thresholdRuleIdCreated).First();
            thresholdRuleObjectNew.dtStartDate = startDate;
            thresholdRuleObjectNew.dtEndDate = null;
            thresholdRuleObjectNew.lUpdateUserID = updateUserId;

            // Saves both rules in one SaveChanges, so they are persisted together.
            _mp5Db.SaveChanges();
        }

        /// <summary>
        /// Checks, and when asked also deletes, the objects listed for a threshold. The id list
        /// string and object type go to the procedure unchanged; any exception comes back as a
        /// single ThresholdRuleFast holding the message.
        /// </summary>
        public List<ClientData.Compliance.ThresholdRuleFast> Threshold_CheckAndDelete(int? thresholdId, string ddlArraySelectedObjectIDs,
            int? pTypeOfObject, bool? bDoYouWantToDelete, int? mp5UserId)
        {
            try
            {
                var data = _mp5Db.sproc_WEB_Threshold_CheckAndDelete(thresholdId, ddlArraySelectedObjectIDs,
        pTypeOfObject, bDoYouWantToDelete, mp5UserId);
                return data.Select(x => new ClientData.Compliance.ThresholdRuleFast(x)).ToList();
            }

            catch (Exception exp)
            {
                List<ClientData.Compliance.ThresholdRuleFast> resultList = new List<ClientData.Compliance.ThresholdRuleFast>();
                ClientData.Compliance.ThresholdRuleFast result = new ClientData.Compliance.ThresholdRuleFast(exp.Message);
                resultList.Add(result);
                return resultList;
            }
        }

        /// <summary>
        /// Deletes a threshold through the web procedure, then re-runs its breach check and removes
        /// its favourite.
        /// </summary>
        public List<ClientData.Compliance.ThresholdSaveUpdateResult> DeleteThresholdFull(int? thresholdId, int? updateUserId, byte statusId)
        {
            List<ClientData.Compliance.ThresholdSaveUpdateResult> result;
            try
            {
                var data = _mp5Db.sproc_WEB_DeleteThreshold(thresholdId, updateUserId, statusId).
                    Select(x => new ClientData.Compliance.ThresholdSaveUpdateResult(x));

                result = data.ToList();
                // The result list is already materialised, so the delete procedure has run before
                // the breach check. If this call or the favourites removal throws, the catch
                // replaces the procedure's results with an error item even though the delete went
                // through.
                _mp5Db.usp_ThresholdBreach_CheckThreshold(thresholdId);
                _mp5Db.RemoveFromFavourites("THRHD", thresholdId.GetValueOrDefault());
            }
            catch (Exception exp)
            {
                // On any failure the caller gets a list with just one item built from the
                // exception message.
                result = new List<ClientData.Compliance.ThresholdSaveUpdateResult>();
                ClientData.Compliance.ThresholdSaveUpdateResult result2 = new ClientData.Compliance.ThresholdSaveUpdateResult(exp.Message);
                result.Add(result2);
            }
           
            return result;
        }

        /// <summary>
        /// Removes the current user's unsaved temporary thresholds straight from the table with
        /// Entity Framework.
        /// </summary>
        public void Threshold_CleanFromTempFoldersYouCreated()
        {
            Settings settings = new Settings();
            // A row qualifies only when all four hold: the temporary name marker, last updated by
            // this user, no update time (as written by SaveThresholdAndCopyFromSelection), and not
            // marked deleted. A temporary threshold that was later saved with an update time is
            // kept.
            var threshodlObjectsToBeDeleted = _mp5Db.tblThresholds.Where(x => x.sLongName.Contains("Temp Name [") &&
            x.lUpdateUserID == settings.MP5UserID && x.dtUpdate == null && x.bDeleted == false).ToList();

            // Rows are removed directly, not through DeleteThreshold, so no breach clearing or
            // favourites removal happens here.
            _mp5Db.tblThresholds.RemoveRange(threshodlObjectsToBeDeleted);

            // Save changes to the database
            _mp5Db.SaveChanges();
        }
        /// <summary>
        /// Returns the procedure's raw result rows for one rule cell of the grid, materialised,
        /// without wrapping them in client types.
        /// </summary>
        public IReadOnlyList<usp_ComplianceGrid_CellDetailsForRULE_Result> GetCellDetailsForRule(int thresholdId, int thresholdRuleId)
        {
            return _mp5Db.usp_ComplianceGrid_CellDetailsForRULE(thresholdId, thresholdRuleId).ToList();
        }

        /// <summary>
        /// Hands the threshold id to a procedure that copies data-source settings from its parent;
        /// nothing is returned.
        /// </summary>
        public void CopySourceSettingsForComplianceGridFromParent(int thresholdId)
        {
            _mp5Db.ThresholdGridCopyDataSourceSettingsFromParent(thresholdId);
        }
        /// <summary>
        /// Passes both nullable ids to sp_Update_ThresholdInstance unchanged.
        /// </summary>
        public void UpdateThresholdInstance(int? userId, int? thresholdLevelId)
        {
            _mp5Db.sp_Update_ThresholdInstance(userId, thresholdLevelId);
        }
        /// <summary>
        /// Runs the compliance-grid breach check for one threshold, the grid-specific counterpart
        /// of the breach checks used after deletes.
        /// </summary>
        public void CheckThresholdForComplianceBreaches(int thresholdId)
        {
            _mp5Db.usp_ThresholdBreach_CheckComplianceGrid(thresholdId);
        }
    }
}
