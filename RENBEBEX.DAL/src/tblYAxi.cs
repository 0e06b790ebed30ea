/*
 * Stores the lower and upper y-axis bounds for one variable at one sample point; either bound may
 * be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblYAxi
    {
        [Key]
        public int lYAxisID { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public Nullable<double> dMinimum { get; set; }
        public Nullable<double> dMaximum { get; set; }
    
        /// <summary>
        /// Navigation properties to the sample point and variable rows, matching lSamplePointID and
        /// lVariableID.
        /// </summary>
        public virtual tblSamplePoint tblSamplePoint { get; set; }
        public virtual tblVariable tblVariable { get; set; }
    }
}
