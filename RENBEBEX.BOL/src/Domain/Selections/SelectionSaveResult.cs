/*
 * Interprets a save's selection id: positive makes Created true, zero makes NameExists true, and a
 * negative id leaves both false.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    public class SelectionSaveResult
    {
        public int SelectionId { get; private set; }

        public bool Created => this.SelectionId > 0;

        public bool NameExists => this.SelectionId == 0;

        public SelectionSaveResult(int selectionId)
        {  
            this.SelectionId = selectionId;
        }
    }
}
