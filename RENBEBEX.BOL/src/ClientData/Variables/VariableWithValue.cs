/*
 * Adds a string value to the VariableShort fields.
 */
namespace RENBEBEX.BOL.ClientData.Variables
{
    public class VariableWithValue : VariableShort
    {
        public VariableWithValue() : base() { }
        
        public string sValue { get; set; }

    }
}
