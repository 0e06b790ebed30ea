/*
 * Loads one embedded file by id through a stored procedure run inside AsyncHelper, and maps the
 * first result row to an EmbeddedFile.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.Results.Documents;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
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
                // FirstOrDefault yields null when no row exists for the id, and that null is
                // passed to the mapper.
                var result = Context.usp_EmbeddedFile_Load(id).FirstOrDefault();
                return _mapper.Map<usp_EmbeddedFile_Load_Result, EmbeddedFile>(result);
            });
        }
    }
}
