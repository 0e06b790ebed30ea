/*
 * Holds a variable type's id and its name in Type, with no logic.
 */
namespace RENBEBEX.BOL.Domain.Variable
{
    public class VariableType
    {
        public int TypeId { get; set; }
        public string Type { get; set; }
    }
}
