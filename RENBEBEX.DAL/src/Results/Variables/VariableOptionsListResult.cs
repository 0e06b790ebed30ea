/*
 * Three plain values: an int lVariableID and two strings defaulting to null.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class VariableOptionsListResult
    {
        public int lVariableID { get; set; }
        public string sOptionText { get; set; }
        public string DisplayName { get; set; }
    }
}
