/*
 * Holds one full translation grid definition. It has non-nullable flags and ids, nullable target
 * ids and dates, and the same twelve bCopy flags as CalculationResult.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class TranslationGridResult
    {
        /// <summary>
        /// The constructor does no work, and sName still starts as "" from its initializer.
        /// </summary>
        public TranslationGridResult()
        {
        }
        public int lTranslationId { get; set; }
        public string sName { get; set; } = "";
        public int lSourceVarId { get; set; }
        public int lTargetVarId { get; set; }
        public int lUpdateUserId { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// lStatusId is a non-nullable byte here, but it is Nullable&lt;byte&gt; in
        /// usp_Translation_ListTranslation_Result.
        /// </summary>
        public byte lStatusId { get; set; }
        /// <summary>
        /// lTargetSampleTypeId and lTargetSourceId are nullable, so they can be left unset while
        /// bAllSampleTypes and bAllSources default to false.
        /// </summary>
        public int? lTargetSampleTypeId { get; set; }
        public int? lTargetSourceId { get; set; }
        /// <summary>
        /// yNumericMatchingOption is a byte, limiting it to 0 to 255, and it reads as 0 when unset.
        /// </summary>
        public byte yNumericMatchingOption { get; set; }
        public int lObjectTypeId { get; set; }
        public bool bDeleted { get; set; }
        public bool bAllSampleTypes { get; set; }
        public bool bAllSources { get; set; }
        public bool bCopyAnalysisDate { get; set; }
        public bool bCopyChanged { get; set; }
        public bool bCopyComment { get; set; }
        public bool bCopyCoordinates { get; set; }
        public bool bCopyDataQualifier { get; set; }
        public bool bCopyDetectionLimit { get; set; }
        public bool bCopyLabRef { get; set; }
        public bool bCopySampleRef { get; set; }
        public bool bCopyTestMethod { get; set; }
        public bool bCopyUncertainty { get; set; }
        public bool bCopyUserDefinedFields { get; set; }
        public bool bCopyUpdateUser { get; set; }
        /// <summary>
        /// sUpdateUser is text set separately from lUpdateUserId, and nothing here ties the two
        /// together.
        /// </summary>
        public string sUpdateUser { get; set; }
    }
}
