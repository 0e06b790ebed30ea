/*
 * Saves, lists, removes and audits granted-feature data for packages and features. Each AddAsync
 * overload passes pre-encrypted strings to the context under a numeric id: package and feature
 * overloads use the numeric value of their Type and save both granted and assigned data, while the
 * WebFeature overload uses FeaturePackage and saves granted data only. The audit methods share
 * FeatureAuditSave and differ only in the flag they pass. Each RemoveAsync deletes the tblFeatures
 * row whose lFeatureID matches and does nothing when there is none. Package and feature ids are
 * looked up in the same lFeatureID column.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.DAL.Gateway.Entities.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Security
{
    public class WebFeatureRepository : BaseRepository, IWebFeatureRepository
    {
        public WebFeatureRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }
        /// <summary>
        /// The strings arrive already encrypted; this method only passes them on, granted data
        /// first and user assignments second.
        /// </summary>
        public Task AddAsync(Package package, string grantedEncrypted, string assignedEncrypted)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.sproc_GrantedFeatures_Save((int)package.Type, grantedEncrypted);
                Context.sproc_GrantedFeatures_SaveUsers((int)package.Type, assignedEncrypted);
            });
        }

        public Task AddAsync(Feature feature, string grantedEncrypted, string assignedEncrypted)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.sproc_GrantedFeatures_Save((int)feature.Type, grantedEncrypted);
                Context.sproc_GrantedFeatures_SaveUsers((int)feature.Type, assignedEncrypted);
            });
        }


        /// <summary>
        /// Only the granted data is saved here; the procedure for user assignments is not called,
        /// and FeaturePackage is used directly as the id.
        /// </summary>
        public Task AddAsync(WebFeature webFeature)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.sproc_GrantedFeatures_Save(webFeature.FeaturePackage, webFeature.GrantedData);
            });
        }

        public Task AuditAddAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // The third argument is false for additions; the two AuditRemoveAsync overloads
                // pass true for the same call.
                Context.FeatureAuditSave((int)featureCode, userId, false, userPrincipalities.GetUpdateParameters());
            });
        }

        /// <summary>
        /// A PackageCode goes through the same FeatureAuditSave as a FeatureCode, distinguished
        /// only by its numeric value.
        /// </summary>
        public Task AuditAddAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.FeatureAuditSave((int)packageCode, userId, false, userPrincipalities.GetUpdateParameters());
            });
        }

        public Task AuditRemoveAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.FeatureAuditSave((int)featureCode, userId, true, userPrincipalities.GetUpdateParameters());
            });
        }

        public Task AuditRemoveAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.FeatureAuditSave((int)packageCode, userId, true, userPrincipalities.GetUpdateParameters());
            });
        }

        public Task<IEnumerable<WebFeature>> GetAllAsync()
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // No ToList follows the Select, so mapping each row to a WebFeature happens when
                // the caller enumerates the result.
                var result = Context.sproc_GrantedFeatures_List()
                .Select(x => new WebFeature()
                {
                    FeaturePackage = x.lFeatureID,
                    GrantedData = x.sGrantedFeatures,
                    UsedData = x.sUsedFeatures
                });
                return result;
            });
        }

        public Task RemoveAsync(Package package)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                var packageId = (int)package.Type;
                // SingleOrDefault throws when more than one row has the same id; a missing row
                // returns null and skips the delete.
                var result = Context.tblFeatures.SingleOrDefault(x => x.lFeatureID == packageId);
                if (result != null)
                {
                    Context.tblFeatures.Remove(result);
                    // SaveChanges runs only when a row was found and removed.
                    Context.SaveChanges();
                }
            });
        }

        public Task RemoveAsync(Feature feature)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                var featureId = (int)feature.Type;
                var result = Context.tblFeatures.SingleOrDefault(x => x.lFeatureID == featureId);
                if (result != null)
                {
                    Context.tblFeatures.Remove(result);
                    Context.SaveChanges();
                }
            });
        }

        public Task RemoveAsync(WebFeature webFeature)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // Unlike the other overloads, the id comes from FeaturePackage rather than from a
                // Type enum cast.
                var featureId = webFeature.FeaturePackage;
                var result = Context.tblFeatures.SingleOrDefault(x => x.lFeatureID == featureId);
                if (result != null)
                {
                    Context.tblFeatures.Remove(result);
                    Context.SaveChanges();
                }
            });
        }
    }
}
