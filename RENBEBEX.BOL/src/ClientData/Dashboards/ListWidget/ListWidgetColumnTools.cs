/*
 * Carries only a name string for one list widget column tool entry.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards.ListWidget
{
    public class ListWidgetColumnTools
    {
        public string Name { get; set; }
    }
}
