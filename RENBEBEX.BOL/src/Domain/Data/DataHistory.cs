/*
 * Holds one historical data point as a flat record with no logic. The sample point, variable and
 * source each appear as a nullable id beside a display name. Alongside these sit the value, dates,
 * location, lab and quality details, user-defined text fields and ids of related records. Nothing
 * here checks that an id matches its name.
 */
using System;

namespace RENBEBEX.BOL.Domain.Data
{
    public class DataHistory
    {
        public int Id { get; set; }
        public DateTime? UpdateDate { get; set; }
        public int? SamplePointId { get; set; }
        public string SamplePointName { get; set; }

        public int? VariableId { get; set; }
        public string VariableName { get; set; }

        public int? SourceId { get; set; }
        public string Source { get; set; }

        public DateTime? Date { get; set; }
        public string Text { get; set; }
        public string SampleRef { get; set; }
        public long DataId { get; set; }
        public string Comment { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Value is a nullable double while Text is a separate string, so a point can carry either
        /// or both, and nothing here chooses between them.
        /// </summary>
        public double? Value { get; set; }
        public string Tag { get; set; }
        public int BatchId { get; set; }
        public int HasChanged { get; set; }
        public bool Deleted { get; set; }
        public int UpdateUserID { get; set; }
        /// <summary>
        /// EndDate, unlike Date, is not nullable and reads DateTime.MinValue when never set.
        /// </summary>
        public DateTime EndDate { get; set; }
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
        public byte? Calculated { get; set; }
        public byte CalcStatus { get; set; }
        public string LabRef { get; set; }
        public bool AutoValidation { get; set; }
        public DateTime? AnalysisDate { get; set; }
        public double? DetectionLimit { get; set; }
        public string TestMethod { get; set; }
        public double? Uncertainty { get; set; }
        public string DataQualifier { get; set; }
        public string UDF1 { get; set; }
        public string UDF2 { get; set; }
        public string UDF3 { get; set; }
        public string UDF4 { get; set; }
        public string UDF5 { get; set; }
        public bool? IsThresholdBreach { get; set; }
        public int? StatusId { get; set; }
        public int? SampleRefId { get; set; }
        public int? LabRefId { get; set; }
        /// <summary>
        /// SampleTypeId is a non-nullable int, so an unset value reads 0 rather than null, while
        /// SampleRefId and LabRefId can be null.
        /// </summary>
        public int SampleTypeId { get; set; }
        public string SampleType { get; set; }
        public int? ImportDataId { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
    }
}
