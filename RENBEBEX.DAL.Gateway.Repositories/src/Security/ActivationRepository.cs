/*
 * Records licence activations and reads back the most recent one from tblActivations.
 * RecordActivationAsync first runs a database procedure with the new company code, then inserts an
 * activation row stamped with local time and saves it. GetLastAsync orders rows by that timestamp
 * and maps the newest one back into a LicenceActivation, returning null when the table has no
 * rows.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.DAL.Gateway.Entities.Security;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Security
{
    public class ActivationRepository : BaseRepository, IActivationRepository
    {
        public ActivationRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }
        public Task RecordActivationAsync(LicenceActivation activation)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // The procedure runs before the activation row is added, so if it throws, the
                // activation row is not saved.
                Context.usp_Database_UpdateEncryptWithNewCompanyCode(activation.LicenceKey.CompanyCode);
                var result = new tblActivation()
                {
                    sCompanyCode = activation.LicenceKey.CompanyCode,
                    sLicenceKey = activation.LicenceKey.Key,
                    dtDate = DateTime.Now,
                    sUser = activation.Username,
                    sMachineName = activation.MachineName,
                };

                Context.tblActivations.Add(result);
                // SaveChanges is what writes the new row; without it the Add stays pending in the
                // context.
                Context.SaveChanges();
            });
        }

        public Task<LicenceActivation> GetLastAsync()
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // Descending order on dtDate followed by FirstOrDefault gives the latest
                // activation; when two rows share a timestamp, which one comes first is not fixed
                // by this query.
                var result = Context.tblActivations.OrderByDescending(x => x.dtDate).FirstOrDefault();
                LicenceActivation? o = null;

                if (result != null)
                {
                    o = new LicenceActivation()
                    {
                        ActivatedOn = result.dtDate,
                        Id = result.ID,
                        MachineName = result.sMachineName,
                        Username = result.sUser,
                        LicenceKey = new LicenceKey(result.sCompanyCode, result.sLicenceKey),
                    };
                }

                return o;
            });
        }
    }
}
