/*
 * Holds a variable suite's id with its long and short names.
 */
namespace RENBEBEX.BOL.Domain.VariableSuite
{
    public class VariableSuite
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
    }
}
