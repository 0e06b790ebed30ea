/*
 * Registers the application's dependency-injection bindings with Ninject. Many bindings are
 * factory delegates that take a database id and return a repository whose Lazy<DataDBContext>
 * calls DalManager.MP5DAL(id) only when first used. Request-bound services work out the database
 * id in a fixed order: first the "databaseId" route value on API-prefixed paths, then
 * ISettings.CurrentDatabaseID, and for CurrentDatabase the user's stored personal setting between
 * those two. Load registers the explicit bindings first and calls AutoRegister last. AutoRegister
 * scans the listed assemblies and binds only the interfaces, and Func<int, T> factories, that no
 * explicit binding already covers.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Managers.Selections;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories.Users;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;
using QuadeDor;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Repositories.Gateway.Users;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Ninject.Web.Common;


namespace RENBEBEX.PrinoNex.NinjectModules;

public class InterfaceBindingModule : NinjectModule
{
    public override void Load()
    {
        // The scope object is the current principal, so resolutions under the same principal
        // object share one cache instance, and a different principal gets its own.
        this.Bind<IShortTermCacheService>().To<ShortTermCacheService>().InScope(x => Thread.CurrentPrincipal);


        // The "Services" section is read on every call, so each call builds a new SOAP client from
        // the configuration as it stands then. A missing section makes Get return null.
        Func<IRegisterSoapClient> registerSoapFunc = () =>
        {
            var config = Kernel.Get<IConfiguration>();
            var serviceConfiguration = config.GetSection("Services").Get<ServiceConfiguration>();
            return new RegisterServiceSoapClient(serviceConfiguration.ActivationEndPoint);
        };
        // The delegate itself is bound as a constant, so consumers receive the factory and decide
        // when to create a client.
        this.Bind<Func<IRegisterSoapClient>>().ToConstant(registerSoapFunc);



        // Each call creates a new repository with its own Lazy, so the gateway context is only
        // built when that repository first reads Value.
        Func<IImpersonateRepository> impersonateFunc = () =>
        {
            var context = new Lazy<GatewayContext>(() =>
            {
                var db = Kernel.Get<EFGatewayContextBuilder>();
                return db.Build(""); //This should probably be a cached thing not a new EF context. :(
            });
            return new ImpersonateRepository(context);
        };
        this.Bind<Func<IImpersonateRepository>>().ToConstant(impersonateFunc);

        // This is the pattern for every Func<int, T> below. Calling the factory with 5 gives a new
        // repository whose context is opened by MP5DAL(5) only when _lazyEntities.Value is first
        // read. DalManager is resolved at that moment, not when Load runs.
        Func<int, ICoreObjectRepository> CoreObjectRepositoryFunc = databaseId => new CoreObjectRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        this.Bind<Func<int, ICoreObjectRepository>>().ToConstant(CoreObjectRepositoryFunc);

        Func<int, IPictureLayerRepository> pictureLayerRepositoryFunc = databaseId => new PictureLayerRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        this.Bind<Func<int, IPictureLayerRepository>>().ToConstant(pictureLayerRepositoryFunc);

        // DataWidgetRepository is exposed through separate get and save factories, and each call
        // creates a separate instance with its own context.
        Func<int, IGetEntity<int, RENBEBEX.DAL.tblDataWidget>> dataWidgetGetRepositoryFunc = databaseId => new DataWidgetRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        this.Bind<Func<int, IGetEntity<int, RENBEBEX.DAL.tblDataWidget>>>().ToConstant(dataWidgetGetRepositoryFunc);

        Func<int, ISaveEntity<RENBEBEX.DAL.tblDataWidget>> dataWidgetSaveRepositoryFunc = databaseId => new DataWidgetRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        this.Bind<Func<int, ISaveEntity<RENBEBEX.DAL.tblDataWidget>>>().ToConstant(dataWidgetSaveRepositoryFunc);

        //ISelectionFolderManager

        Func<int, ISelectionFolderManager> selectionFolderManagerFunc = databaseId => new SelectionFolderManager(
            Kernel.Get<Func<int, ISelectionFolderRepository>>().Invoke(databaseId),
            Kernel.Get<ITranslationService>(),
            Kernel.Get<Func<int, RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectLogs.IObjectLogRepository>>().Invoke(databaseId)
        );
        // The delegate resolves the folder repository, translation service and object-log
        // repository only when it is invoked. It therefore sees every binding registered by the
        // end of Load, including those added by AutoRegister, and passes the same databaseId to
        // both repository factories.
        this.Bind<Func<int, ISelectionFolderManager>>().ToConstant(selectionFolderManagerFunc);

        // Data Entry Page Model - Uses Kernel.Get<ISettings> to determine the databaseId.
        Bind<IDataEntry>().ToMethod(x =>
        {
            // The settings object is captured, so CurrentDatabaseID is read when the context is
            // first used, not when DataEntry is created. A null id passes 0 to MP5DAL.
            var settings = x.Kernel.Get<ISettings>();
            var vm = new DataEntry(settings)
            {
                _lazyEntities = new Lazy<DataDBContext>(() =>
                {
                    var dal = Kernel.Get<DalManager>();
                    return dal.MP5DAL(settings.CurrentDatabaseID ?? 0);
                })
            };
            return vm;
        }).InTransientScope();

        // Builds the same object as the IDataEntry binding above, for callers that need to
        // postpone creation.
        Func<IDataEntry> dataEntryFunc = () =>
        {
            var settings = Kernel.Get<ISettings>();
            var api = new DataEntry(settings)
            {
                _lazyEntities = new Lazy<DataDBContext>(() =>
                {
                    var dal = Kernel.Get<DalManager>();
                    return dal.MP5DAL(settings.CurrentDatabaseID ?? 0);
                })
            };
            return api;
        };
        this.Bind<Func<IDataEntry>>().ToConstant(dataEntryFunc);

        Func<int, IActionCentreRepository> actionCentreRepositoryFunc = databaseId => new ActionCentreRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        Bind<Func<int, IActionCentreRepository>>().ToConstant(actionCentreRepositoryFunc);

        Func<int, ICustomFormSchedule6Repository> customFormSchedule6RepositoryFunc = databaseId => new CustomFormSchedule6Repository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        Bind<Func<int, ICustomFormSchedule6Repository>>().ToConstant(customFormSchedule6RepositoryFunc);

        // The plain interface maps to the gateway implementation, while the Func<int, ...> form
        // below maps to the per-database data implementation. The shape a consumer requests
        // decides which one it gets.
        Bind<IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>>().To<GatewayListWidgetRepository>();

        Func<int, IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>> ListWidgetRepositoryFunc = databaseId => new DataListWidgetRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        Bind<Func<int, IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>>>().ToConstant(ListWidgetRepositoryFunc);

        Bind<IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>>().To<GatewayReportWidgetRepository>();

        Func<int, IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>> ReportWidgetRepositoryFunc = databaseId => new DataReportWidgetRepository
        {
            _lazyEntities = new Lazy<DataDBContext>(() =>
            {
                var dal = Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            })
        };
        Bind<Func<int, IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>>>().ToConstant(ReportWidgetRepositoryFunc);

        // Resolves the database id in order: route value, then settings. It yields null when both
        // give 0. For example, a route value "12" gives 12, but "abc" fails TryParse, which sets
        // the id to 0, so the settings id is used instead.
        Bind<ISelectionReportManager>().ToMethod(x =>
        {
            var httpContextAccessor = x.Kernel.Get<HttpContextAccessor>();
            // Needs an active HTTP request, because HttpContext is null when there is none.
            var path = (string)httpContextAccessor.HttpContext.Request.Path;

            int databaseId = 0;
            if (!string.IsNullOrWhiteSpace(path) &&
                path.StartsWith(WebApiConfig.UrlPrefixRelative))
            {
                var values = httpContextAccessor.HttpContext.Request.RouteValues;
                if (values.ContainsKey("databaseId"))
                {
                    int.TryParse(values["databaseId"].ToString(), out databaseId);
                }
            }

            if (databaseId == 0)
            {
                var settings = x.Kernel.Get<ISettings>();
                if (settings.CurrentDatabaseID != null)
                {
                    databaseId = settings.CurrentDatabaseID.Value;
                }
            }

            if (databaseId == 0)
            {
                return null;
            }

            // Only the databaseId constructor parameter is supplied by name. The kernel fills the
            // remaining parameters, and request scope shares the result within one request.
            return this.Kernel.Get<SelectionReportManager>(
                new ConstructorArgument("databaseId", databaseId));
        }).InRequestScope();






        // WE USE INTERFACE BINDINGS ON TRANSIENT VM Scope - TRANSIENT IS THE DEFAULT - FROM NINJECT DOCUMENTATION
        // SEE: http://www.ninject.org/wiki.html
        // If no binding exists the default action is to create a new instance of requested type. (Transient Scoped)

        // Lazy database creates the database once its needed.

        Func<GatewayUser, CurrentDatabase> currentDatabaseFunc = user =>
        {
            // Adds a middle step between the route and the settings: the user's stored personal
            // setting. With no route id, a stored CurrentDatabaseId of 7 wins over a settings id
            // of 3.
            var httpContextAccessor = Kernel.Get<HttpContextAccessor>();
            var path = (string)httpContextAccessor.HttpContext.Request.Path;
            int databaseId = 0;
            if (!string.IsNullOrWhiteSpace(path) &&
                path.StartsWith(WebApiConfig.UrlPrefixRelative))
            {
                var values = httpContextAccessor.HttpContext.Request.RouteValues;
                if (values.ContainsKey("databaseId"))
                {
                    int.TryParse(values["databaseId"].ToString(), out databaseId);
                }
            }

            if (databaseId == 0)
            {
                var repo = Kernel.Get<IUserPersonalSettingsRepository>();
                // Blocks on the asynchronous repository call so the delegate can stay synchronous.
                var permanentUserDatabaseId = repo.GetAsync(user.Id).GetAwaiter().GetResult();
                if (permanentUserDatabaseId != null)
                {
                    if (permanentUserDatabaseId.CurrentDatabaseId != null)
                    {
                        databaseId = permanentUserDatabaseId.CurrentDatabaseId.Value;
                    }
                }
            }

            if (databaseId == 0)
            {
                var settings = Kernel.Get<ISettings>();
                if (settings.CurrentDatabaseID != null)
                {
                    databaseId = settings.CurrentDatabaseID.Value;
                }
            }

            // A resolved id of 0 means none of the three sources gave a database, and callers then
            // receive null.
            return databaseId == 0 
                ? null 
                : new CurrentDatabase()
                {
                    Id = databaseId
                };
        };
        Bind<Func<GatewayUser, CurrentDatabase>>().ToConstant(currentDatabaseFunc).InTransientScope();





        // The id is worked out when the Lazy is resolved, but the context is opened only on Value.
        // With no id, the Lazy still resolves and its Value is null, so consumers must check for
        // null instead of catching a resolution failure.
        Bind<Lazy<DataDBContext>>().ToMethod(x =>
        {
            var httpContextAccessor = x.Kernel.Get<HttpContextAccessor>();
            var path = (string)httpContextAccessor.HttpContext.Request.Path;
            
            int databaseId = 0;
            if (!string.IsNullOrWhiteSpace(path) &&
                path.StartsWith(WebApiConfig.UrlPrefixRelative))
            {
                var values = httpContextAccessor.HttpContext.Request.RouteValues;
                if (values.ContainsKey("databaseId"))
                {
                    int.TryParse(values["databaseId"].ToString(), out databaseId);
                }
            }

            if (databaseId == 0)
            {
                var settings = x.Kernel.Get<ISettings>();
                if (settings.CurrentDatabaseID != null)
                {
                    databaseId = settings.CurrentDatabaseID.Value;
                }
            }

            if (databaseId == 0)
            {
                return new Lazy<DataDBContext>(() =>
                {
                    return null;
                });
            }

            return new Lazy<DataDBContext>(() =>
            {
                var dal = x.Kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            });
        }).InTransientScope();

        // Unlike the lazy forms, each call opens a context immediately for the given id.
        Func<int, DataDBContext> mp5DalFunc = databaseId =>
        {
            var dal = Kernel.Get<DalManager>();
            return dal.MP5DAL(databaseId);
        };
        this.Bind<Func<int, DataDBContext>>().ToConstant(mp5DalFunc);

        // Same id resolution as the Lazy<DataDBContext> binding, but it uses MP5DALLongRunning to
        // build the long-running context type.
        Bind<Lazy<DataDBContextLongRunning>>().ToMethod(x =>
        {
            var httpContextAccessor = x.Kernel.Get<HttpContextAccessor>();
            var path = (string)httpContextAccessor.HttpContext.Request.Path;
            
            int databaseId = 0;
            if (!string.IsNullOrWhiteSpace(path) &&
                path.StartsWith(WebApiConfig.UrlPrefixRelative))
            {
                var values = httpContextAccessor.HttpContext.Request.RouteValues;
                if (values.ContainsKey("databaseId"))
                {
                    int.TryParse(values["databaseId"].ToString(), out databaseId);
                }
            }

            if (databaseId == 0)
            {
                var settings = x.Kernel.Get<ISettings>();
                if (settings.CurrentDatabaseID != null)
                {
                    databaseId = settings.CurrentDatabaseID.Value;
                }
            }

            if (databaseId == 0)
            {
                return new Lazy<DataDBContextLongRunning>(() =>
                {
                    return null;
                });
            }

            return new Lazy<DataDBContextLongRunning>(() =>
            {
                var dal = x.Kernel.Get<DalManager>();
                return dal.MP5DALLongRunning(databaseId);
            });
        }).InTransientScope();

        // Postpones resolving GatewayContext until a consumer reads Value.
        Bind<Lazy<GatewayContext>>().ToMethod(x =>
        {
            return new Lazy<GatewayContext>(() =>
            {
                return x.Kernel.Get<GatewayContext>();
            });
        }).InTransientScope();




        // Captures the Windows identity current at first resolution in a request and reuses it for
        // the rest of that request.
        Bind<WindowsIdentity>().ToMethod(x =>
        {
            return WindowsIdentity.GetCurrent();
        }).InRequestScope();

        // Blocks on GetUserAsync so the username lookup can be used as a plain Func.
        Func<string, GatewayUser> userGetByUsernameFunc = username => 
        {
            var userService = Kernel.Get<IUserManager>();
            var result = userService.GetUserAsync(username).GetAwaiter().GetResult();
            return result;
        };
        this.Bind<Func<string, GatewayUser>>().ToConstant(userGetByUsernameFunc);



        // No scope is given, so each resolution reads and binds the "Settings" section again.
        Bind<IAppSettings>().ToMethod(x =>
        {
            var configuration = Kernel.Get<IConfiguration>();
            var section = configuration.GetSection("Settings");
            return section.Get<AppSettings>();
        });

        // Must run after the explicit bindings, because AutoRegister skips any service already
        // bound here, which lets the hand-written bindings take precedence.
        AutoRegister();
    }


    /// <summary>
    /// Walks every concrete class in the scanned assemblies. For each qualifying interface, the
    /// first class found that implements it gets the binding, and later implementers are skipped.
    /// </summary>
    private void AutoRegister()
    {
        foreach (var assembly in GetRenbebexAssemblies())
        {
            var module = assembly.GetTypes();
            foreach (var type in module.Where(x => x.IsClass && !x.IsAbstract))
            {
                // Only interfaces whose namespace starts with "RENBEBEX" get bound, which keeps
                // system and third-party interfaces such as IDisposable from being registered
                // against arbitrary classes.
                foreach (var interfaceType in type.GetInterfaces().Where(x => x.Namespace.StartsWith("RENBEBEX")))
                {
                    // Bindings holds only this module's own bindings. The match is on the
                    // assembly-qualified name, so it covers both the explicit bindings and those
                    // created earlier in this loop.
                    if (Bindings.FirstOrDefault(x => x.Service.AssemblyQualifiedName == interfaceType.AssemblyQualifiedName) ==
                        null)
                    {
                        CreateBinding(type, interfaceType);
                    }
                }
            }
        }
    }


    private void CreateBinding(Type type, Type interfaceType)
    {
        // Creates the interface binding, then tries both factory forms for the same interface.
        Bind(interfaceType).To(type).InTransientScope();

        CreateFactoryMethodTypeOne(type, interfaceType);
        CreateFactoryMethodTypeTwo(type, interfaceType);
    }

    /// <summary>
    /// Uses the first constructor that has any int parameter. For a class Foo(int databaseId, IBar
    /// bar) implementing IFoo, resolving Func&lt;int, IFoo&gt; and calling it with 9 runs
    /// kernel.Get&lt;IFoo&gt; with ConstructorArgument("databaseId", 9).
    /// </summary>
    private void CreateFactoryMethodTypeOne(Type type, Type interfaceType)
    {
        var constructor = type.GetConstructors().FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(int)) != null);

        if (constructor != null)
        {
            var integerParameter = constructor.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(int));
            var funcType = typeof(Func<,>).MakeGenericType(typeof(int), interfaceType);
            // Skipped when a Func<int, T> for this interface is already bound. Both factory forms
            // bind the same Func type, so a class that qualifies for both keeps this int-parameter
            // form.
            if (Bindings.FirstOrDefault(x => x.Service.FullName == funcType.FullName) == null)
            {
                // The static generic helper is looked up by name and closed over the interface,
                // then invoked with a null target to produce the delegate at resolution time.
                var method = this.GetType().GetMethod("CreateFunc").MakeGenericMethod(interfaceType);
                Bind(funcType).ToMethod(x => method.Invoke(null, new object[] {x.Kernel, integerParameter.Name})).InTransientScope();
            }
        }
    }

    private void CreateFactoryMethodTypeTwo(Type type, Type interfaceType)
    {
        // Matches a constructor that takes Lazy<DataDBContext>, so the generated factory injects a
        // per-database lazy context instead of the raw id.
        var constructor = type.GetConstructors().FirstOrDefault(x => x.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContext>)) != null);
        if (constructor != null)
        {
            var contextParameter = constructor.GetParameters().FirstOrDefault(y => y.ParameterType == typeof(Lazy<DataDBContext>));
            var funcType = typeof(Func<,>).MakeGenericType(typeof(int), interfaceType);
            if (Bindings.FirstOrDefault(x => x.Service.FullName == funcType.FullName) == null)
            {
                var method = this.GetType().GetMethod("CreateFactoryFunc").MakeGenericMethod(interfaceType);
                Bind(funcType).ToMethod(x => method.Invoke(null, new object[] {x.Kernel, contextParameter.Name})).InTransientScope();
            }
        }
    }


    /// <summary>
    /// ConstructorArgument is matched by parameter name. Every other constructor parameter is
    /// resolved by the kernel as usual.
    /// </summary>
    public static Func<int, T> CreateFunc<T>(IKernel kernel, string parameterName)
    {
        return databaseId => kernel.Get<T>(new ConstructorArgument(parameterName, databaseId));
    }

    /// <summary>
    /// Every call builds a new Lazy, so each instance gets its own context for the given id, opened
    /// on first use.
    /// </summary>
    public static Func<int, T> CreateFactoryFunc<T>(IKernel kernel, string parameterName)
    {
        return databaseId =>
        {
            var lazyContext = new Lazy<DataDBContext>(() =>
            {
                var dal = kernel.Get<DalManager>();
                return dal.MP5DAL(databaseId);
            });
            return kernel.Get<T>(new ConstructorArgument(parameterName, lazyContext));

        };
    }



    /// <summary>
    /// Picks the assemblies through one marker type each. If two markers share an assembly, it is
    /// scanned twice, but the Bindings check stops duplicate bindings.
    /// </summary>
    private IEnumerable<Assembly> GetRenbebexAssemblies()
    {
        var assemblies = new List<Assembly>();

        assemblies.Add(Assembly.GetAssembly(typeof(InterfaceBindingModule)));
        assemblies.Add(Assembly.GetAssembly(typeof(RENBEBEX.DAL.Repositories.BaseRepository)));
        assemblies.Add(Assembly.GetAssembly(typeof(RENBEBEX.DAL.Gateway.Repositories.BaseRepository)));
        assemblies.Add(Assembly.GetAssembly(typeof(RENBEBEX.BOL.Interfaces.Managers.Users.IUserManager)));


        return assemblies;
    }
}
