using RENBEBEX.DAL.Results.SamplePoints;
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SamplePointShort
    {
        public SamplePointShort() { }

        /// <summary>
        /// Constructor to convert the result into a BOL <see cref="SamplePointShort"/> object.
        /// 
        /// For script purposes please do not use in new code.
        /// </summary>
        /// <param name="samplePointResult">The object result of usp_SamplePoint_ListSelected</param>
        public SamplePointShort(usp_SamplePoint_ListSelected_Result samplePointResult) 
        {
            // Convert.ToInt32 turns a null ID into 0 and throws OverflowException when the value
            // lies outside the int range.
            this.ID = Convert.ToInt32(samplePointResult.lSamplePointID);
            this.sLongName = samplePointResult.sLongName;
            this.sShortName = samplePointResult.sShortName;
            // Only the main X and Y coordinates are copied; the nullable doubles stay null when
            // the result holds no location.
            this.dMainLocX = samplePointResult.dMainLocX;
            this.dMainLocY = samplePointResult.dMainLocY;
        }

        /// <summary>
        /// The ID of the sample point
        /// </summary>
        public int ID;
        /// <summary>
        /// The long name of the sample point
        /// </summary>
        public string sLongName;
        /// <summary>
        /// The short name of the sample point
        /// </summary>
        public string sShortName;
        /// <summary>
        /// The X location coordinates
        /// </summary>
        public double? dMainLocX;
        /// <summary>
        /// The Y location coordinates
        /// </summary>
        public double? dMainLocY;
    }
}
