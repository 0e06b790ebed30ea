/*
 * Minimal action plan record; SiteId is nullable, so a plan may have no site.
 */
namespace RENBEBEX.BOL.Domain.Actions;

public class ActionPlan
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int TypeId { get; set; }
    public int? SiteId { get; set; }
}
