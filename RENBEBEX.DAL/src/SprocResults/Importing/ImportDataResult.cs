/*
 * Holds one imported data record of a batch as plain properties. Most fields come in pairs: an
 * s-prefixed string next to a typed or id member, such as sDate and dtDate, sVariable and
 * lVariableId, or sLocationX and dLocationX. Each half is nullable on its own, so either may be
 * null while the other is set, and nothing here converts one into the other. The trailing status
 * members and bDeferredAutoValidation are non-nullable, so an instance that has not been filled
 * reads 0 and false in them.
 */
using System;

namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class ImportDataResult
    {
        /// <summary>
        /// lImportDataId is a long while lBatchId is an int, so a record id above 2,147,483,647
        /// fits but a batch id of that size does not.
        /// </summary>
        public long lImportDataId { get; set; }
        public int lBatchId { get; set; }
        public string? sVariable { get; set; }
        public int? lVariableId { get; set; }
        public string? sSite { get; set; }
        public int? lSiteId { get; set; }
        public string? sSamplePoint { get; set; }
        public int? lSamplePointId { get; set; }
        public string? sSource { get; set; }
        public int? lSourceId { get; set; }
        public DateTime? dtDate { get; set; }
        public string? sDate { get; set; }
        public string? sTime { get; set; }
        public string? sOriginalText { get; set; }
        public string? sCultureName { get; set; }
        public string? sText { get; set; }
        public double? dValue { get; set; }
        public string? sTag { get; set; }
        public string? sComment { get; set; }
        public string? sSampleType { get; set; }
        public int? lSampleTypeId { get; set; }
        public DateTime? dtEndDate { get; set; }
        public string? sEndDate { get; set; }
        public string? sEndTime { get; set; }
        public string? sLocationX { get; set; }
        public double? dLocationX { get; set; }
        public string? sLocationY { get; set; }
        public double? dLocationY { get; set; }
        public string? sLocationZ { get; set; }
        public double? dLocationZ { get; set; }
        public string? sSampleRef { get; set; }
        public int? lSampleRefId { get; set; }
        public string? sLabRef { get; set; }
        public int? lLabRefId { get; set; }
        public string? sUnit { get; set; }
        public int? lUnitId { get; set; }
        /// <summary>
        /// bAutoValidation is a bool? while bDeferredAutoValidation is a plain bool, so only the
        /// first can be null.
        /// </summary>
        public bool? bAutoValidation { get; set; }
        public DateTime? dtAnalysis { get; set; }
        public string? sAnalysis { get; set; }
        public double? dDetectionLimit { get; set; }
        public string? sDetectionLimit { get; set; }
        public string? sTestMethod { get; set; }
        public double? dUncertainty { get; set; }
        public string? sUncertainty { get; set; }
        public string? sDataQualifier { get; set; }
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public int? lDuplicateStatus { get; set; }
        public string? sHyperlink { get; set; }
        public bool? bChanged { get; set; }
        public bool bDeferredAutoValidation { get; set; }
        /// <summary>
        /// Each status member is an int that cannot be null, and no range of allowed values is
        /// enforced here.
        /// </summary>
        public int lVariableStatus { get; set; }
        public int lSamplePointStatus { get; set; }
        public int lSiteStatus { get; set; }
        public int lDataSourceStatus { get; set; }
        public int lSampleTypeStatus { get; set; }
        public int lSampleReferenceStatus { get; set; }
        public int lLabReferenceStatus { get; set; }
        public int lDateStatus { get; set; }
        public int lValueStatus { get; set; }
    }
}
