/*
 * Declares synchronous actions on one data-table issue by id: ignore its value, change or set a
 * column type, or auto-create from new text.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data;

public interface IBatchDataTableIssueRepository
{
    void IgnoreValue(int issueId);

    void ChangeIssueColumnType(int issueId, int columnTypeId);

    void UpdateIssueSetColumnType(int issueId, int columnId);

    void AutoCreate(int issueId, string newTextValue);
}
