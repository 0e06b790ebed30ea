/*
 * Registers AutoMapper conversions between document domain types and API models, including a
 * Document built from a bare id and a Logo turned into an EmbeddedFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AutoMapper;

using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Options;

using RENBEBEX.PrinoNex.Models.Requests.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Documents;

namespace RENBEBEX.PrinoNex.Mappings.Documents;

public class DocumentProfile : Profile
{
    public DocumentProfile()
    {
        CreateMap<Document, DocumentResponse>();
        // Turns a Document into a pair keyed by Id, with Description as the value.
        CreateMap<Document, KeyValuePair<int, string>>()
            .ConstructUsing(file => new KeyValuePair<int, string>(file.Id, file.Description));

        CreateMap<DocumentUploadRequest, UploadDocument>();

        // Only the constructor sets Id; ignoring the listed members keeps AutoMapper from
        // assigning them afterwards.
        CreateMap<int, Document>()
            .ConstructUsing(x => new Document { Id = x })
            .ForMember(d => d.Id, o => o.Ignore())
            .ForMember(d => d.Description, o => o.Ignore())
            .ForMember(d => d.EmbeddedFileId, o => o.Ignore())
            .ForMember(d => d.FileName, o => o.Ignore())
            .ForMember(d => d.File, o => o.Ignore())
            .ForMember(d => d.IsEmbeddedFile, o => o.Ignore());

        // Content must be valid base64, and a MimeType of image/png yields the file name logo.png.
        CreateMap<Logo, EmbeddedFile>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.Id))
            .ForMember(d => d.File, o => o.MapFrom((s, _) => Convert.FromBase64String(s.Content)))
            .ForMember(d => d.FileName, o => o.MapFrom((s, _) => $"logo.{s.MimeType.Split('/').Last()}"));
    }
}
