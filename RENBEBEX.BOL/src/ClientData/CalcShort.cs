/*
 * Wraps one row of the calculation list result, copying its columns into same-named properties in
 * the constructor. Only bActive is converted. Every other value, nullable or not, is passed on
 * unchanged, so nulls from the result stay null here.
 */
using System;
using System.Globalization;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData;
public class CalcShort
{
    /// <summary>
    /// A null pItem throws on the first member access. No assignment reads another property, so the
    /// order of the copies does not matter.
    /// </summary>
    public CalcShort(usp_Calc_List_Result pItem)
    {
        lCalcID = pItem.lCalcID;
        sCalcName = pItem.sCalcName;
        sDisplayText = pItem.sDisplayText;
        sEncodedText = pItem.sEncodedText;
        lVariableResultID = pItem.lVariableResultID;
        // Convert.ToBoolean turns a null source value into false, so bActive always holds true or
        // false after construction even though the property is nullable. The current culture is
        // passed as the format provider.
        bActive = Convert.ToBoolean(pItem.bActive, CultureInfo.CurrentCulture);
        dtDateFrom = pItem.dtDateFrom;
        dtDateTo = pItem.dtDateTo;
        yCycle = pItem.yCycle;
        yCycleFrom = pItem.yCycleFrom;
        yCycleTo = pItem.yCycleTo;
        lSourceID = pItem.lSourceID;
        lUserID = pItem.lUserID;
        lUpdateUserID = pItem.lUpdateUserID;
        dtCreation = pItem.dtCreation;
        lResultLocationID = pItem.lResultLocationID;
        sDescription = pItem.sDescription;
        yCalcType = pItem.yCalcType;
        bDeleted = pItem.bDeleted;
        bPreset = pItem.bPreset;
        lDecimalPlaces = pItem.lDecimalPlaces;
        bAddPrefix = pItem.bAddPrefix;
        dDetectionLimit = pItem.dDetectionLimit;
        bCustomAllSamplePoints = pItem.bCustomAllSamplePoints;
        bCustomAllVariables = pItem.bCustomAllVariables;
        lCustomCalculationTypeID = pItem.lCustomCalculationTypeID;
        lStatusID = pItem.lStatusID;
    }
    public int? lCalcID { get; set; }
    public string sCalcName { get; set; }
    public string sDisplayText { get; set; }
    public string sEncodedText { get; set; }
    public int? lVariableResultID { get; set; }
    /// <summary>
    /// The property is declared nullable, but this constructor never leaves it null; it can only
    /// become null if other code sets it later.
    /// </summary>
    public bool? bActive { get; set; }
    public DateTime? dtDateFrom { get; set; }
    public DateTime? dtDateTo { get; set; }
    public byte? yCycle { get; set; }
    public byte? yCycleFrom { get; set; }
    public byte? yCycleTo { get; set; }
    public int? lSourceID { get; set; }
    public int? lUserID { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtCreation { get; set; }
    public int? lResultLocationID { get; set; }
    public string sDescription { get; set; }
    public byte? yCalcType { get; set; }
    public bool? bDeleted { get; set; }
    public bool? bPreset { get; set; }
    public int? lDecimalPlaces { get; set; }
    public bool? bAddPrefix { get; set; }
    public double? dDetectionLimit { get; set; }
    public bool? bCustomAllSamplePoints { get; set; }
    public bool? bCustomAllVariables { get; set; }
    public int? lCustomCalculationTypeID { get; set; }
    public int? lStatusID { get; set; }
}
