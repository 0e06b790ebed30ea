/*
 * Declares page state stored per database id and Page; the class constraint lets Get return a
 * typed reference, which can be null.
 */
using RENBEBEX.PrinoNex.Domain.Enums;

namespace RENBEBEX.PrinoNex.Services.Interfaces
{
    public interface IPageStateService
    {
        TObjectState GetPageState<TObjectState>(int databaseId, Page page)
            where TObjectState : class;

        void RemovePageState(int databaseId, Page page);
        void SetPageState(int databaseId, Page page, object pageState);
    }
}
