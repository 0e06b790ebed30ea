/*
 * Builds one AutoMapper mapper for Ninject. It scans four fixed assemblies for concrete Profile
 * subclasses, registers them on the static Mapper, validates the result and returns
 * Mapper.Instance. Load only binds the factory, so this work runs when IMapper is first resolved.
 */
using AutoMapper;
using Ninject;
using Ninject.Modules;
using System.Collections.Generic;
using System.Reflection;

namespace RENBEBEX.PrinoNex.NinjectModules
{
    public class AutoMapperModule : NinjectModule
    {
        public override void Load()
        {
            // Singleton scope runs the factory once per kernel, which keeps the static
            // Mapper.Initialize from being repeated on every resolve.
            Bind<IMapper>().ToMethod(AutoMapper).InSingletonScope();
        }

        private IMapper AutoMapper(Ninject.Activation.IContext context)
        {
            Mapper.Initialize(config =>
            {
                // Profiles and resolvers are created through the kernel, so their constructor
                // dependencies get injected.
                config.ConstructServicesUsing(type => context.Kernel.Get(type));
                //Auto register mapper Profile.
                AutoRegister(config);
            });

            // Throws when a mapping has unmapped destination members, so a broken profile fails at
            // resolution rather than mid-mapping.
            Mapper.AssertConfigurationIsValid();

            return Mapper.Instance;
        }


        private void AutoRegister(IMapperConfigurationExpression config)
        {
            var profileType = typeof(Profile);

            foreach (var assembly in this.GetRenbebexAssmeblies())
            {
                foreach(var type in assembly.GetTypes())
                {
                    // Abstract classes are skipped because AddProfile must instantiate the type.
                    if(type.IsClass && !type.IsAbstract && profileType.IsAssignableFrom(type))
                    {
                        config.AddProfile(type);
                    }
                }
            }
        }

        /// <summary>
        /// Profiles in an assembly not listed here are never registered.
        /// </summary>
        private IEnumerable<Assembly> GetRenbebexAssmeblies()
        {
            var returnValue = new List<Assembly>();

            returnValue.Add(Assembly.GetAssembly(typeof(Global_asax))); //typeof(Global_asax) In PrinoNex.dll.
            returnValue.Add(Assembly.GetAssembly(typeof(RENBEBEX.DAL.Repositories.BaseRepository))); //typeof(BaseRepository) In RENBEBEX.DAL.Repositories.dll.
            returnValue.Add(Assembly.GetAssembly(typeof(RENBEBEX.DAL.Gateway.Repositories.BaseRepository))); //typeof(BaseRepository) In RENBEBEX.DAL.Gateway.Repositories.dll.
            returnValue.Add(Assembly.GetAssembly(typeof(BOL.Interfaces.Repositories.Data.ISelectionRepository))); //typeof(ISelectionRepository) In RENBEBEX.BOL.dll.

            return returnValue;
        }
    }
}
