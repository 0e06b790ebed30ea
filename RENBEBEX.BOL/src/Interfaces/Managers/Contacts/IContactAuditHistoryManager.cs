using RENBEBEX.BOL.Interfaces.Managers.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Contacts;

/// <summary>
/// Audit history for one contact; AuditHistoryManagerFactory hands it out for the Contact type.
/// </summary>
public interface IContactAuditHistoryManager : IAuditHistoryManager
{
}
