using System;
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.Mappings {
    /// <summary>
    /// Member mapping helpers used by the profiles.
    /// </summary>
    public static class MappingExtensions {
        /// <summary>
        /// Maps a numeric code column onto an enum member. A null code gives the member's default
        /// (the enum member 0, or null for a nullable enum); the number is not checked against the
        /// defined members, as with a plain cast.
        /// </summary>
        public static void MapEnum<TSource, TDestination, TMember, TSourceMember>(
            this IMemberConfigurationExpression<TSource, TDestination, TMember> options, Func<TSource, TSourceMember> sourceMember) {
            var enumType = Nullable.GetUnderlyingType(typeof(TMember)) ?? typeof(TMember);
            options.MapFrom((s, d) => {
                object value = sourceMember(s);
                return value == null ? default : (TMember)Enum.ToObject(enumType, value);
            });
        }
    }
}
