/*
 * Outcome of a check as details, error text and a StatusColour. The subclass adds per-database
 * results, passed to its constructor and not replaceable from outside afterwards.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Infrastructure
{
    public class CheckState
    {
        public string Details { get; set; }

        public string ErrorMessage { get; set; }

        public StatusColour Status { get; set; }
    }

    public class DataDatabaseCheckState : CheckState
    {
        public DataDatabaseCheckState(global::System.Collections.Generic.ICollection<CheckState> states)
        {
            DatabaseStates = states;
        }

        public global::System.Collections.Generic.ICollection<CheckState> DatabaseStates { get; private set; }
    }
}
