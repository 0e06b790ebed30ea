/*
 * Bundles everything needed to save a threshold in one call: names, comment, all-items flags, the
 * updating user, the list strings of selected items, a restore-name flag and an id. The
 * constructor only copies arguments into properties; it parses, validates and defaults nothing, so
 * list strings keep whatever format the caller built.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdSaveOneGoParameters
    {
        /// <summary>
        /// Arguments are positional and many share a type, so swapping two strings or two flags
        /// compiles silently; check call sites when reordering.
        /// </summary>
        public ThresholdSaveOneGoParameters(string pslongName, string psshortName, string pscomment, bool? bAllSamplePoints, bool? bAllVariables, bool? bAllSources,
                                            bool? bAllSampleTypes, bool? bAllDataQualifiers, int? updateUserId, string plistsvariables, string plistsuites,
                                            string plistsamplepoints, string plistgroups, string plistsources, string dataSourceFamilyIds, string plistsampletypes,
                                            string plistdataqualifier, bool? restoreName, int idParam)
        {
            PslongName = pslongName;
            PsshortName = psshortName;
            Pscomment = pscomment;
            BAllSamplePoints = bAllSamplePoints;
            BAllVariables = bAllVariables;
            BAllSources = bAllSources;
            BAllSampleTypes = bAllSampleTypes;
            BAllDataQualifiers = bAllDataQualifiers;
            UpdateUserId = updateUserId;
            Plistsvariables = plistsvariables;
            Plistsuites = plistsuites;
            Plistsamplepoints = plistsamplepoints;
            Plistgroups = plistgroups;
            Plistsources = plistsources;
            // The dataSourceFamilyIds argument lands in Plistsourcegroups, the only property whose
            // name does not match its parameter.
            Plistsourcegroups = dataSourceFamilyIds;
            Plistsampletypes = plistsampletypes;
            Plistdataqualifier = plistdataqualifier;
            RestoreName = restoreName;
            IdParam = idParam;
        }

        public string PslongName { get; set; }
        public string PsshortName { get; set; }
        public string Pscomment { get; set; }
        public bool? BAllSamplePoints { get; set; }
        public bool? BAllVariables { get; set; }
        public bool? BAllSources { get; set; }
        public bool? BAllSampleTypes { get; set; }
        public bool? BAllDataQualifiers { get; set; }
        public int? UpdateUserId { get; set; }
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
        /// IdParam is a plain int, unlike the nullable flags, so the sole constructor always
        /// requires a value for it.
        /// </summary>
        public int IdParam { get; set; }
    }
}
