/*
 * Kinds of audit entry: field edits, logged messages and association changes.
 */
namespace RENBEBEX.BOL.Domain.Enums.Auditing;

public enum AuditType
{
    FieldEdit,
    MessageLog,
    AddedAssociation,
    RemovedAssociation,
    EditedAssociation
}
