/*
 * Holds one lithology interval for a sample point and has the same fields as GetFillResult, except
 * that sLithCode takes the place of sFillCode.
 */
using System;

namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class GetLithologyResult
    {
        public int lLithologyId { get; set; }
        public int lSamplePointId { get; set; }
        /// <summary>
        /// The depth bounds are separate nullables, and this class does not check that dDepthFrom
        /// is at most dDepthTo.
        /// </summary>
        public Nullable<double> dDepthFrom { get; set; }
        public Nullable<double> dDepthTo { get; set; }
        public string? sLithCode { get; set; }
        public string? sDescription { get; set; }
        public Nullable<System.DateTime> dtSurvey { get; set; }
        public string? sSurveyor { get; set; }
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public string? sSamplePoint { get; set; }
    }
}
