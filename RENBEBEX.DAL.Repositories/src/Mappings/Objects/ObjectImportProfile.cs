/*
 * Maps object-import query results to list items and full import objects, casting numeric type and
 * status columns to enums; save-log results map by matching member names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Mappings.Objects;

public class ObjectImportProfile
    : BaseAlriViobaseProfile
{
    #region Constructors

    public ObjectImportProfile()
    {
        CreateMap<ObjectImportResult, ObjectImportListItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lObjectImportID))
            .ForMember(d => d.ObjectType, o => o.MapFrom(s => (ObjectType)s.lObjectTypeID))
            .ForMember(d => d.AppliedOn, o => o.MapFrom(s => s.dtApplied))
            .ForMember(d => d.UploadedOn, o => o.MapFrom(s => s.dtUploaded))
            .ForMember(d => d.FileId, o => o.MapFrom(s => s.lEmbeddedFileID))
            .ForMember(d => d.UpdatedOn,
                o => o.MapFrom(s => s.dtApplied.HasValue ? s.dtApplied : s.dtUploaded))
            .ForMember(d => d.ImportStatus, o => o.MapFrom(s => (ObjectImportStatus)s.yObjectImportStatus));

        // IncludeBase reuses the list-item member rules, so a full ObjectImport gets the same Id,
        // enum and date conversions.
        CreateMap<ObjectImportResult, ObjectImport>()
            .IncludeBase<ObjectImportResult, ObjectImportListItem>();

        CreateMap<ObjectImportSaveLogResult, ObjectImportSaveLog>();
    }

    #endregion
}
