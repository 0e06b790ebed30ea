/*
 * Loads one embedded file by id through the load procedure and maps its first row to an
 * EmbeddedFile; when the procedure returns no row, null is what reaches the mapper.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.DAL.Results.Documents;

namespace RENBEBEX.DAL.Repositories.Documents;

public class EmbeddedFileRepository : BaseRepository, IEmbeddedFileRepository
{
    private readonly IMapper _mapper;

    public EmbeddedFileRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task<EmbeddedFile> GetFileByIdAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            var embeddedFile = Context.usp_EmbeddedFile_Load(id).FirstOrDefault();
            var file = _mapper.Map<usp_EmbeddedFile_Load_Result, EmbeddedFile>(embeddedFile);
            return file;
        });
    }
}
