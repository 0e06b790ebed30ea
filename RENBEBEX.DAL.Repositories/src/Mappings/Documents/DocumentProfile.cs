/*
 * Registers AutoMapper maps that turn data-layer stored-procedure result rows and table entities
 * into domain Document, EmbeddedFile and ObjectType values. Members with no rule are matched by
 * name. Explicit rules rename prefixed source columns, such as lDocumentId to Id, and skip
 * destination members, such as File, that the source rows do not carry. Maps ending in ReverseMap
 * also work from Document back to the row or entity type.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Documents
{
    public class DocumentProfile : BaseAlriViobaseProfile
    {
        public DocumentProfile() : base()
        {
            CreateMap<RENBEBEX.DAL.Results.Documents.usp_Document_ListForObjectExtended_Result, RENBEBEX.BOL.Domain.Documents.Document>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDocumentId))
                .ForMember(d => d.File, o => o.Ignore());

            // ReverseMap adds the Document-to-row direction as well. EmbeddedFileId and File are
            // ignored only when building a Document.
            CreateMap<RENBEBEX.DAL.Results.Documents.usp_Document_ListHyperlinks_Result, RENBEBEX.BOL.Domain.Documents.Document>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDocumentId))
                .ForMember(d => d.EmbeddedFileId, o => o.Ignore())
                .ForMember(d => d.File, o => o.Ignore())
                .ReverseMap();

            // Only the key and the update timestamp need renaming; every other EmbeddedFile member
            // is matched by name.
            CreateMap<RENBEBEX.DAL.Results.Documents.usp_EmbeddedFile_Load_Result, RENBEBEX.BOL.Domain.Documents.EmbeddedFile>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEmbeddedFileID))
                .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate));

            CreateMap<RENBEBEX.DAL.Entities.Documents.tblDocument, RENBEBEX.BOL.Domain.Documents.Document>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDocumentId))
                .ForMember(d => d.File, o => o.Ignore())
                .ReverseMap();  // Reverse to map back to table for add/update operations

            // No rules are given, so only members whose names match between ObligationFileLink and
            // Document are copied.
            CreateMap<RENBEBEX.BOL.Domain.Obligations.ObligationFileLink, RENBEBEX.BOL.Domain.Documents.Document>();

            // The cast keeps the raw integer, so an lStatusId of 2 becomes (Status)2 even if
            // Status has no member with that value.
            CreateMap<RENBEBEX.DAL.Results.Documents.DocumentLoadResult, RENBEBEX.BOL.Domain.Documents.Document>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDocumentId))
                .ForMember(d => d.File, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Objects.Status)s.lStatusId))
                .ForMember(d => d.X, o => o.MapFrom(s => s.dX_TL))
                .ForMember(d => d.Y, o => o.MapFrom(s => s.dY_TL));

            // List rows do not carry status, author, X, Y or date, so these are ignored and keep
            // their defaults on each Document built here.
            CreateMap<RENBEBEX.DAL.Results.Documents.DocumentListResult, RENBEBEX.BOL.Domain.Documents.Document>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDocumentId))
                .ForMember(d => d.EmbeddedFileId, o => o.Ignore())
                .ForMember(d => d.File, o => o.Ignore())
                .ForMember(d => d.IsLinked, o => o.MapFrom(s => s.bLinked))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.Author, o => o.Ignore())
                .ForMember(d => d.X, o => o.Ignore())
                .ForMember(d => d.Y, o => o.Ignore())
                .ForMember(d => d.Date, o => o.Ignore());

            // ConvertUsing replaces member-by-member mapping, so a row with lObjectTypeId 5
            // becomes (ObjectType)5.
            CreateMap<RENBEBEX.DAL.Results.Documents.GetObjectTypesWithImagesResult, RENBEBEX.BOL.Domain.Enums.Objects.ObjectType>()
                .ConvertUsing(s => (RENBEBEX.BOL.Domain.Enums.Objects.ObjectType)s.lObjectTypeId);
        }
    }
}
