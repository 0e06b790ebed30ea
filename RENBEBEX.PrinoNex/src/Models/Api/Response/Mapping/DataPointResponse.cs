/*
 * A named map point with an optional id and group, a position, a HasData flag and a summary given
 * as rows of strings.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Mapping;

public class DataPointResponse
{
    /// <summary>
    /// Summary can only be supplied here and is stored exactly as passed. With no parameterless
    /// constructor, every instance must be created with a summary argument, which may be null.
    /// </summary>
    public DataPointResponse(IEnumerable<List<string>> summary)
    {
        Summary = summary;
    }

    public int? Id { get; set; }
    public CoordinateResponse Position { get; set; }
    public string Name { get; set; }
    public string ShortName { get; set; }
    public int? GroupId { get; set; }
    public string GroupName { get; set; }

    public bool HasData { get; set; }

    public IEnumerable<List<string>> Summary { get; private set; }
}
