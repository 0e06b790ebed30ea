/*
 * Describes one construction interval of a sample point between two depths, with material, method,
 * opening, builder, date and user-defined values.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class ConstructionRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Depths, thickness and diameter are plain doubles, so missing values become 0, and no
        /// ordering of DepthFrom and DepthTo is enforced here.
        /// </summary>
        public double DepthFrom { get; set; }
        public double DepthTo { get; set; }
        public double Thickness { get; set; }
        public double Diameter { get; set; }
        public string DrillingMethod { get; set; }
        public string Material { get; set; }
        public string Opening { get; set; }
        public DateTime? ConstructionDate { get; set; }
        public string ConstructedBy { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Int keys paired with string values; null unless set.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    }
}
