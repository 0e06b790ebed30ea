using RENBEBEX.BOL.Domain.Users;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Implemented by ObligationConditionCompletenessCheckerRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IObligationConditionCompletenessCheckerRepository : IObligationConditionAssociationRepository
    {
    }
}
