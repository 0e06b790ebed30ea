/*
 * Bundles the inputs for saving a threshold in one call: long and short names, a comment, five
 * all-items scope flags, the updating user, eight list strings for variables, suites, sample
 * points, groups, sources, source groups, sample types and data qualifiers, a restore-name flag
 * and an id. There is no parameterless constructor, so every value is passed at construction,
 * although the public setters allow changes afterwards.
 */
namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdSaveOneGoParameters
    {
		public string PslongName { get; set; }

	    public string PsshortName { get; set; }

	    public string Pscomment { get; set; }

	    public bool? BAllSamplePoints { get; set; }
		    
		public bool? BAllVariables { get; set; }

	    public bool? BAllSources { get; set; }
		
		public bool? BAllSampleTypes { get; set; }

		public bool? BAllDataQualifiers { get; set; }

	    public int? UpdateUserId { get; set; }

	    /// <summary>
	    /// Each list is one unparsed string, so its format is left to the caller and consumer.
	    /// </summary>
	    public string Plistsvariables { get; set; }

	    public string Plistsuites { get; set; }

	    public string Plistsamplepoints { get; set; }

		public string Plistgroups { get; set; }

	    public string Plistsources { get; set; }

	    public string Plistsourcegroups { get; set; }

		public string Plistsampletypes { get; set; }

		public string Plistdataqualifier { get; set; }

	    public bool? RestoreName { get; set; }

	    /// <summary>
	    /// A plain int, so unlike the nullable flags and user id it cannot be null.
	    /// </summary>
	    public int IdParam { get; set; }

        /// <summary>
        /// Copies each argument into the property of the same name, in order, with no checks or
        /// conversion.
        /// </summary>
        public ThresholdSaveOneGoParameters(string pslongName, string psshortName, string pscomment, bool? bAllSamplePoints, bool? bAllVariables, bool? bAllSources, bool? bAllSampleTypes, bool? bAllDataQualifiers, int? updateUserId, string plistsvariables, string plistsuites, string plistsamplepoints, string plistgroups, string plistsources, string plistsourcegroups, string plistsampletypes, string plistdataqualifier, bool? restoreName, int idParam)
        {
            this.PslongName = pslongName;
            this.PsshortName = psshortName;
            this.Pscomment = pscomment;
            this.BAllSamplePoints = bAllSamplePoints;
            this.BAllVariables = bAllVariables;
            this.BAllSources = bAllSources;
            this.BAllSampleTypes = bAllSampleTypes;
            this.BAllDataQualifiers = bAllDataQualifiers;
            this.UpdateUserId = updateUserId;
            this.Plistsvariables = plistsvariables;
            this.Plistsuites = plistsuites;
            this.Plistsamplepoints = plistsamplepoints;
            this.Plistgroups = plistgroups;
            this.Plistsources = plistsources;
            this.Plistsourcegroups = plistsourcegroups;
            this.Plistsampletypes = plistsampletypes;
            this.Plistdataqualifier = plistdataqualifier;
            this.RestoreName = restoreName;
            this.IdParam = idParam;
        }
    }
}
