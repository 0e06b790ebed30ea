/*
 * Asks the gateway context's selection delete-check routine what is reported when deleting one
 * selection in one database. Each result row is copied field by field into a DeleteCheckError. The
 * work is handed to AsyncHelper.Async, and the projected sequence becomes the task's result, so an
 * empty sequence means the routine reported nothing.
 */
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Selections;

namespace RENBEBEX.DAL.Gateway.Repositories.Selections;

public class SelectionRepository : BaseRepository, IGatewaySelectionRepository
{
    public SelectionRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
    {
    }

    public Task<IEnumerable<DeleteCheckError>> CheckDeletionAsync(int databaseId, int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            var errors = Context.usp_Selection_CheckDelete(databaseId, selectionId)
                                .Select(x => new DeleteCheckError
                                {
                                    lPriority = x.lPriority,
                                    sType = x.sType,
                                    sObjectName = x.sObjectName,
                                    lObjectID = x.lObjectID,
                                    bAssociation = x.bAssociation,
                                    bNameBlank = x.bNameBlank
                                });

            return errors;
        });
    }
}
