/*
 * Maps unit query results and unit entities to the Unit domain object, unit results to id-name
 * pairs, and unit name checks to duplicate records.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.DAL.Repositories.Mappings.Variables {
    public class UnitProfile : BaseAlriViobaseProfile {
        public UnitProfile() {
            // The pair is built from lUnitID and sUnit, so unit 7 named "mg/L" becomes (7,
            // "mg/L").
            CreateMap<UnitResult, System.Collections.Generic.KeyValuePair<int, string>>()
                .ConstructUsing(s => new System.Collections.Generic.KeyValuePair<int, string>(s.lUnitID, s.sUnit));
            // Each member is mapped explicitly from its prefixed column, and UpdateUsername is
            // ignored, so the mapper never sets it.
            CreateMap<UnitResult, Unit>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lUnitID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sUnit))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserId))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.UpdateUsername, o => o.Ignore());

            // Entity members map by matching names, apart from UpdateUsername, which is not
            // mapped.
            CreateMap<DAL.Entities.Variables.Unit, Unit>().ForMember(d => d.UpdateUsername, o => o.Ignore());

            // The one sName value fills both LongName and ShortName.
            CreateMap<CheckUnitNameResult, DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lUnitId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.sName))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sName));
        }
    }
}
