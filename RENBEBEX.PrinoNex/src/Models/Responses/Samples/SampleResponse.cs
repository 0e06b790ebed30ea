/*
 * Describes one sample: its reference, the dates it was taken, received and analysed, comments,
 * and links to data source, site, sample point and sample type, with reported and deleted flags,
 * plus StandardEntityResponse members. Its three collections are get-only and start empty, so they
 * are filled in place.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Samples;

public class SampleResponse : StandardEntityResponse
{
    public int Id
    {
        get;
        set;
    }

    public string SampleReference
    {
        get;
        set;
    }

    public DateTime? SampleTakenOn
    {
        get;
        set;
    }

    public string Comment
    {
        get;
        set;
    }

    public DateTime? AnalysedOn
    {
        get;
        set;
    }

    public int? DataSourceId
    {
        get;
        set;
    }

    public int? SiteId
    {
        get;
        set;
    }

    public int? SamplePointId
    {
        get;
        set;
    }

    public string InternalComment
    {
        get;
        set;
    }

    public int? SampleTypeId
    {
        get;
        set;
    }

    public DateTime? SampleReceivedOn
    {
        get;
        set;
    }

    public bool HasBeenReported
    {
        get;
        set;
    }

    public bool IsDeleted
    {
        get;
        set;
    }

    /// <summary>
    /// Barcodes are kept as id and text pairs.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> Barcodes { get; } = new List<KeyValuePair<int, string>>();

    /// <summary>
    /// The 5 is only the list's starting capacity; a sixth entry still fits, because the list grows
    /// as needed.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

    /// <summary>
    /// Holds the domain Document type from BOL.Domain.Documents rather than DocumentResponse.
    /// </summary>
    public ICollection<Document> Documents { get; } = new List<Document>();
}
