/*
 * Registers the service's dependencies in the container. Three factories turn a Database record
 * into a lazily built Entity Framework context, checking the database type first. Four managers
 * become singletons, and then concrete classes from a fixed set of assemblies are bound to their
 * RENBEBEX interfaces. A class whose constructor takes one of the lazy contexts is not bound
 * directly; instead a Func<Database, interface> is registered, and calling it builds the context
 * for that database and creates the class with it. An interface already registered as a service
 * type, such as the four singletons, is not bound again by the scan.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Managers.Emails;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Managers.Processes;
using RENBEBEX.MPService.Managers.Databases;
using RENBEBEX.MPService.Managers.Importers;
using RENBEBEX.MPService.Managers.Logging;
using RENBEBEX.MPService.Managers.Processes;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace RENBEBEX.MPService.Infrastructure.ServiceCollectionExtensions
{
    [ExcludeFromCodeCoverage]//I don't want to cover this extension as I can't get the method to test it
    public static class DependencyInjectionExtensions
    {
        public static IServiceCollection AddDependencyMappings(this IServiceCollection services)
        {
            // Gateway factory. It throws InvalidOperationException for a non-gateway Database as
            // soon as it is called, then builds a SQL Server connection string with 5 reconnect
            // attempts 15 seconds apart. The user and password are added only when Windows
            // authentication is off. The Lazy defers creating the GatewayContext until its Value
            // is first read.
            services.AddTransient<Func<Database, Lazy<GatewayContext>>>(x => gateway =>
            {
                if (gateway.DatabaseType != DatabaseType.Gateway)
                    throw new InvalidOperationException("Passed Database must be a gateway database");

                var connectionStringBuilder = new SqlConnectionStringBuilder
                {
                    ConnectRetryCount = 5,
                    ConnectRetryInterval = 15,
                    Encrypt = false,
                    InitialCatalog = gateway.DatabaseName,
                    DataSource = gateway.Server,
                    IntegratedSecurity = gateway.UseWinAuth,
                };

                if (!gateway.UseWinAuth)
                {
                    connectionStringBuilder.UserID = gateway.Username;
                    connectionStringBuilder.Password = gateway.Password;
                }

                return new Lazy<GatewayContext>(() => new GatewayContext(new DbContextOptionsBuilder<GatewayContext>().UseSqlServer(connectionStringBuilder.ToString()).Options));
            });

            // Works like the gateway factory, but only for data databases and with
            // MultipleActiveResultSets on, so several readers can be open on one connection. The
            // context also receives the database's InternalId.
            services.AddTransient<Func<Database, Lazy<DataDBContext>>>(x => database =>
            {
                if (database.DatabaseType != DatabaseType.Data)
                    throw new InvalidOperationException("Passed Database must be a data database");


                var connectionStringBuilder = new SqlConnectionStringBuilder
                {
                    ConnectRetryCount = 5,
                    ConnectRetryInterval = 15,
                    Encrypt = false,
                    InitialCatalog = database.DatabaseName,
                    DataSource = database.Server,
                    IntegratedSecurity = database.UseWinAuth,
                    MultipleActiveResultSets = true
                };

                if (!database.UseWinAuth)
                {
                    connectionStringBuilder.UserID = database.Username;
                    connectionStringBuilder.Password = database.Password;
                }

                return new Lazy<DataDBContext>(() => new DataDBContext(new DbContextOptionsBuilder().UseSqlServer(connectionStringBuilder.ToString()).Options, database.InternalId));
            });

            // Identical to the data factory except that it produces DataDBContextLongRunning, so
            // each class picks its context type through its constructor parameter.
            services.AddTransient<Func<Database, Lazy<DataDBContextLongRunning>>>(x => database =>
            {
                if (database.DatabaseType != DatabaseType.Data)
                    throw new InvalidOperationException("Passed Database must be a data database");


                var connectionStringBuilder = new SqlConnectionStringBuilder
                {
                    ConnectRetryCount = 5,
                    ConnectRetryInterval = 15,
                    Encrypt = false,
                    InitialCatalog = database.DatabaseName,
                    DataSource = database.Server,
                    IntegratedSecurity = database.UseWinAuth,
                    MultipleActiveResultSets = true
                };

                if (!database.UseWinAuth)
                {
                    connectionStringBuilder.UserID = database.Username;
                    connectionStringBuilder.Password = database.Password;
                }

                return new Lazy<DataDBContextLongRunning>(() => new DataDBContextLongRunning(new DbContextOptionsBuilder().UseSqlServer(connectionStringBuilder.ToString()).Options, database.InternalId));
            });

            // These are registered before AddMappings, so the scan finds the interfaces already
            // present and leaves them as singletons.
            services.AddSingleton<IDatabaseManager, DatabaseManager>();
            services.AddSingleton<IProcessQueueManager, ProcessQueueManager>();
            services.AddSingleton<IImporterFileManager, ImporterFileManager>();
            services.AddSingleton<ILogManager, LogManager>();

            AddMappings(services);

            return services;
        }



        private static void AddMappings(IServiceCollection services)
        {
            // Builds an EmailImporterManager for one database by resolving the three repository
            // factories and invoking each with that same database. The factories are looked up
            // when this function is called, not when it is registered.
            services.AddTransient<Func<Database, IEmailImporterManager>>(provider => database =>
            {
                var incomingEmailRepo = provider.GetService<Func<Database, IIncomingEmailRepository>>()!;
                var attachmentRepo = provider.GetService<Func<Database, IIncomingEmailAttachmentRepository>>()!;
                var logRepo = provider.GetService<Func<Database, IEmailImporterLogRepository>>()!;

                return new EmailImporterManager(incomingEmailRepo.Invoke(database), attachmentRepo.Invoke(database), logRepo.Invoke(database));
            });

            // Each call of the Func resolves the manager from the provider at that moment, rather
            // than when the Func itself is created.
            services.AddTransient<Func<IEmailDownloaderManager>>(provider => () => provider.GetService<IEmailDownloaderManager>()!);
            services.AddTransient<Func<IEmailRulesManager>>(provider => () => provider.GetService<IEmailRulesManager>()!);

            foreach (var assembly in GetRenbebexAssemblies())
            {
                // True for every listed assembly except the one holding this class. In those
                // assemblies, only classes marked with RegisterInServiceAttribute are bound, while
                // in this assembly every concrete class is considered.
                var isMpsService = assembly.FullName != Assembly.GetAssembly(typeof(DependencyInjectionExtensions))?.FullName;

                foreach (var type in assembly.GetTypes())
                {
                    if (type.IsClass && !type.IsAbstract)
                    {
                        if (isMpsService && !type.CustomAttributes.Any(x => x.AttributeType == typeof(RegisterInServiceAttribute)))
                            continue;

                        // Only interfaces in RENBEBEX namespaces are bound, so framework
                        // interfaces such as IDisposable never get mapped to these classes.
                        foreach (var item in type.GetInterfaces().Where(x => x.Namespace.StartsWith("RENBEBEX")))
                        {
                            // Skips the interface if it is already registered as a service type,
                            // for example the singletons added above.
                            if (!services.Any(x => x.ServiceType == item))
                            {
                                CreateBinding(services, type, item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The assemblies that contain these four marker types, scanned in the order of this list.
        /// </summary>
        private static IEnumerable<Assembly> GetRenbebexAssemblies()
        {
            return new List<Assembly>
            {
                Assembly.GetAssembly(typeof(DependencyInjectionExtensions))!,
                Assembly.GetAssembly(typeof(DAL.Gateway.Repositories.BaseRepository))!,
                Assembly.GetAssembly(typeof(DAL.Repositories.BaseRepository))!,
                Assembly.GetAssembly(typeof(IUserManager))!,
            };
        }


        /// <summary>
        /// Chooses one binding per class by checking constructors in a fixed order: a
        /// Lazy&lt;DataDBContext&gt; parameter first, then Lazy&lt;DataDBContextLongRunning&gt;,
        /// then Lazy&lt;GatewayContext&gt;. The generic factory method is built at run time because
        /// the interface type is only known here. GetMethod by name finds public methods only, so
        /// the three Create methods must stay public or this throws.
        /// </summary>
        private static void CreateBinding(IServiceCollection services, Type type, Type interfaceType)
        {
            var constructor = type
                .GetConstructors()
                .FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContext>)) != null);

            if (constructor != null)
            {
                var generic = typeof(DependencyInjectionExtensions).GetMethod(nameof(CreateDataFactory))!.MakeGenericMethod(new[] { interfaceType });
                generic.Invoke(null, new object[] { services, type });
                return;
            }

            constructor = type
                .GetConstructors()
                .FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContextLongRunning>)) != null);

            if (constructor != null)
            {
                var generic = typeof(DependencyInjectionExtensions).GetMethod(nameof(CreateLongRunningDataFactory))!.MakeGenericMethod(new[] { interfaceType });
                generic.Invoke(null, new object[] { services, type });
                return;
            }

            constructor = type
                .GetConstructors()
                .FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<GatewayContext>)) != null);

            if (constructor != null)
            {
                var generic = typeof(DependencyInjectionExtensions).GetMethod(nameof(CreateGatewayFactory))!.MakeGenericMethod(new[] { interfaceType });
                generic.Invoke(null, new object[] { services, type });
                return;
            }

            // With no context parameter, the interface maps straight to the class, and each
            // resolution creates a new instance.
            services.AddTransient(interfaceType, type);
        }



        /// <summary>
        /// Registers Func&lt;Database, T&gt;. Example: for a class Repo : IRepo with constructor
        /// (Lazy&lt;DataDBContext&gt; ctx, ILogManager log), calling the Func with a data Database
        /// builds the lazy context and passes it as ctx, and ActivatorUtilities resolves log from
        /// the provider. A non-data Database throws from the context factory.
        /// </summary>
        public static void CreateDataFactory<T>(IServiceCollection services, Type concreteType)
        {
            services.AddTransient(typeof(Func<Database, T>), (provider) =>
            {
                return new Func<Database, T>((database) =>
                {
                    var asyncFactory = provider.GetService<Func<Database, Lazy<DataDBContext>>>()!;
                    return (T)ActivatorUtilities.CreateInstance(provider, concreteType, [asyncFactory.Invoke(database)]);
                });
            });
        }

        /// <summary>
        /// Follows the same pattern as CreateDataFactory, supplying the long-running data context.
        /// </summary>
        public static void CreateLongRunningDataFactory<T>(IServiceCollection services, Type concreteType)
        {
            services.AddTransient(typeof(Func<Database, T>), (provider) =>
            {
                return new Func<Database, T>((database) =>
                {
                    var asyncFactory = provider.GetService<Func<Database, Lazy<DataDBContextLongRunning>>>()!;
                    return (T)ActivatorUtilities.CreateInstance(provider, concreteType, [asyncFactory.Invoke(database)]);
                });
            });
        }

        /// <summary>
        /// Follows the same pattern, supplying the gateway context, so the Database passed must be
        /// a gateway database.
        /// </summary>
        public static void CreateGatewayFactory<T>(IServiceCollection services, Type concreteType)
        {
            services.AddTransient(typeof(Func<Database, T>), (provider) =>
            {
                return new Func<Database, T>((database) =>
                {
                    var asyncFactory = provider.GetService<Func<Database, Lazy<GatewayContext>>>()!;
                    return (T)ActivatorUtilities.CreateInstance(provider, concreteType, [asyncFactory.Invoke(database)]);
                });
            });
        }
    }
}
