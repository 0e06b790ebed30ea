/*
 * Extends a check state with a collection of per-database check states. It stores the exact
 * collection passed in, which can only be set through the constructor.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.System
{
    public class DataDatabaseCheckState: CheckState
    {
        public DataDatabaseCheckState(ICollection<CheckState> states)
        {
            DatabaseStates = states;
        }

        public ICollection<CheckState> DatabaseStates { get; private set; }
    }
}
