/*
 * A variable ID and its long name with unit, taken from a suite search result; the only
 * constructor needs that result.
 */
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.BOL.ClientData.Variables
{
    public class VariableSuiteVariableShortForSearch
    {
        public VariableSuiteVariableShortForSearch(sp_ListVariableBySelectedSuitesExceptNotSelected_Result pItem)
        {
            this.lVariableID = pItem.lVariableID;
            this.sLongNameUnit = pItem.sLongNameUnit;
        }

        public int? lVariableID { get; set; }
        public string sLongNameUnit { get; set; }
    }
}
