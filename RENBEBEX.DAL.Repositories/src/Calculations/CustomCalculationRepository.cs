using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CustomCalculationRepository : BaseRepository, ICustomCalculationRepository
    {
        public CustomCalculationRepository(Lazy<DataDBContext> context)
            : base(context)
        {
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {

            return AsyncHelper.Async(() =>
            {
                // Lists only calculations of type 4, as id and name pairs (the context lists all
                // calculations with their type). The Select is deferred, so the pairs are built
                // when the caller enumerates them.
                return Context.GetCalculations(false).Where(x => x.yCalcType == (byte)CalculationType.Custom).Select(x => new KeyValuePair<int, string>(x.lCalcID, x.sCalcName));
            });
        }

    }
}
