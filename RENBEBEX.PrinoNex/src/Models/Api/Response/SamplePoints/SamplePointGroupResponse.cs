/*
 * A sample point group with long and short names, optional site and contact ids, a comment, a
 * status, documents, member sample point ids and user-defined values. It is built on
 * StandardEntityResponse.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class SamplePointGroupResponse : StandardEntityResponse
{
    public int Id { get; set; }

    public string LongName { get; set; }

    public string ShortName { get; set; }

    public int? SiteId { get; set; }
    public string Comment { get; set; }

    public int? ContactId { get; set; }

    public StatusState Status { get; set; }

    public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();

    /// <summary>
    /// SamplePointIds and Documents are ICollection types created empty, so members are added to
    /// them. UserDefinedValues is exposed only as IEnumerable.
    /// </summary>
    public ICollection<int> SamplePointIds { get; } = new List<int>();

    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
}
