namespace RENBEBEX.BOL.Domain.Selection
{
    public class SelectionSaveResult
    {
        public SelectionSaveResult(int selectionId)
        {
            SelectionId = selectionId;
        }

        /// <summary>
        /// The ID of the new Selection
        /// If 0 a selection with this name already exists
        /// </summary>
        public int SelectionId { get; private set; }

        /// <summary>
        /// A negative id counts as neither created nor an existing name, since Created needs more
        /// than zero and NameExists needs exactly zero.
        /// </summary>
        public bool Created => SelectionId > 0;

        public bool NameExists => SelectionId == 0;
    }
}
