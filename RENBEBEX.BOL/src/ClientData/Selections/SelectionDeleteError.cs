/*
 * Pairs a delete option category with a details string.
 */
using RENBEBEX.BOL.Domain.Enums.Selections;

namespace RENBEBEX.BOL.ClientData.Selections
{
    public class SelectionDeleteError
    {
        public DeleteSelectionOption Category { get; set; }
        public string Details { get; set; }
    }
}
