/*
 * Holds the database id setting of a list widget.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
{
    public class ListWidgetSettings
    {
        public int DatabaseId { get; set; }        
    }
}
