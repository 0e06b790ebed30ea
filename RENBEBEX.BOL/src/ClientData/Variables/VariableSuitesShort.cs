/*
 * Holds variable-related data: suites, option value/display pairs, sample types, units, and a
 * validation record built from a visit-record procedure result. Sample types and units keep their
 * change date both as a nullable DateTime and as a preformatted string made when the object is
 * built. That string does not follow later changes to the date property. VariableValidation can
 * also be made empty and filled property by property.
 */
using System;


namespace RENBEBEX.BOL.ClientData.Variables
{
    public class VariableSuite
    {
        public int VariableSuiteId { get; set; }
        public string LongName { get; set; }
    }

    public class VariableOption
    {
        public int lVariableID { get; set; }
        public string sOptionValue { get; set; }
        public string sDisplayValue { get; set; }
    }

    public class VariableSuiteSampleTypeShort
    {
        public int? lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
        public string sReportName { get; set; }
        public DateTime? dtChanged { get; set; }
        public string sdtChanged { get; set; }

        public VariableSuiteSampleTypeShort(DAL.usp_SampleType_List_Result pItem)
        {
            this.lSampleTypeID = pItem.lSampleTypeID;
            this.sSampleType = pItem.sSampleType;
            this.sDescription = pItem.sDescription;
            this.sReportName = pItem.sReportName;
            this.dtChanged = pItem.dtChanged;
            // The string is fixed here: "" when the date is null, otherwise the date in
            // current-culture format. Setting dtChanged later does not update it.
            this.sdtChanged = this.dtChanged.ToString();
        }
    }

    public class VariableSuiteUnitShort
    {
        public int? lUnitID { get; set; }
        public string sUnit { get; set; }
        public int? bDeleted { get; set; }
        public DateTime? dtChanged { get; set; }
        public string sdtChanged { get; set; }

        public VariableSuiteUnitShort(DAL.sp_ListUnits_Result pItem)
        {
            this.lUnitID = pItem.lUnitID;
            this.sUnit = pItem.sUnit;
            this.bDeleted = pItem.bDeleted;
            this.dtChanged = pItem.dtChanged;
            // Same rule as for sample types: a null date gives "", and the text is not refreshed
            // afterwards.
            this.sdtChanged = this.dtChanged.ToString();
        }
    }

    [Obsolete("This has been replaced for the new MP field, removed once release is finalised")]
    public class VariableValidation
    {
        public int? lSamplePointID { get; set; }
        public int? lVariableID { get; set; }
        public int? iVariableType { get; set; }
        public double? dPhysicalMin { get; set; }
        public double? dPhysicalMax { get; set; }
        public double? dLastReading { get; set; }
        public string sLastReading { get; set; }
        public DateTime? dtLastReading { get; set; }
        public double? dNextReading { get; set; }
        public string sNextReading { get; set; }
        public DateTime? dtNextReading { get; set; }
        public double? dMinExpected { get; set; }
        public double? dMaxExpected { get; set; }
        public int? lDecimalPlaces { get; set; }

        public VariableValidation()
        {
        }

        /// <summary>
        /// Copies all fourteen result columns unchanged; the source column lSamplePointId maps to
        /// lSamplePointID.
        /// </summary>
        public VariableValidation(DAL.usp_VisitRecord_Variables_Validation_Result pItem)
        {
            this.lSamplePointID = pItem.lSamplePointId;
            this.lVariableID = pItem.lVariableID;
            this.iVariableType = pItem.iVariableType;
            this.dPhysicalMin = pItem.dPhysicalMin;
            this.dPhysicalMax = pItem.dPhysicalMax;
            this.dLastReading = pItem.dLastReading;
            this.sLastReading = pItem.sLastReading;
            this.dtLastReading = pItem.dtLastReading;
            this.dNextReading = pItem.dNextReading;
            this.sNextReading = pItem.sNextReading;
            this.dtNextReading = pItem.dtNextReading;
            this.dMinExpected = pItem.dMinExpected;
            this.dMaxExpected = pItem.dMaxExpected;
            this.lDecimalPlaces = pItem.lDecimalPlaces;
        }
    }
}
