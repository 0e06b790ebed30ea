/*
 * Holds the header values for one threshold as settable properties. bDeleted and bPreset are plain
 * bools, while bComplianceGrid and the five bAll flags are nullable, so null is a third state
 * distinct from false. sUpdateUser carries a name string next to the numeric lUpdateUserID.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class LoadThresholdResult
{
    public int lThresholdID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public bool bPreset { get; set; }
    public bool? bComplianceGrid { get; set; }
    public byte? lStatusID { get; set; }
    public bool? bAllVariables { get; set; }
    public bool? bAllSamplePoints { get; set; }
    public bool? bAllSources { get; set; }
    public bool? bAllSampleTypes { get; set; }
    public bool? bAllDataQualifiers { get; set; }
    public string sUpdateUser { get; set; }
}
