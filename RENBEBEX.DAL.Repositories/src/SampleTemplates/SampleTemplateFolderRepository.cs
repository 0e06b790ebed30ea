/*
 * Manages named folders of sample templates and builds folder lists together with their contents.
 * Folder rows and memberships go through context procedures, except name lookup, which queries
 * SampleTemplateFolders directly. Returned folders have SampleTemplates filled with id and name
 * pairs mapped from the context, one query per folder, so GetActiveAsync makes a separate call for
 * every saved folder.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class SampleTemplateFolderRepository : BaseRepository, ISampleTemplateFolderRepository
{
    private readonly IMapper _mapper;

    public SampleTemplateFolderRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddToFolderAsync(int folderId, int sampleTemplateId)
    {
        return AsyncHelper.Async(() => Context.AddToSampleTemplateFolder(folderId, sampleTemplateId));
    }

    public Task DeleteAsync(int folderId)
    {
        return AsyncHelper.Async(() =>
        {
            // The folder is deleted first and its favourites entries, keyed by the fixed string
            // and the folder id, are removed in a second, separate call.
            Context.DeleteSampleTemplateFolder(folderId);
            Context.RemoveFromFavourites("DETCF", folderId);
        });
    }

    public Task<SampleTemplateFolder?> GetAsync(int folderId)
    {
        return AsyncHelper.Async(() =>
        {
            var folder = Context.GetSampleTemplateFolder(folderId);
            SampleTemplateFolder? sampleTemplateFolder = null;
            // An unknown folder id yields null and skips the template query.
            if (folder != null)
            {
                sampleTemplateFolder = _mapper.Map<SampleTemplateFolder>(folder);
                var sampleTemplates = Context.GetSampleTemplatesForFolder(sampleTemplateFolder.Id);
                sampleTemplateFolder.SampleTemplates.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sampleTemplates));
            }

            return sampleTemplateFolder;
        });
    }

    public Task<IEnumerable<SampleTemplateFolder>> GetActiveAsync()
    {
        return AsyncHelper.Async<IEnumerable<SampleTemplateFolder>>(() =>
        {
            var folders = new List<SampleTemplateFolder>();
            var sampleTemplates = Context.GetSampleTemplates();
            // GetSampleTemplates feeds a folder made with default values, added first in the list
            // and only when that call returns any templates.
            if (sampleTemplates.Any())
            {
                var uClassifiedFolder = new SampleTemplateFolder();
                uClassifiedFolder.SampleTemplates.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sampleTemplates));
                folders.Add(uClassifiedFolder);
            }

            var saveFolders = Context.GetSampleTemplateFolders();
            // Saved folders follow in the order the context returns them, each filled by its own
            // GetSampleTemplatesForFolder call.
            foreach (var folder in _mapper.Map<IEnumerable<SampleTemplateFolder>>(saveFolders))
            {
                var sampleTemplatesInFolder = Context.GetSampleTemplatesForFolder(folder.Id);
                folder.SampleTemplates.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sampleTemplatesInFolder));
                folders.Add(folder);
            }

            return folders;
        });
    }

    public Task<SampleTemplateFolder?> GetByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            // The trimmed name must match exactly; unlike GetAsync this does not add the folder's
            // sample templates.
            name = name.Trim();
            var folder = Context.SampleTemplateFolders.FirstOrDefault(f => f.Name == name);
            SampleTemplateFolder? sampleTemplateFolder = null;
            if (folder != null)
            {
                sampleTemplateFolder = _mapper.Map<SampleTemplateFolder>(folder);
            }

            return sampleTemplateFolder;
        });
    }

    public Task RemoveFromFolderAsync(int folderId, int sampleTemplateId)
    {
        return AsyncHelper.Async(() => Context.RemoveFromSampleTemplateFolder(folderId, sampleTemplateId));
    }

    public Task<int> SaveAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities)
    {
        // Sends the folder Id, the trimmed name and the update user id, returning the int the
        // context gives back.
        return AsyncHelper.Async(() => Context.SaveSampleTemplateFolder(folder.Id, folder.Name.Trim(),
            userPrincipalities.GetUpdateDesktopUserId()));
    }
}
