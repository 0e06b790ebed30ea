/*
 * Fetches one embedded file by its id with an async Entity Framework query and maps the entity to
 * the EmbeddedFile domain type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Files
{
    public class EmbeddedFileRepository : BaseRepository, IEmbeddedFileRepository
    {
        private readonly IMapper _mapper;

        public EmbeddedFileRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public async Task<EmbeddedFile> GetFileByIdAsync(int id)
        {
            // FirstOrDefaultAsync yields null when no row has this id, and that null is handed to
            // the mapper; ConfigureAwait(false) lets the mapping continue without the captured
            // synchronization context.
            var file = await Context.tblEmbeddedFiles.Where(x => x.lEmbeddedFileID == id).FirstOrDefaultAsync().ConfigureAwait(false);

            return _mapper.Map<EmbeddedFile>(file);
        }


    }
}
