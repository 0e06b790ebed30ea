/*
 * Registers an AutoMapper map from a tblEmbeddedFile row to an EmbeddedFile, renaming the ID and
 * update-date columns.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Documents
{
    public class EmbeddedFileProfile : BaseAlriViobaseProfile
	{
		public EmbeddedFileProfile()
		{
			CreateMap<tblEmbeddedFile, EmbeddedFile>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID))
                .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate));
        }
	}
}
