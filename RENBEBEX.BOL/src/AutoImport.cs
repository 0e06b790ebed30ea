/*
 * Plain property bag describing one import entry; it stores values only and has no behaviour of
 * its own.
 */
namespace RENBEBEX.BOL
{
    public class AutoImport
    {
        public int AutoImportID { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string PreProcessScript { get; set; }
        public string BaseStyle { get; set; }
        public string Comment { get; set; }
    }
}
