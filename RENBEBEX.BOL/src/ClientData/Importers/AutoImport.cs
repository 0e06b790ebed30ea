/*
 * An auto import definition: ID, name, location string, comment and a deleted flag.
 */
namespace RENBEBEX.BOL.ClientData.Importers
{
    public class AutoImport
    {
        public int AutoImportID { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string Comment { get; set; }
        public bool Deleted { get; set; }
    }
}
