/*
 * Registers AutoMapper maps that turn factor query results into domain factors and factor value
 * rows. Most members are renamed fields, while the status integer is cast to an enum and the
 * object filter code becomes a location object type.
 */
using AutoMapper;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations;

/// <summary>
/// This AutoMapper profile maps elements between the query and domain layers.
/// </summary>
public class FactorsProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// This AutoMapper profile maps elements between the query and domain layers.
    /// </summary>
    public FactorsProfile()
    {
        // The object filter switch matches exact, case-sensitive codes, and any other value,
        // including null, becomes Unknown; for example "dbase" maps to Unknown. A status ID with
        // no matching enum member still carries its raw number.
        CreateMap<FactorResult, RENBEBEX.BOL.Domain.Calculations.Factor>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lFactorID))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sFactorName))
            .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID))
            .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
            .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.ObjectType, o => o.MapFrom((s, _) => s.sObjectFilter switch
            {
                "DBASE" => BOL.Domain.Enums.Calculations.LocationObjectType.Database,
                "SAMPT" => BOL.Domain.Enums.Calculations.LocationObjectType.Sampt,
                "GROUP" => BOL.Domain.Enums.Calculations.LocationObjectType.Group,
                "SITES" => BOL.Domain.Enums.Calculations.LocationObjectType.Site,
                _ => BOL.Domain.Enums.Calculations.LocationObjectType.Unknown
            }))
        ;
        // Only Id is set explicitly here; AutoMapper fills the other members by matching names.
        CreateMap<FactorValueResult, RENBEBEX.BOL.Domain.Calculations.FactorValueRow>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lFactorValueId));
    }
}
