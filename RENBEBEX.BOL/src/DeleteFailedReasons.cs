/*
 * Pairs a delete-selection option with an object's name.
 */
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL
{
    internal class DeleteFailedReasons
    {
        public eDeleteSelectionOption TypeID;
        public string ObjectName;
    }
}
