/*
 * Describes a document attached to an entity, embedded or linked, with status, author, coordinates
 * and dates. Only FileType is computed: it has no setter and derives an upper-case extension from
 * FileName on every read.
 */
using System;
using System.IO;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Documents;

public class DocumentResponse
{
    public int Id
    {
        get;
        set;
    }

    public string Description
    {
        get;
        set;
    }

    public int? EmbeddedFileId
    {
        get;
        set;
    }

    public string FileName
    {
        get;
        set;
    }

    public DateTime? UpdateDate
    {
        get;
        set;
    }

    public string FileType
    {
        get
        {
            string extension = Path.GetExtension(FileName);
            // A null FileName gives a null extension, and a name without one gives an empty
            // string; both return empty here.
            if (extension == null || extension.Length <= 1)
            {
                return string.Empty;
            }

            // Drops the leading dot and upper-cases the rest: "report.pdf" gives ".pdf" and then
            // "PDF"; "a.tar.gz" gives "GZ".
            return extension[1..].ToUpperInvariant();
        }
    }

    public bool IsLinked
    {
        get;
        set;
    }

    public bool IsEmbeddedFile
    {
        get;
        set;
    }

    public Status Status
    {
        get;
        set;
    }
    public string Author { get; set; }

    public double? X { get; set; }

    public double? Y { get; set; }

    public DateTime? Date { get; set; }
}
