/*
 * Maps uploaded-file entities to WebFile domain objects, building each through its constructor
 * from name and content, then copying Processed into HasBeenProcessed.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.DAL.Entities.FileUploader;

namespace RENBEBEX.DAL.Repositories.Mappings.Importers;


public class WebFileUploadProfile
    : Profile
{
    #region Constructors

    public WebFileUploadProfile()
    {
        CreateMap<WebFileUpload, WebFile>()
        .ConstructUsing(s => new WebFile(s.FileName, s.FileContent))
        .ForMember(d => d.HasBeenProcessed, o => o.MapFrom(s => s.Processed));
    }

    #endregion
}
