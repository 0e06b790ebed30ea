/*
 * Names one column tool of a list widget.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
{
    public class ListWidgetColumnTools
    {
        public string Name { get; set; }
    }
}
