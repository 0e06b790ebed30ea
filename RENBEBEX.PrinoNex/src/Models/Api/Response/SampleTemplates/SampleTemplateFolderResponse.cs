/*
 * A named folder holding its sample templates as integer-string pairs in a get-only list that
 * starts empty.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.SampleTemplates;

public class SampleTemplateFolderResponse
{
    public int Id { get; set; }

    public string Name { get; set; }

    public ICollection<KeyValuePair<int, string>> SampleTemplates { get; } = new List<KeyValuePair<int, string>>();
}
