/*
 * Records one email rule applied to one incoming email: when it was processed and whether it
 * succeeded.
 */
namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailRuleMatch
    {
        public int EmailRuleMatchId { get; set; }
        public DateTime DateProcessed { get; set; }
        public int IncomingEmailId { get; set; }
        public int EmailRuleId { get; set; }
        public bool Success { get; set; }
    }
}
