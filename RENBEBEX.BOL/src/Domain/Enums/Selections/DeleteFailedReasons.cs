/*
 * An internal pair of a delete option and an object name, held as public fields.
 */
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Enums.Selections
{
    class DeleteFailedReasons
    {
        public DeleteSelectionOption TypeID;
        public string ObjectName;
    }
}
