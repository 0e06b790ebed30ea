/*
 * Describes one threshold level for an optional sample point, variable and source: lower and upper
 * limits, a comparison operator byte, and the level's name, action, comment, type and importance.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_Visit_thresholds_Result
{
    public int? lSamplePointID { get; set; }
    public int? lVariableID { get; set; }
    public int? lSourceID { get; set; }
    /// <summary>
    /// The limits are strings, not numbers, so a numeric comparison must parse them first.
    /// </summary>
    public string Level_Lower_Limit { get; set; }
    public string Level_Upper_Limit { get; set; }
    public byte Level_Comparison_Operator { get; set; }
    public string LevelName { get; set; }
    public string LevelAction { get; set; }
    public string LevelComment { get; set; }
    public string LevelType { get; set; }
    public string LevelImportance { get; set; }
    public string Threshold_Name { get; set; }
}
