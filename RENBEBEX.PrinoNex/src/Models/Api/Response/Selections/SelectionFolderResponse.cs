/*
 * A folder of selections: its id and name, two privacy flags, and the selections it holds as
 * id/name pairs.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Selections
{
    public class SelectionFolderResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool ArePrivate { get; set; }
        public bool AreMyPrivate { get; set; }
        public IEnumerable<KeyValuePair<int, string>> Selections { get; set; }
    }
}
