/*
 * Describes a group of sample points within one site, with names, status, update details, member
 * sample point ids, user-defined values and documents.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.BOL.Domain.SamplePointGroups
{
  public class SamplePointGroup
  {
    public int Id { get; set; }

    public string? LongName { get; set; }

	public string? ShortName { get; set; }

	public int SiteId { get; set; }

    public string? SiteLongName { get; set; }

	public string? SiteShortName { get; set; }

    public string? Comment { get; set; }

    public int UpdateUserId { get; set; }

    public DateTime UpdateDate { get; set; }

    public string? UpdateUsername { get; set; }

    public int? ContactId { get; set; }

    public StatusState Status { get; set; }

    /// <summary>
    /// These get-only collections start empty and are filled in place, never replaced.
    /// </summary>
    public ICollection<int> SamplePointIds { get; } = new List<int>();

    /// <summary>
    /// Each pair maps an int key to its text value; 5 is only the initial capacity.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

    public ICollection<Document> Documents{ get; } = new List<Document>();
  }
}
