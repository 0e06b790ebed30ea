/*
 * Registers one AutoMapper IMapper with Ninject and builds it on the first request. The build sets
 * up the static Mapper so that profiles and converters get their dependencies from the Ninject
 * kernel. It adds a conversion from MP5Database to a connection string, plus the mapping profiles
 * for the data and gateway repositories.
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories.Mappings.Batches;
using RENBEBEX.DAL.Repositories.Mappings.Importers;
using Ninject.Activation;
using Ninject.Modules;

namespace RENBEBEX.MPService.Infrastructure
{
    public class AutoMapperModule : NinjectModule
    {
        private const int _connectTimeoutInSeconds = 60;

        public override void Load()
        {
            // Singleton scope runs AutoMapper once per kernel, which matters because
            // Mapper.Initialize replaces the static, process-wide configuration each time it is
            // called.
            Bind<IMapper>().ToMethod(AutoMapper).InSingletonScope();
        }

        private IMapper AutoMapper(IContext context)
        {
            Mapper.Initialize((config) =>
            {  
                // Any type AutoMapper must construct, such as a profile's resolver, is resolved
                // from the same kernel that requested the mapper.
                config.ConstructServicesUsing(type => context.Kernel.GetService(type));
                RegisterProfiles(config);
            });

            // The returned object is the static instance, so code that uses Mapper directly sees
            // the same configuration as injected IMapper consumers.
            return Mapper.Instance;
        }

        private void RegisterProfiles(IMapperConfigurationExpression config)
        {
            ////add type conversion profiles
            config.CreateMap<MP5Database, string>().ConstructUsing(s => MPDatabase.CreateConnectionString(s.ServerName, s.DatabaseName, s.UserName, s.Password, _connectTimeoutInSeconds, s.WinAuth));

            ////add object mapping profiles
            DataRepositoryProfiles(config);
            GatewayRepositoryProfiles(config);
        }

        private void DataRepositoryProfiles(IMapperConfigurationExpression config)
        {
            config.AddProfile<ImporterProfile>();
            config.AddProfile<BatchProfile>();
            config.AddProfile<ScheduledImporterProfile>();
        }

        private void GatewayRepositoryProfiles(IMapperConfigurationExpression config)
        {
            config.AddProfile<RENBEBEX.DAL.Gateway.Repositories.Mappings.Emails.EmailProfile>();
            config.AddProfile<RENBEBEX.DAL.Gateway.Repositories.Mappings.Documents.EmbeddedFileProfile>();
        }
    }
}
