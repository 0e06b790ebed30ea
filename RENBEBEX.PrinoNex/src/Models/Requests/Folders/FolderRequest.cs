/*
 * Names a folder by Id and Name and carries its items as int-to-string pairs.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Folders
{
    public class FolderRequest
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Has no setter and starts as an empty list, so it is never null.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Items { get; } = new List<KeyValuePair<int, string>>();
    }
}
