/*
 * A light record holding an id and names for listing variable suites.
 */
namespace RENBEBEX.BOL.Domain.VariableSuites
{
    public class VariableSuiteListItem
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
    }
}
