/*
 * Holds one construction entry tied to a sample point through lSamplePointId, with a depth
 * interval, size, method and material details, a date, the builder, comments and a sample point
 * text. Only the two int ids are non-nullable, and every other field can be absent.
 */
using System;

namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class GetConstructionResult
    {
        public int lConstructionId { get; set; }
        public int lSamplePointId { get; set; }
        /// <summary>
        /// dDepthFrom and dDepthTo are separate nullables, and nothing here orders them or derives
        /// dThickness from them.
        /// </summary>
        public Nullable<double> dDepthFrom { get; set; }
        public Nullable<double> dDepthTo { get; set; }
        public Nullable<double> dThickness { get; set; }
        public Nullable<double> dDiameter { get; set; }
        public string? sDrillingMethod { get; set; }
        public string? sMaterial { get; set; }
        public string? sOpening { get; set; }
        public Nullable<System.DateTime> dtConstruction { get; set; }
        public string? sConstructedBy { get; set; }
        public string? sComment { get; set; }
        /// <summary>
        /// sUDF1 through sUDF10 are ten numbered free strings with no type or length rule in this
        /// class.
        /// </summary>
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public string? sUDF6 { get; set; }
        public string? sUDF7 { get; set; }
        public string? sUDF8 { get; set; }
        public string? sUDF9 { get; set; }
        public string? sUDF10 { get; set; }
        public string? sSamplePoint { get; set; }
    }
}
