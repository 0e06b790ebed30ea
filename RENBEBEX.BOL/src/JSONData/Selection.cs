/*
 * Carries one selection's settings as plain public fields: a date range with its date options, an
 * include-all switch for each category, optional restriction ids, and an id list for each category
 * to filter on. Dates are kept as strings, so any parsing happens wherever they are read.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.JSONData
{
    public class Selection
    {
        public int ID;
        public string L;
        public string S;
        public string comment;
        public string dtUpdate;
        public string dtStart;
        public string dtEnd;
        public int dateoption;
        public int datemultiple;
        public int dateunits;
        public int datetype;
        public bool bIncludeAllSites;
        public bool bIncludeAllSamplePoints;
        public bool bIncludeAllDates;
        public bool bIncludeAllVariables;
        public bool bIncludeAllSources;
        public bool bIncludeAllSampleTypes;
        public string labref;
        public string sampleref;
        public long? siterestriction;
        public long? sourcerestriction;
        public long? sampletyperestriction;
        public int user;
        public bool? updateSelectionName;
        public bool? isPrivate { get; set; }
        /// <summary>
        /// Defaults to true, unlike the other include-all flags, which default to false.
        /// </summary>
        public bool includeAllDataQualifiers = true;
        /// <summary>
        /// Each id list starts empty rather than null, so it can be enumerated without a null check
        /// unless something sets it to null.
        /// </summary>
        public IEnumerable<int> sites = new List<int>();
        public IEnumerable<int> samplepoints = new List<int>();
        public IEnumerable<int> variables = new List<int>();
        public IEnumerable<int> sources = new List<int>();
        public IEnumerable<int> sampletypes = new List<int>();
        public IEnumerable<int> groups = new List<int>();
        public IEnumerable<int> suites = new List<int>();
        public IEnumerable<int> dataqualifiers = new List<int>();
        public IEnumerable<int> derivedsuites = new List<int>();
        public IEnumerable<int> derivedgroups = new List<int>();
        public IEnumerable<int> derivedsites = new List<int>();
        public List<int> folders = new List<int>();
    }
}
