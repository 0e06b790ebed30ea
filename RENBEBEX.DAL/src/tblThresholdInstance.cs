/*
 * Maps tblThresholdInstance rows holding optional lower and upper limits for a variable at a
 * sample point over an optional date range. Each row links to its level, level type, exceedances,
 * breaches and rules.
 */
namespace RENBEBEX.DAL
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
	[Table("tblThresholdInstance")]
	public class tblThresholdInstance
	{
		/// <summary>
		/// Collections start empty rather than null, so related rows can be added to a new instance
		/// before it is saved.
		/// </summary>
		public tblThresholdInstance()
		{
			this.tblThresholdExceedances = new HashSet<tblThresholdExceedance>();
			this.tblThresholdBreaches = new HashSet<tblThresholdBreach>();
			this.tblThresholdRules = new HashSet<tblThresholdRule>();
		}
	
		[Key]
		public int lThresholdInstanceID { get; set; }
		public Nullable<int> lThresholdLevelID { get; set; }
		public Nullable<int> lSamplePointID { get; set; }
		public Nullable<int> lVariableID { get; set; }
		public Nullable<double> dLowerLimit { get; set; }
		public Nullable<double> dUpperLimit { get; set; }
		public Nullable<System.DateTime> dtDateStart { get; set; }
		public Nullable<System.DateTime> dtDateEnd { get; set; }
        /// <summary>
        /// StringLength caps sName at 160 characters and sAction and sComment at 1000 each, limits
        /// that Entity Framework checks during validation.
        /// </summary>
        [StringLength(160)]
        public string sName { get; set; }
        [StringLength(1000)]
        public string sAction { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
		public Nullable<int> lThresholdLevelTypeID { get; set; }
		public Nullable<int> lUpdateUserID { get; set; }
		public Nullable<System.DateTime> dtUpdate { get; set; }
		/// <summary>
		/// lStatusID is a non-nullable byte, so an instance whose status is never set holds 0.
		/// </summary>
		public byte lStatusID { get; set; }
		public virtual ICollection<tblThresholdExceedance> tblThresholdExceedances { get; set; }
		public virtual ICollection<tblThresholdBreach> tblThresholdBreaches { get; set; }
		public virtual tblThresholdLevel tblThresholdLevel { get; set; }
		public virtual tlkpThresholdLevelType tlkpThresholdLevelType { get; set; }
		public virtual ICollection<tblThresholdRule> tblThresholdRules { get; set; }
	}
}
