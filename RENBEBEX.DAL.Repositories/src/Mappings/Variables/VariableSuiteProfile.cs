/*
 * Registers AutoMapper maps that turn four data-access result shapes into domain objects: three
 * into VariableSuite and one into EntityNamePairWithChildren. Each VariableSuite map reads the id
 * from a differently cased source field. Each one also casts the numeric status id straight to the
 * StatusState enum, so the enum values must match the stored ids. The maps hold no shared state
 * and apply once AutoMapper loads the profile.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.DAL.Entities.VariableSuites;
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.DAL.Repositories.Mappings.Variables
{
    using Enums = RENBEBEX.BOL.Domain.Enums;

    public class VariableSuiteProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// VariableIds splits a comma-separated string and drops blank entries, so "3, ,7," yields
        /// 3 and 7. A non-numeric entry makes int.Parse throw FormatException, and a null
        /// sVariableIds throws before splitting.
        /// </summary>
        public VariableSuiteProfile()
        {
            // Result with status -> domain model.
            CreateMap<GetVariableSuiteWithStatusResult, VariableSuite>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Enums.Infrastructure.StatusState)s.lStatusId))
                .ForMember(d => d.VariableIds, o => o.MapFrom((s, _) =>
                    s.sVariableIds.Split(',')
                        .Where(x => x.Trim().Length > 0)
                        .Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture))));

            // Entity -> domain model.
            CreateMap<tblSuite, VariableSuite>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteID))
                .ForMember(d => d.UpdateUserName, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Enums.Infrastructure.StatusState)s.lStatusID))
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    // The suite's existing UserDefinedValues collection is kept and filled, rather
                    // than replaced with a new one. UpdateUserName is ignored by this entity map,
                    // so it keeps whatever value the destination already had.
                    o.UseDestinationValue();
                    // Builds exactly five pairs keyed 1 to 5 from sUDF1 to sUDF5, and a null field
                    // still yields a pair with a null value.
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5)
                    });
                });

            // Stored procedure result -> domain model.
            CreateMap<sp_LoadSuite_Result, VariableSuite>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserName, o => o.MapFrom(s => s.sUpdateUser))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Enums.Infrastructure.StatusState)s.lStatusID))
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    o.UseDestinationValue();
                    // Same five pairs as the entity map, but this map also fills UpdateUserName
                    // from sUpdateUser.
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5)
                    });
                });

            // List result -> name/value pair.
            CreateMap<VariableSuiteListResult, EntityNamePairWithChildren>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteId))
                .ForMember(d => d.Children, o => o.Ignore());
        }
    }
}
