/*
 * Collects the filters of a data selection as public fields: comment, date bounds kept as strings,
 * integer date options, include-all flags, and id lists for sites, sample points, variables,
 * sources, sample types, groups, suites, data qualifiers and folders.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData;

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
    /// <summary>
    /// Only this include-all flag starts true; every bIncludeAll flag below starts false.
    /// </summary>
    public bool includeAllDataQualifiers = true;
    public bool bIncludeAllSites;
    public bool bIncludeAllSamplePoints;
    public bool bIncludeAllDates;
    public bool bIncludeAllVariables;
    public bool bIncludeAllSources;
    public bool bIncludeAllSampleTypes;
    /// <summary>
    /// Every id list starts as an empty List&lt;int&gt;, so it can be enumerated without a null
    /// check unless a caller assigns null.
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
    public string labref;
    public string sampleref;
    public long? siterestriction;
    public long? sourcerestriction;
    public long? sampletyperestriction;
    public int user;
    public List<int> folders = new List<int>();
    public bool? updateSelectionName;
    /// <summary>
    /// isPrivate is the only property here; every other member is a public field.
    /// </summary>
    public bool? isPrivate { get; set; }
}
