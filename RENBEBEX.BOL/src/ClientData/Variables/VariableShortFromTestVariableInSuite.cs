/*
 * Holds a variable's ID, suite ID and order, copied from one row of the test-variable-in-suite
 * result; all three are nullable.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Variables {
    public class VariableShortFromTestVariableInSuite {
        public int? lVariableID { get; set; }
        public int? lSuiteID { get; set; }
        public int? lOrder { get; set; }

        public VariableShortFromTestVariableInSuite(sp_TestVariableInSuite_Result pItem) {
            lVariableID = pItem.lVariableID;
            lSuiteID = pItem.lSuiteID;
            lOrder = pItem.lOrder;
        }
    }
}
