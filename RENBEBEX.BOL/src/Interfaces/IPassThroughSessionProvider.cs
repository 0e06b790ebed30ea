/*
 * Declares returning the current MP5SessionDetails.
 */
using RENBEBEX.BOL.Global_Classes;

namespace RENBEBEX.BOL.Interfaces {
    public interface IPassThroughSessionProvider {
        MP5SessionDetails GetCurrentSession();
    }
}
