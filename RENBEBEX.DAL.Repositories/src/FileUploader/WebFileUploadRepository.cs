/*
 * Stores and tracks uploaded web files by passing each request to one data-context call inside
 * AsyncHelper.Async and returning the resulting task. GetUnprocessedAsync is the only method that
 * returns data: it maps the context's unprocessed rows to WebFile objects with the injected
 * mapper, while the others add, update, age out or delete rows by id or by age.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader;
using RENBEBEX.DAL.Entities.FileUploader;

namespace RENBEBEX.DAL.Repositories.FileUploader;

[RegisterInService]
public class WebFileUploadRepository : BaseRepository, IWebFileUploadRepository
{
    private readonly IMapper _mapper;

    public WebFileUploadRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        => _mapper = mapper;

    public Task AddAsync(WebFile webFile)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddWebFile(webFile.FileName, webFile.FileContent, webFile.AutoImportId);
        });
    }

    public Task<IEnumerable<WebFile>> GetUnprocessedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetUnprocessedFiles();

            return _mapper.Map<IEnumerable<WebFile>>(results);
        });
    }

    public Task UpdateAsync(WebFile file)
    {
        return AsyncHelper.Async(() =>
        {
            // Only the id and the processed flag are passed, so any other WebFile field the caller
            // changed is not written by this method.
            Context.UpdateWebFile(file.Id, file.HasBeenProcessed);
        });
    }

    public Task RemoveOldFilesAsync(int ageInDays)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveOldWebFiles(ageInDays);
        });
    }

    public Task DeleteAsync(int webFileUploadId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.DeleteWebFile(webFileUploadId);
        });
    }
}
