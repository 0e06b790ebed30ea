/*
 * Holds a value-type name and content pair for a widget dialog, copied whole on assignment.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModelData
{
    public static class Dashboard
    {
        public struct WidgetDialog
        {
            public string Name { get; set; }

            public string Content { get; set; }
        }
    }
}
