/*
 * Serves image queries: images for one object, images for an object type and date, and images
 * linked to no object all come back in the extended document-list shape and are mapped to
 * Document. Two further queries list the object types that have images and the objects of a type
 * that have them, mapped to EntityNamePair. Each call wraps a synchronous context call in
 * AsyncHelper.Async.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.DAL.Results.Documents;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Documents;

public class PhotoRepository : BaseRepository, IPhotoRepository
{
    private readonly IMapper _mapper;

    public PhotoRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<List<Document>> GetImagesByIdAndTypeAsync(long objectId, ObjectType objectType)
    {
        return AsyncHelper.Async(() =>
        {
            // ToList runs the query inside the wrapped call, and the list-to-list mapping overload
            // takes a concrete List as its source.
            var results = Context.GetImagesForObject(objectId, (int)objectType).ToList();
            return _mapper.Map<List<usp_Document_ListForObjectExtended_Result>, List<Document>>(results);
        });
    }

    public Task<List<Document>> GetImagesByTypeAndDateAsync(ObjectType objectType, DateTime objectDate)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetImagesByTypeAndDate((int)objectType, objectDate).ToList();
            return _mapper.Map<List<usp_Document_ListForObjectExtended_Result>, List<Document>>(results);
        });
    }

    public Task<List<Document>> GetUnlinkedImagesAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetUnlinkedImages().ToList();
            return _mapper.Map<List<usp_Document_ListForObjectExtended_Result>, List<Document>>(results);
        });
    }

    public Task<IEnumerable<ObjectType>> GetObjectTypesWithImagesAsync()
    {
        return AsyncHelper.Async(() => _mapper.Map<IEnumerable<ObjectType>>(Context.GetObjectTypesWithImages()));
    }

    public Task<IEnumerable<EntityNamePair>> GetObjectsWithImagesAsync(ObjectType objectType,
        DateTime? objectDate, string term, int? count)
    {
        return AsyncHelper.Async(() =>
        {
            // The optional date, search term and count go to the procedure unchanged, so a null is
            // forwarded rather than replaced by a default here.
            var results = Context.GetObjectsWithImages((int)objectType, objectDate, term, count);
            return _mapper.Map<IEnumerable<EntityNamePair>>(results);
        });
    }
}
