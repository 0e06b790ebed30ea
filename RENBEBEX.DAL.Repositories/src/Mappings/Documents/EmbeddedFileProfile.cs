/*
 * Maps a domain EmbeddedFile onto a tblEmbeddedFile entity, copying the members whose names match.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Documents
{
    public class EmbeddedFileProfile : BaseAlriViobaseProfile
    {
        public EmbeddedFileProfile() : base()
        {
            // The key, update timestamp, lAutoImportID and attachment collection are ignored, so
            // they are never taken from the domain object.
            CreateMap<RENBEBEX.BOL.Domain.Documents.EmbeddedFile, RENBEBEX.DAL.Entities.Documents.tblEmbeddedFile>()
                .ForMember(d => d.lEmbeddedFileID, o => o.Ignore())
                .ForMember(d => d.dtUpdate, o => o.Ignore())
                .ForMember(d => d.lAutoImportID, o => o.Ignore())
                .ForMember(d => d.tblEmail_Attachment, o => o.Ignore());
        }
    }
}
