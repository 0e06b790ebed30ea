/*
 * Holds a single nullable timestamp for when the email processor last ran.
 */
namespace RENBEBEX.DAL.Gateway.Results.Emails;

public class EmailImporterLastRanResult {
    public DateTime? EmailProcessorLastRan { get; set; }
}
