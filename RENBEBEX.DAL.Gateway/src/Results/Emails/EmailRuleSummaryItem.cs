/*
 * Gives the count and an integer percentage for one rule name in a summary.
 */
namespace RENBEBEX.DAL.Gateway.Results.Emails;

public class EmailRuleSummaryItem {
    public string? RuleName { get; set; }

    public int Count { get; set; }

    public int Percentage { get; set; }
}
