/*
 * Sets up the service's Ninject bindings: a logger factory, the file system abstraction, factory
 * delegates for repositories, BOL services and the email application classes. Each repository
 * factory is bound as a constant Func, so consumers receive the delegate and supply an
 * MP5Database, ISettings or GatewayContext when they call it. Each call builds a new repository
 * and fetches IMapper from the kernel at that moment. AutoMapperModule's binding must therefore be
 * loaded into the same kernel before any mapper-using factory is invoked.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Managers;
using RENBEBEX.BOL.Services.Emails;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories.Emails;
using RENBEBEX.DAL.Gateway.Repositories.Files;
using RENBEBEX.DAL.Repositories.Batches;
using RENBEBEX.DAL.Repositories.Importers;
using RENBEBEX.DAL.Repositories.Importing;
using RENBEBEX.MPService.ApplicationProcesses.EmailProcess;
using RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces;
using RENBEBEX.MPService.Common;
using System;
using System.IO.Abstractions;
using Ninject;
using Ninject.Modules;

namespace RENBEBEX.MPService.Infrastructure
{
    public class NinjectBindingModule : NinjectModule
    {
        private const int _connectTimeoutInSeconds = 60;

        public override void Load()
        {
            // Consumers get the delegate rather than a logger, and every call to it creates a new
            // Logger.
            Func<ILogger> logger = () => { return new Logger(); };
            Bind<Func<ILogger>>().ToConstant(logger);
            // With no scope given, Ninject's default transient scope supplies a new FileSystem to
            // each injection.
            Bind<IFileSystem>().To<FileSystem>();

            DataRepositories();
            GatewayRepositories();
            BOLServices();
            EmailApplication();
        }

        private void DataRepositories()
        {
            // The ISettings factory delays building the context through
            // DalManager.MP5DALLongRunning until the repository first reads the Lazy's Value.
            Func<ISettings, IBatchRepository> batchRepositoryLongRunning = (settings) => new BatchRepository(new Lazy<DataDBContextLongRunning>(() => DalManager.MP5DALLongRunning(settings)), 
                                                                                                            Kernel.Get<AutoMapper.IMapper>());
            Bind<Func<ISettings, IBatchRepository>>().ToConstant(batchRepositoryLongRunning);

            // The connection string is built when this factory is called, but the context itself
            // is created only on first use.
            Func<MP5Database, IBatchRepository> batchRepository = (database) => new BatchRepository(BuildDataContextLongRunning(database), 
                                                                                                    Kernel.Get<AutoMapper.IMapper>());

            Bind<Func<MP5Database, IBatchRepository>>().ToConstant(batchRepository);

            // Scheduled-import and importer repositories go through BuildDataContext, which
            // produces the same context type as the batch factory with the same timeout.
            Func<MP5Database, IAutoImportScheduledImportRepository> autoImportScheduledImporterRepository = (database) => new AutoImportScheduledImportRepository(BuildDataContext(database),
                                                                                                                                Kernel.Get<AutoMapper.IMapper>());
            Bind<Func<MP5Database, IAutoImportScheduledImportRepository>>().ToConstant(autoImportScheduledImporterRepository);
            
            Func<MP5Database, IAutoImportRepository> autoImporterRepository = (database) => new AutoImporterRepository(BuildDataContext(database),
                                                                                                                                Kernel.Get<AutoMapper.IMapper>());
            Bind<Func<MP5Database, IAutoImportRepository>>().ToConstant(autoImporterRepository);

            // Unlike the other data repositories, this one is given no mapper.
            Func<MP5Database, IImportMessageRepository> emailMessageRepository = (database) => new ImportMessageRepository(BuildDataContext(database));
            Bind<Func<MP5Database, IImportMessageRepository>>().ToConstant(emailMessageRepository);
        }

        private void GatewayRepositories()
        {
            // The Lazy only wraps a context the caller already has. Repositories built from the
            // same GatewayContext therefore share that one context.
            Func<GatewayContext, IEmailAccountSettingsRepository> emailAccountSettingsRepository = (context) => new EmailAccountSettingsRepository(new Lazy<GatewayContext>(() => context), Kernel.Get<AutoMapper.IMapper>());
            Bind<Func<GatewayContext, IEmailAccountSettingsRepository>>().ToConstant(emailAccountSettingsRepository);

            // Only the email account settings and embedded file repositories receive the mapper;
            // the log, email, error and attachment repositories take only the context.
            Func<GatewayContext, IEmailProcessorLogRepository> emailProcessorLogRepository = (context) => new EmailProcessorLogRepository(new Lazy<GatewayContext>(() => context));
            Bind<Func<GatewayContext, IEmailProcessorLogRepository>>().ToConstant(emailProcessorLogRepository);

            Func<GatewayContext, IIncomingEmailRepository> incomingEmailRepository = (context) => new IncomingEmailRepository(new Lazy<GatewayContext>(() => context));
            Bind<Func<GatewayContext, IIncomingEmailRepository>>().ToConstant(incomingEmailRepository);
            
            Func<GatewayContext, IIncomingEmailErrorRepository> incomingEmailErrorRepository = (context) => new IncomingEmailErrorRepository(new Lazy<GatewayContext>(() => context));
            Bind<Func<GatewayContext, IIncomingEmailErrorRepository>>().ToConstant(incomingEmailErrorRepository);

            Func<GatewayContext, IEmbeddedFileRepository> embeddedFileRepository = (context) => new EmbeddedFileRepository(new Lazy<GatewayContext>(() => context), Kernel.Get<AutoMapper.IMapper>());
            Bind<Func<GatewayContext, IEmbeddedFileRepository>>().ToConstant(embeddedFileRepository);

            Func<GatewayContext, IIncomingEmailAttachmentRepository> incomingEmailAttachmentRepository = (context) => new IncomingEmailAttachmentRepository(new Lazy<GatewayContext>(() => context));
            Bind<Func<GatewayContext, IIncomingEmailAttachmentRepository>>().ToConstant(incomingEmailAttachmentRepository);

        }

        private void BOLServices()
        {
            // No scope is given, so each injection gets a new instance.
            Bind<IIncomingEmailServerFactory>().To<IncomingEmailServerFactory>();
            Bind<IHashManager>().To<HashManager>();
        }

        private void EmailApplication()
        {
            Bind<IEmailDownloader>().To<EmailDownloader>();
            Bind<IIncomingEmailHandler>().To<IncomingEmailHandler>();
        }

        /// <summary>
        /// The declared type is DataDBContext, but the created object is a
        /// DataDBContextLongRunning. Both helpers thus produce the same context, passing the same
        /// connection string settings and the same second argument, 0.
        /// </summary>
        private Lazy<DataDBContext> BuildDataContext(MP5Database database)
        {

            // The connection string is built with a 60-second connect timeout from
            // _connectTimeoutInSeconds, together with the database's own credentials and WinAuth
            // flag.
            var providerString =  MPDatabase.CreateConnectionString(database.ServerName, database.DatabaseName, database.UserName, database.Password, _connectTimeoutInSeconds, database.WinAuth);
            
            return new Lazy<DataDBContext>(() => new DataDBContextLongRunning(providerString, 0));
        }

        private Lazy<DataDBContextLongRunning> BuildDataContextLongRunning(MP5Database database)
        {

            var providerString = MPDatabase.CreateConnectionString(database.ServerName, database.DatabaseName, database.UserName, database.Password, _connectTimeoutInSeconds, database.WinAuth);
            return new Lazy<DataDBContextLongRunning>(() => new DataDBContextLongRunning(providerString, 0));
        }
    }
}
