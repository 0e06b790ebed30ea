/*
 * Saves the edited cells of a threshold rule grid as threshold instances, then has
 * ComplianceGridManager refresh the grid. ThresholdRuleGrid carries parallel string arrays, and
 * the same index in each array describes one cell. Save makes one Threshold from the first cell
 * that has a level type and reuses it for every cell. It updates cells that already have an
 * instance id and creates instances for cells that do not. It then copies each fallback level or
 * new instance id into every cell with the same sample point and variable. After the loop it
 * copies source settings, updates instances and checks for compliance breaches.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;

namespace RENBEBEX.BOL.Managers
{
    public class ThresholdRuleGridManager : IThresholdRuleGridManager
    {
        private readonly ISettings _settings;

        public ThresholdRuleGridManager(ISettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Every array below is indexed up to the length of ThresholdLevelTypes, so each must be at
        /// least that long. The grid's arrays are changed in place.
        /// </summary>
        public void Save(ThresholdRuleGrid grid, int currentUserId)
        {
            Threshold objThreshold = null;
            var IsNewThresholdCreated = false;
            var strPlateadVariablesIDs = "";
            Hashtable populatedForMissedValuesVariables = new Hashtable();

            ComplianceGridManager objComplianceGridManager = new ComplianceGridManager();
            // Only the first loaded rule is used. Its dtStartDate and dtEndDate become the dates
            // of the instances created in the catch blocks.
            BOL.ClientData.Compliance.ThresholdRule thresholdRule =
                objComplianceGridManager.ComplianceGrid_ThresholdRule_Load(grid.ThresholdRuleId)[0];

            // Cells whose level type is null or empty are skipped entirely: no link, no save and
            // no copying.
            for (var i = 0; i <= grid.ThresholdLevelTypes.Length - 1; i++)
                if (!string.IsNullOrEmpty(grid.ThresholdLevelTypes[i]))
                {
                    var populateForMissedValues = false;
                    var isCreatedNewInField = false;

                    // The Threshold is built from the first non-empty cell's level type; later
                    // cells reuse it whatever their own level type.
                    if (!IsNewThresholdCreated)
                    {
                        objThreshold = new Threshold(_settings, grid.Id, grid.ThresholdRuleId,
                            Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture), false);
                        IsNewThresholdCreated = true;
                    }

                    // Starts as the Threshold's instance id and is replaced in the UPPER or LOWER
                    // block; it reaches the grid only when a new instance is created.
                    var iThresholdInstance = objThreshold.ThresholdInstanceId;
                    var thresholdName = grid.Names[i];

                    var iThresholdLevelID = 0;
                    // A level that does not parse as an integer is saved as 0, and the cell is
                    // marked so that the 0 is copied into matching cells further down.
                    var fResultLevelParsedSuccessfully = int.TryParse(grid.ThresholdLevels[i], out iThresholdLevelID);
                    if (!fResultLevelParsedSuccessfully)
                    {
                        iThresholdLevelID = 0;
                        populateForMissedValues = true;
                    }

                    if (populateForMissedValues && !populatedForMissedValuesVariables.ContainsKey(grid.Variables[i]))
                        populatedForMissedValuesVariables[grid.Variables[i]] = iThresholdLevelID;

                    // The link is added for every non-empty cell before any instance is saved,
                    // including cells whose level fell back to 0.
                    objThreshold.AddThresholdThresholdLevelLink(iThresholdLevelID, grid.Id);
                    
                    // A column name containing both UPPER and LOWER runs both blocks; one
                    // containing neither saves no instance. UPPER cells pass the value one
                    // argument later than LOWER cells.
                    if (grid.ColumnNames[i].Contains("UPPER"))
                    {
                        int? iOutputID = null;
                        // An existing row is updated here. If the instance id does not parse,
                        // control falls to the catch, which creates a new row. Any other conversion
                        // or save failure is not caught here.
                        try
                        {
                            // Convert.ToInt32 returns 0 for a null string, so a null id takes this
                            // update path with id 0. An empty or non-numeric id throws and is
                            // handled by the catch.
                            iThresholdInstance = Convert.ToInt32(grid.ThresholdRuleInstances[i], CultureInfo.InvariantCulture);
                            iOutputID = iThresholdInstance;

                            // DeletedValues is compared with exactly "NO" and "YES", and any other
                            // text saves nothing for this cell. A deleted cell is saved with no
                            // value and a different final code from a live one.
                            if (grid.DeletedValues[i] == "NO")
                                objThreshold.TblThresholdInstance_Save_2(iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture), null,
                                    double.Parse(grid.InsertedValues[i]), null, null, thresholdName, grid.Actions[i],
                                    grid.Comments[i], Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture), currentUserId,
                                    DateTime.Now, 1, grid.ThresholdRuleId);

                            if (grid.DeletedValues[i] == "YES")
                                objThreshold.TblThresholdInstance_Save_2(iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture), null,
                                    null, null, null, thresholdName, grid.Actions[i], grid.Comments[i],
                                    Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture), currentUserId, DateTime.Now, 10,
                                    grid.ThresholdRuleId);
                        }
                        catch (Exception exc) when (iOutputID == null)
                        {
                            // Creation ignores DeletedValues. The id starts at 0 and is passed by
                            // ref so that TblThresholdInstance_Save can return the new id through
                            // it.
                            iThresholdInstance = 0;
                            iOutputID = iThresholdInstance;
                            // double.TryParse uses the current culture. If the value does not
                            // parse, nothing is created and the cell's instance id text is left as
                            // it was.
                            var parsedSuccessfully = double.TryParse(grid.InsertedValues[i],
                                out var result);
                            if (parsedSuccessfully)
                            {
                                objThreshold.TblThresholdInstance_Save(ref iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture), null,
                                    result, thresholdRule.dtStartDate, thresholdRule.dtEndDate, thresholdName,
                                    grid.Actions[i], grid.Comments[i], Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture),
                                    currentUserId, DateTime.Now, grid.ThresholdRuleId);
                                // If the save leaves iOutputID null, iThresholdInstance stays 0,
                                // and 0 is what gets written back.
                                if (iOutputID != null)
                                    iThresholdInstance = Convert.ToInt32(iOutputID);

                                isCreatedNewInField = true;
                                // The copy loop below also matches cell i itself, so it writes
                                // this same value again.
                                grid.ThresholdRuleInstances[i] = iThresholdInstance.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                isCreatedNewInField = false;
                            }
                        }
                    }

                    // Follows the same steps as the UPPER block, with the value one argument
                    // earlier and different final codes. New ids reach the grid only through the
                    // copy loop below.
                    if (grid.ColumnNames[i].Contains("LOWER"))
                    {
                        int? iOutputID = null;
                        try
                        {
                            iThresholdInstance = Convert.ToInt32(grid.ThresholdRuleInstances[i], CultureInfo.InvariantCulture);
                            iOutputID = iThresholdInstance;

                            if (grid.DeletedValues[i] == "NO")
                                objThreshold.TblThresholdInstance_Save_2(iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture),
                                    Convert.ToDouble(grid.InsertedValues[i]), null, null, null, thresholdName,
                                    grid.Actions[i], grid.Comments[i], Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture),
                                    currentUserId, DateTime.Now, 0, grid.ThresholdRuleId);

                            if (grid.DeletedValues[i] == "YES")
                                objThreshold.TblThresholdInstance_Save_2(iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture), null,
                                    null, null, null, thresholdName, grid.Actions[i], grid.Comments[i],
                                    Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture), currentUserId, DateTime.Now, 20,
                                    grid.ThresholdRuleId);
                        }
                        catch (Exception exc) when (iOutputID == null)
                        {
                            iThresholdInstance = 0;
                            iOutputID = iThresholdInstance;
                            var fParsedSuccessfully = double.TryParse(grid.InsertedValues[i],
                                out var dResult);
                            if (fParsedSuccessfully)
                            {
                                objThreshold.TblThresholdInstance_Save(ref iOutputID, iThresholdLevelID,
                                    Convert.ToInt32(grid.SamplePoints[i], CultureInfo.InvariantCulture),
                                    Convert.ToInt32(grid.Variables[i], CultureInfo.InvariantCulture), dResult,
                                    null, thresholdRule.dtStartDate, thresholdRule.dtEndDate, thresholdName,
                                    grid.Actions[i], grid.Comments[i], Convert.ToInt32(grid.ThresholdLevelTypes[i], CultureInfo.InvariantCulture),
                                    currentUserId, DateTime.Now, grid.ThresholdRuleId);
                                if (Convert.ToBoolean(iOutputID.HasValue)) iThresholdInstance = iOutputID.Value;
                                isCreatedNewInField = true;
                            }
                            else
                            {
                                isCreatedNewInField = false;
                            }
                        }
                    }

                    // For example, if cells 2 and 5 share sample point and variable and cell 2's
                    // level did not parse, cell 5's level also becomes "0". When cell 5 is
                    // reached, its level parses and does not start this step again.
                    if (populateForMissedValues)
                        for (var j = 0; j <= grid.ThresholdLevelTypes.Length - 1; j++)
                            if (grid.SamplePoints[j] == grid.SamplePoints[i] &&
                                grid.Variables[j] == grid.Variables[i])
                            {
                                strPlateadVariablesIDs = strPlateadVariablesIDs + "+" + iThresholdLevelID;
                                grid.ThresholdLevels[j] = iThresholdLevelID.ToString(CultureInfo.InvariantCulture);
                            }

                    // Every cell with the same sample point and variable gets the new id. A later
                    // cell in that group therefore converts the id and updates this instance
                    // instead of creating another one.
                    if (isCreatedNewInField)
                        for (var j = 0; j <= grid.ThresholdLevelTypes.Length - 1; j++)
                            if (grid.SamplePoints[j] == grid.SamplePoints[i] &&
                                grid.Variables[j] == grid.Variables[i])
                            {
                                strPlateadVariablesIDs = strPlateadVariablesIDs + "|" + iThresholdInstance;
                                grid.ThresholdRuleInstances[j] = iThresholdInstance.ToString(CultureInfo.InvariantCulture);
                            }
                }

            // These three calls run once, after every cell has been saved.
            objComplianceGridManager.CopySourceSettingsForComplianceGridFromParent(grid.Id);
            objComplianceGridManager.UpdateThresholdInstance(currentUserId, 0);
            objComplianceGridManager.CheckThresholdForComplianceBreaches(grid.Id);
        }
    }
}
