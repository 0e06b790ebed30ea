/*
 * Configures the Ninject kernel that resolves the site's repositories, managers, database contexts
 * and configuration objects. Load first adds explicit bindings. Many are delegates bound as
 * constants: given a database id, each builds a repository or manager whose DataDBContext comes
 * lazily from DalManager.MP5DAL, so no context exists until the object first uses it. Others work
 * out the current database id for the request, from the route value, the user's personal settings
 * or ISettings. AutoRegister runs last: it binds each concrete class in a fixed set of assemblies
 * to its "RENBEBEX" interfaces that have no binding yet. It can also add a Func<int, interface>
 * factory for each such class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Managers.Databases;
using RENBEBEX.BOL.Managers.Selections;
using RENBEBEX.BOL.Managers.Users;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Repositories.Users;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Repositories.ActionCentre;
using RENBEBEX.DAL.Repositories.CustomForms;
using RENBEBEX.DAL.Repositories.Data;
using RENBEBEX.DAL.Repositories.Mapping;
using RENBEBEX.DAL.Repositories.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;
using QuadeDor;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;
using Ninject.Web.Common;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
// RENBEBEX.BOL.Interfaces also holds older copies of these; the repositories and managers bound here use these.
using ICustomFormSchedule6Repository = RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms.ICustomFormSchedule6Repository;
using IImpersonateRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security.IImpersonateRepository;
using IPictureLayerRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping.IPictureLayerRepository;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Infrastructure.DependencyInjection
{
    /// <summary>
    /// Ninject's core binding repository.
    /// </summary>
    public class InterfaceBindingModule : NinjectModule
    {
        /// <summary>
        /// The order inside Load matters: every explicit binding must be registered before
        /// AutoRegister, because AutoRegister only skips interfaces and delegate types that already
        /// appear in this module's Bindings.
        /// </summary>
        public override void Load()
        {
            // Set up for shortTerm Cache Websites.
            Bind<IShortTermCacheService>()
                .To<ShortTermCacheService>()
                .InScope(x =>
                {
                    // The scope object is the current thread principal, so resolutions that see
                    // the same principal object share one ShortTermCacheService and a different
                    // principal gets a new one; a null principal makes Ninject treat the
                    // resolution as transient.
                    return Thread.CurrentPrincipal;
                });
            //Soap.
            Func<IRegisterSoapClient> registerServiceSoapClient = () =>
            {
                // Configuration is read inside the delegate, so the "Services" section is bound
                // again each time a client is created rather than once at load.
                var configuration = Kernel.Get<IConfiguration>();
                var serviceConfiguration = configuration.GetSection("Services").Get<Domain.Infrastructure.SystemConfiguration.ServiceConfiguration>();
                return new RegisterServiceSoapClient(serviceConfiguration.ActivationEndPoint);
            };
            // ToConstant hands every consumer the same delegate; each call of it builds a new
            // RegisterServiceSoapClient.
            Bind<Func<IRegisterSoapClient>>().ToConstant(registerServiceSoapClient);

            Func<IImpersonateRepository> impersonationRepositoryLocator = () =>
            {
                // The gateway context is only built when the repository first reads the Lazy
                // value, so creating the repository alone touches no database.
                var impersonationRepositoryDBContext = new Lazy<GatewayContext>(() =>
                {
                    var gatewayContextBuilder = Kernel.Get<EFGatewayContextBuilder>();
                    return gatewayContextBuilder.Build(string.Empty);
                });
                var impersonationRepository = new ImpersonateRepository(impersonationRepositoryDBContext);
                return impersonationRepository;
            };
            Bind<Func<IImpersonateRepository>>().ToConstant(impersonationRepositoryLocator);

            // The database id is captured by the inner lambda, so accessor(3) returns a repository
            // whose context is created by MP5DAL(3) on first access to _lazyEntities.
            Func<int, ILegacyCoreObjectRepository> legacyCoreObjectRepositoryAccessor = (databaseId) =>
            {
                return new LegacyCoreObjectRepository() { _lazyEntities = new Lazy<DataDBContext>(()=> {
                    var dalManager = Kernel.Get<DalManager>();
                    return dalManager.MP5DAL(databaseId);
                }) };
            };
            Bind<Func<int, ILegacyCoreObjectRepository>>().ToConstant(legacyCoreObjectRepositoryAccessor);

            // Same pattern as the legacy core object accessor: the id passed in fixes which
            // database the lazily created context opens.
            Func<int, IPictureLayerRepository> pictureLayerRepositoryAccessor = (databaseId) =>
            {
                return new PictureLayerRepository() { _lazyEntities = new Lazy<DataDBContext>(() => {
                     var dalManager = Kernel.Get<DalManager>();
                     return dalManager.MP5DAL(databaseId);
                   }) };
            };
            Bind<Func<int, IPictureLayerRepository>>().ToConstant(pictureLayerRepositoryAccessor);

            // The dashboard graph widget list (GraphWidgetListGenerator) takes the data widget repository of a database.
            Func<int, IGetEntity<int, RENBEBEX.DAL.Entities.Dashboards.tblDataWidget>> dataWidgetRepositoryAccessor = (databaseId) =>
            {
                // The concrete DAL repository is returned through the IGetEntity interface, and
                // its context is deferred in the same way.
                return new RENBEBEX.DAL.Repositories.Dashboards.LegacyDataWidgetRepository() { _lazyEntities = new Lazy<DataDBContext>(() => {
                     var dalManager = Kernel.Get<DalManager>();
                     return dalManager.MP5DAL(databaseId);
                   }) };
            };
            Bind<Func<int, IGetEntity<int, RENBEBEX.DAL.Entities.Dashboards.tblDataWidget>>>().ToConstant(dataWidgetRepositoryAccessor);


            // The folder repository, the translation service and the object log repository are
            // resolved each time the delegate runs, and both repositories get the same database
            // id. Neither Func<int, ISelectionFolderRepository> nor Func<int,
            // IObjectLogRepository> is bound explicitly in Load, so they rely on bindings added
            // elsewhere, such as the factories CreateBinding adds.
            Func<int, ISelectionFolderManager> selectionFolderManagerAccessor = (databaseId) =>
            {
                var selectionFolderRepositoryAccessor = Kernel.Get<Func<int, ISelectionFolderRepository>>();
                return new SelectionFolderManager(selectionFolderRepositoryAccessor(databaseId), Kernel.Get<ITranslationService>(), Kernel.Get<Func<int, IObjectLogRepository>>()(databaseId));
            };
            Bind<Func<int, ISelectionFolderManager>>().ToConstant(selectionFolderManagerAccessor);


            // Transient, so each resolution gets a new repository. The settings object is
            // captured, and CurrentDatabaseID is only read when the context is first used, not
            // when the repository is made. A missing id becomes 0 through GetValueOrDefault and is
            // passed to MP5DAL as is.
            Bind<ILegacyDataEntryRepository>().ToMethod((x)=>{
                var settings = x.Kernel.Get<ISettings>();
                var repository = new LegacyDataEntryRepository(settings);
                repository._lazyEntities = new Lazy<DataDBContext>(() => {
                    var dalManager = Kernel.Get<DalManager>();
                    return dalManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault());
                });
                return repository;
            }).InTransientScope();

            // Builds the same repository as the binding above, for consumers that need to create
            // one later rather than have it injected.
            Func<ILegacyDataEntryRepository> legacyDataEntryRepositoryAccessor = () =>
            {
                var settings = Kernel.Get<ISettings>();
                var repository = new LegacyDataEntryRepository(settings);
                repository._lazyEntities = new Lazy<DataDBContext>(() => {
                    var dalManager = Kernel.Get<DalManager>();
                    return dalManager.MP5DAL(settings.CurrentDatabaseID.GetValueOrDefault());
                });
                return repository;
            };
            Bind<Func<ILegacyDataEntryRepository>>().ToConstant(legacyDataEntryRepositoryAccessor);


            // Same lazy per-database construction as the other accessors.
            Func<int, IActionCentreRepository> actionCentreRepositoryAccessor = (databaseId) =>
            {
                return new ActionCentreRepository() { _lazyEntities = new Lazy<DataDBContext>(() => {
                    var dalManager = Kernel.Get<DalManager>();
                    return dalManager.MP5DAL(databaseId);
                    }) };
            };
            Bind<Func<int, IActionCentreRepository>>().ToConstant(actionCentreRepositoryAccessor);


            Func<int, ICustomFormSchedule6Repository> customFormSchedule6RepositoryAccessor = (databaseId) =>
            {
                return new CustomFormSchedule6Repository() { _lazyEntities = new Lazy<DataDBContext>(() =>
                 {
                     var dalManager = Kernel.Get<DalManager>();
                     return dalManager.MP5DAL(databaseId);
                 }) };
            };
            Bind<Func<int, ICustomFormSchedule6Repository>>().ToConstant(customFormSchedule6RepositoryAccessor);



            // The database id is chosen in a fixed order. First the "databaseId" route value, read
            // only when the request path starts with WebApiConfig.UrlPrefixRelative. Then
            // ISettings.CurrentDatabaseID. If both give 0 the binding returns null, so consumers
            // must allow a null manager. Request scope keeps one result per HTTP request.
            Bind<ISelectionReportManager>().ToMethod(x =>
            {
                var context = x.Kernel.Get<HttpContextAccessor>();
                string url = context.HttpContext.Request.Path;

                int databaseId = 0;
                if (!string.IsNullOrWhiteSpace(url) && url.StartsWith(WebApiConfig.UrlPrefixRelative))
                {
                    RouteValueDictionary dict = context.HttpContext.Request.RouteValues;

                    if (dict.ContainsKey("databaseId"))
                    {
                        // TryParse sets databaseId to 0 when parsing fails, so a route value like
                        // "abc" falls through to the settings lookup just as a missing key does.
                        int.TryParse(dict["databaseId"].ToString(), out databaseId);
                    }
                }


                if (databaseId == 0)
                {
                    var settings = x.Kernel.Get<ISettings>();
                    if (settings.CurrentDatabaseID.HasValue)
                    {
                        databaseId = settings.CurrentDatabaseID.Value;
                    }
                }

                if (databaseId == 0)
                    return null;

                // Ninject matches ConstructorArgument by parameter name, so SelectionReportManager
                // must keep a constructor parameter called "databaseId"; its other parameters are
                // resolved from the kernel.
                return Kernel.Get<SelectionReportManager>(new ConstructorArgument("databaseId", databaseId));

            }).InRequestScope();


            // The lookup order is the route value, then the user's stored personal settings (only
            // when a user is given), then ISettings. For example, with no route id and a user
            // whose CurrentDatabaseId is 7, the result is a CurrentDatabase with Id 7 and
            // ISettings is never read. When all three give 0 the delegate returns null.
            Func<GatewayUser, CurrentDatabase> databaseAccessor = (GatewayUser user) =>
            {
                var context = Kernel.Get<HttpContextAccessor>();
                string url = context.HttpContext.Request.Path;

                int databaseId = 0;
                if (!string.IsNullOrWhiteSpace(url) && url.StartsWith(WebApiConfig.UrlPrefixRelative))
                {
                    RouteValueDictionary dict = context.HttpContext.Request.RouteValues;

                    if (dict.ContainsKey("databaseId"))
                    {
                        int.TryParse(dict["databaseId"].ToString(), out databaseId);
                    }
                }

                if (databaseId == 0 && user != null)
                {
                    var userPersonalSettingsRepository = Kernel.Get<IUserPersonalSettingsRepository>();
                    // The async repository call is blocked on with GetAwaiter().GetResult()
                    // because the delegate has to return synchronously.
                    var personalSettings = userPersonalSettingsRepository.GetAsync(new UpdateParameters() { UserId = user.Id }).GetAwaiter().GetResult();
                    if (personalSettings != null)
                    {
                        if (personalSettings.CurrentDatabaseId.HasValue)
                        {
                            databaseId = personalSettings.CurrentDatabaseId.Value;
                        }
                    }
                }

                if (databaseId == 0)
                {
                    var settings = Kernel.Get<ISettings>();
                    if (settings.CurrentDatabaseID.HasValue)
                    {
                        databaseId = settings.CurrentDatabaseID.Value;
                    }
                }

                if (databaseId == 0)
                    return null;

                var database = new CurrentDatabase() { Id = databaseId };
                return database;
            };
            Bind<Func<GatewayUser, CurrentDatabase>>().ToConstant(databaseAccessor).InTransientScope();



            // Uses the same route-then-settings lookup as the selection report binding. The id is
            // fixed when the Lazy is resolved, while the context itself is only created on first
            // Value. With no id the Lazy is still returned but its Value is null, so consumers
            // must check Value, not the Lazy. Transient scope gives each consumer its own Lazy and
            // so its own context.
            Bind<Lazy<DataDBContext>>().ToMethod(x =>
            {
               
                var context = x.Kernel.Get<HttpContextAccessor>();
                string url = context.HttpContext.Request.Path;

                int databaseId = 0;
                if (!string.IsNullOrWhiteSpace(url) && url.StartsWith(WebApiConfig.UrlPrefixRelative))
                {
                    RouteValueDictionary dict = context.HttpContext.Request.RouteValues;

                    if (dict.ContainsKey("databaseId"))
                    {                        
                        int.TryParse(dict["databaseId"].ToString(), out databaseId);                       
                    }                                      
                }

                if(databaseId == 0)
                {
                    var settings = x.Kernel.Get<ISettings>();
                    if (settings.CurrentDatabaseID.HasValue)
                    {
                        databaseId = settings.CurrentDatabaseID.Value;                       
                    }
                }

                if (databaseId == 0)
                    return new Lazy<DataDBContext>(() => {
                        return null;
                    });
               
                return new Lazy<DataDBContext>(() => {
                    var dalManager = x.Kernel.Get<DalManager>();
                    return dalManager.MP5DAL(databaseId);
                });                                                            

            }).InTransientScope();
            // Unlike the Lazy bindings, this delegate creates the context at once, on each call.
            Func<int, DataDBContext> dataDBContextAccessor = (databaseId) => {                
                var dalManager = Kernel.Get<DalManager>();
                return dalManager.MP5DAL(databaseId);
            };
            Bind<Func<int, DataDBContext>>().ToConstant(dataDBContextAccessor);


            // Same id lookup and null-Value behaviour as the Lazy<DataDBContext> binding, but the
            // context comes from MP5DALLongRunning.
            Bind<Lazy<DataDBContextLongRunning>>().ToMethod(x =>
            {
               
                var context = x.Kernel.Get<HttpContextAccessor>();
                string url = context.HttpContext.Request.Path;

                int databaseId = 0;
                if (!string.IsNullOrWhiteSpace(url) && url.StartsWith(WebApiConfig.UrlPrefixRelative))
                {
                    RouteValueDictionary dict = context.HttpContext.Request.RouteValues;

                    if (dict.ContainsKey("databaseId"))
                    {                        
                        int.TryParse(dict["databaseId"].ToString(), out databaseId);                       
                    }                                      
                }

                if(databaseId == 0)
                {
                    var settings = x.Kernel.Get<ISettings>();
                    if (settings.CurrentDatabaseID.HasValue)
                    {
                        databaseId = settings.CurrentDatabaseID.Value;                       
                    }
                }

                if (databaseId == 0)
                    return new Lazy<DataDBContextLongRunning>(() => {
                        return null;
                    });
               
                return new Lazy<DataDBContextLongRunning>(() => {
                    var dalManager = x.Kernel.Get<DalManager>();
                    return dalManager.MP5DALLongRunning(databaseId);
                });                                                            

            }).InTransientScope();

            // Defers resolving GatewayContext from the kernel until Value is first read.
            Bind<Lazy<GatewayContext>>().ToMethod(x =>
            {                
                return new Lazy<GatewayContext>(() =>
                {
                    return x.Kernel.Get<GatewayContext>();
                });

            }).InTransientScope();

            Bind<WindowsIdentity>().ToMethod(x =>
            {
                // Request scope makes every consumer within one HTTP request share the identity
                // captured at the first resolution.
                return WindowsIdentity.GetCurrent();
            }).InRequestScope();

            // Looks the user up by name through IUserManager, blocking on the async call so the
            // delegate can return a GatewayUser directly.
            Func<string, GatewayUser> getCurrentUserDetailsDelegate = (username) =>
            {
                var userManager = Kernel.Get<IUserManager>();
                return userManager.GetUserAsync(username).GetAwaiter().GetResult();
            };

            Bind<Func<string, GatewayUser>>().ToConstant(getCurrentUserDetailsDelegate);


            // Without a scope this binding is transient, so the "Settings" section is bound into a
            // new AppSettings on each resolution; a missing section gives null from the
            // configuration binder.
            Bind<IAppSettings>().ToMethod(x =>
            {
                var configuration = Kernel.Get<IConfiguration>();
                var settings = configuration.GetSection("Settings").Get<Domain.Infrastructure.SystemConfiguration.AppSettings>();
                return settings;
            });
            // Binds the same "Services" section as the SOAP client delegate, fresh on each
            // resolution.
            Bind<IServiceConfiguration>().ToMethod(x =>
            {
                var configuration = Kernel.Get<IConfiguration>();
                var serviceConfiguration = configuration.GetSection("Services").Get<Domain.Infrastructure.SystemConfiguration.ServiceConfiguration>();
                return serviceConfiguration;
            });

            // Must stay the last call in Load; see AutoRegister for how existing bindings are
            // skipped.
            AutoRegister();
        }


        /// <summary>
        /// Scans each type of each assembly from GetRenbebexAssemblies and binds each non-abstract
        /// class to its interfaces. The scan follows the order of that list and of GetTypes, so
        /// when several classes implement one interface, the first class found is bound and the
        /// later ones are skipped.
        /// </summary>
        private void AutoRegister()
        {
            // PRINONEX-2903 Sales of additional dbs in IIS was causing issues because assemblies are dynamically loaded
            // Register all implementations to their interfaces w/ the prefix "RENBEBEX".
            foreach (var assembly in GetRenbebexAssemblies())
            {
                foreach (var type in assembly.GetTypes())
                {
                    // There's only one implementation for these classes. (dependency)
                    if (type.IsClass && !type.IsAbstract)
                    {
                        // Only interfaces whose namespace starts with "RENBEBEX" are bound, so a
                        // class implementing IUserManager and IDisposable is registered for
                        // IUserManager alone.
                        foreach (var interfaceType in type.GetInterfaces().Where(x => x.Namespace.StartsWith("RENBEBEX")))
                        {
                            // Checks this module's Bindings by assembly-qualified name, so an
                            // interface bound explicitly in Load, or by an earlier class in the
                            // scan, keeps that binding.
                            var bindingExists = Bindings.FirstOrDefault(x => x.Service.AssemblyQualifiedName == interfaceType.AssemblyQualifiedName);
                            if(bindingExists == null)
                            {
                                CreateBinding(type, interfaceType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a transient interface binding, then tries both factory builders. Both would bind
        /// the same Func&lt;int, interface&gt; type and each checks for an existing binding, so at
        /// most one of them succeeds. The int constructor form is tried first and wins when a class
        /// has both kinds of constructor.
        /// </summary>
        private void CreateBinding(Type type, Type interfaceType)
        {
            Bind(interfaceType).To(type)
                                     .InTransientScope();

            CreateFactoryMethodTypeOne(type, interfaceType);
            CreateFactoryMethodTypeTwo(type, interfaceType);
        }

        private void CreateFactoryMethodTypeOne(Type type, Type interfaceType)
        {
            // Takes the first constructor that has any int parameter, and within it the first int
            // parameter; that parameter's name is what the factory later passes the id under.
            var constructor = type.GetConstructors().FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(int)) != null);
            if (constructor != null)
            {
                var integerParameter = constructor.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(int));
                // For an interface IFoo this builds the closed type Func<int, IFoo>.
                var funcType = typeof(Func<,>).MakeGenericType(typeof(int), interfaceType);

                // Skips delegate types already bound, so a delegate registered explicitly in Load,
                // such as Func<int, IActionCentreRepository>, is kept.
                var bindingExists = Bindings.FirstOrDefault(x => x.Service.FullName == funcType.FullName);
                if (bindingExists == null)
                {
                    // Found by name through reflection, so CreateFunc must stay public, static and
                    // the only method with that name; Invoke gets null as the target because the
                    // method is static. Each resolution builds a new delegate around the resolving
                    // kernel.
                    var method = this.GetType().GetMethod("CreateFunc").MakeGenericMethod(interfaceType);
                    Bind(funcType).ToMethod(x => method.Invoke(null, new object[] { x.Kernel, integerParameter.Name }))
                                             .InTransientScope();
                }
            }
        }

        private void CreateFactoryMethodTypeTwo(Type type, Type interfaceType)
        {
            // Same lookup as the int form, but for a constructor parameter of type
            // Lazy<DataDBContext>, whose name is kept for CreateFactoryFunc.
            var constructor = type.GetConstructors().FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContext>)) != null);
            if (constructor != null)
            {
                var contextParameter = constructor.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContext>));
                var funcType = typeof(Func<,>).MakeGenericType(typeof(int), interfaceType);

                var bindingExists = Bindings.FirstOrDefault(x => x.Service.FullName == funcType.FullName);
                if (bindingExists == null)
                {
                    // Found by name in the same way as CreateFunc, so CreateFactoryFunc must stay
                    // public, static and uniquely named.
                    var method = this.GetType().GetMethod("CreateFactoryFunc").MakeGenericMethod(interfaceType);
                    Bind(funcType).ToMethod(x => method.Invoke(null, new object[] { x.Kernel, contextParameter.Name }))
                                             .InTransientScope();
                }
            }
        }

        /// <summary>
        /// The returned delegate resolves T through its interface binding on each call and passes
        /// the id by parameter name. For example, f(5) gives the bound class a value of 5 for that
        /// parameter, while its other parameters come from the kernel.
        /// </summary>
        public static Func<int, T> CreateFunc<T>(IKernel kernel, string parameterName)
        {
            Func<int, T> ret = (databaseId) => {
                return kernel.Get<T>(new ConstructorArgument(parameterName, databaseId));
            };
            return ret;
        }

        /// <summary>
        /// Each call of the returned delegate builds a new Lazy that runs MP5DAL for the given id
        /// on first use. It passes that Lazy as a named constructor argument, which replaces for
        /// that parameter the transient Lazy&lt;DataDBContext&gt; binding that would read the id
        /// from the request.
        /// </summary>
        public static Func<int, T> CreateFactoryFunc<T>(IKernel kernel, string parameterName)
        {
            Func<int, T> ret = (databaseId) => {
                var lazyContext = new Lazy<DataDBContext>(() => {
                    var dalManager = kernel.Get<DalManager>();
                    return dalManager.MP5DAL(databaseId);
                });

                return kernel.Get<T>(new ConstructorArgument(parameterName, lazyContext));
            };
            return ret;
        }

        /// <summary>
        /// Gets the site assemblies that contain classes that may need resolving by Ninject (ie. used as dependencies).
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Assembly> GetRenbebexAssemblies()
        {
            var list = new List<Assembly>();

            // The list is built from known types instead of the currently loaded assemblies, so
            // assemblies loaded later do not change what is scanned. The order matters because
            // AutoRegister binds the first implementation it finds: this web assembly first, then
            // the two DAL assemblies, then the BOL assembly. An assembly listed twice would only
            // be scanned again, since its bindings would already exist.
            list.Add(Assembly.GetAssembly(typeof(InterfaceBindingModule)));
            list.Add(Assembly.GetAssembly(typeof(BaseRepository)));
            list.Add(Assembly.GetAssembly(typeof(RENBEBEX.DAL.Gateway.Repositories.BaseRepository)));
            list.Add(Assembly.GetAssembly(typeof(IUserManager)));

            return list;
        }
    }
}
