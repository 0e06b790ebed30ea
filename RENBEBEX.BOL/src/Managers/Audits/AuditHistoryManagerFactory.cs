/*
 * Maps a domain type to the audit history manager that serves it. Only the Contact type is
 * handled, and it returns the one injected contact manager; any other type, including null, throws
 * NotImplementedException.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Interfaces.Managers.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Contacts;

using System;

namespace RENBEBEX.BOL.Managers.Audits
{
    public class AuditHistoryManagerFactory : IAuditHistoryFactory
    {
        private readonly IContactAuditHistoryManager _contactAuditHistoryManager;

        public AuditHistoryManagerFactory(IContactAuditHistoryManager contactAuditHistory)
        {
            _contactAuditHistoryManager = contactAuditHistory;
        }

        public IAuditHistoryManager CreateManager(Type type)
        {
            switch (type)
            {
                case Type contactType when contactType == typeof(Contact):
                    return _contactAuditHistoryManager;
            }

            throw new NotImplementedException();
        }
    }
}
