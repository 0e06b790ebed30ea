/*
 * Registers an AutoMapper map from an embedded file row to EmbeddedFile, taking Id from
 * lEmbeddedFileID.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    public class EmbeddedFileProfile : BaseAlriViobaseProfile
    {
        public EmbeddedFileProfile()
        {
            CreateMap<tblEmbeddedFile, EmbeddedFile>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID));
        }
    }
}
