/*
 * Returns the audit history manager for a given runtime type.
 */
using System;

namespace RENBEBEX.BOL.Interfaces.Managers.Audits;

public interface IAuditHistoryFactory
{
    IAuditHistoryManager CreateManager(Type type);
}
