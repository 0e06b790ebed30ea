/*
 * Builds a compact variable record from either of two result types, copying names, unit and
 * physical range, and, from the suite-ordered type only, the less-than multiplier and decimal
 * places.
 */
using RENBEBEX.DAL.Results.Variables;
using System;

namespace RENBEBEX.BOL.ClientData.Variables;

public class VariableShort
{
	public long ID;
	public string sLongName;
	public string sShortName;
	public int? lUnitID;
	public string sUnit;
	public double? dMultipler;
	public double? dMin;
	public double? dMax;
	public long? lDecimals;
	/// <summary>
	/// Neither constructor sets the two WithoutUnit names, so they stay null unless assigned.
	/// </summary>
	public string sLongNameWithoutUnit;
	public string sShortNameWithoutUnit;

	public VariableShort()
	{
		
	}

	/// <summary>
	/// This row type does not supply dMultipler or lDecimals, so both stay null.
	/// </summary>
	public VariableShort(usp_Variable_ListSelected_Result pItem)
	{
		// Convert.ToInt64 turns the row's id into the long ID.
		this.ID = Convert.ToInt64(pItem.lVariableID);
		this.sLongName = pItem.sLongName;
		this.sShortName = pItem.sShortName;
		this.lUnitID = pItem.lUnitID;
		this.sUnit = pItem.sUnit;
		this.dMin = pItem.dPhysicalMin;
		this.dMax = pItem.dPhysicalMax;
    }

	public VariableShort(sp_ListVariableBySuiteSelectionOrder_Result pItem)
	{
		this.ID = Convert.ToInt64(pItem.lVariableID);
		this.sLongName = pItem.sLongName;
		this.sShortName = pItem.sShortName;
		this.lUnitID = pItem.lUnitID;
		this.sUnit = pItem.sUnit;
		this.dMultipler = pItem.dLessThanMultiplier;
		this.dMin = pItem.dPhysicalMin;
		this.dMax = pItem.dPhysicalMax;
		this.lDecimals = pItem.lDecimalPlaces;
    }
}
