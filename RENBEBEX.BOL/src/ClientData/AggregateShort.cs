/*
 * Holds one row of the aggregate list result as a flat object, copying each column into a
 * same-named property in its constructor with no conversion or validation. Because almost every
 * property is nullable, a missing database value stays null instead of turning into zero or false.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData;
public class AggregateShort
{
    /// <summary>
    /// Reads every field from pItem, so a null pItem throws NullReferenceException on the first
    /// access. A column added to the result type is not picked up unless it is also copied here,
    /// and the matching property stays null until then.
    /// </summary>
    public AggregateShort(sp_List_Aggregate_Result pItem)
    {
        lAggregateID = pItem.lAggregateID;
        sAggName = pItem.sAggName;
        yFunction = pItem.yFunction;
        yFreq = pItem.yFreq;
        lVariableID = pItem.lVariableID;
        bActive = pItem.bActive;
        dtFrom = pItem.dtFrom;
        dtTo = pItem.dtTo;
        yCycle = pItem.yCycle;
        yCycleFrom = pItem.yCycleFrom;
        yCycleTo = pItem.yCycleTo;
        lSourceID = pItem.lSourceID;
        lUpdateUserID = pItem.lUpdateUserID;
        lTargetVariableID = pItem.lTargetVariableID;
        lTargetSourceID = pItem.lTargetSourceID;
        sDescription = pItem.sDescription;
        dtLastUpdate = pItem.dtLastUpdate;
        bDeleted = pItem.bDeleted;
        bPreset = pItem.bPreset;
        lDecimalPlaces = pItem.lDecimalPlaces;
        ySaveOption = pItem.ySaveOption;
        yHistoryOption = pItem.yHistoryOption;
        dValue = pItem.dValue;
        lStatusID = pItem.lStatusID;
    }
    /// <summary>
    /// The identifier is typed as nullable, so code reading it must handle null rather than assume
    /// a number.
    /// </summary>
    public int? lAggregateID { get; set; }
    public string sAggName { get; set; }
    public byte? yFunction { get; set; }
    public byte? yFreq { get; set; }
    public int? lVariableID { get; set; }
    public bool? bActive { get; set; }
    public DateTime? dtFrom { get; set; }
    public DateTime? dtTo { get; set; }
    public byte? yCycle { get; set; }
    public byte? yCycleFrom { get; set; }
    public byte? yCycleTo { get; set; }
    public int? lSourceID { get; set; }
    public int? lUpdateUserID { get; set; }
    public int? lTargetVariableID { get; set; }
    public int? lTargetSourceID { get; set; }
    public string sDescription { get; set; }
    public DateTime? dtLastUpdate { get; set; }
    public bool? bDeleted { get; set; }
    public bool? bPreset { get; set; }
    public int? lDecimalPlaces { get; set; }
    public byte? ySaveOption { get; set; }
    public byte? yHistoryOption { get; set; }
    public double? dValue { get; set; }
    public int? lStatusID { get; set; }
}
