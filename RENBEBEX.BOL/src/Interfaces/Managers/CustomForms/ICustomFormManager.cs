/*
 * Updates the selections linked to one custom form from a list of selection ids.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.CustomForms
{
    public interface ICustomFormManager
    {
        Task UpdateSelectionsForAsync(int customFormId, IEnumerable<int> selectionIds);
    }
}
