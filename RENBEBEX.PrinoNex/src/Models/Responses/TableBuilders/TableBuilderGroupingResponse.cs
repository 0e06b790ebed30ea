/*
 * Names a grouping of table builders, held as int and string pairs in a getter-only sequence that
 * starts empty.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    public class TableBuilderGroupingResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public IEnumerable<KeyValuePair<int, string>> Builders { get; } = new List<KeyValuePair<int, string>>();
    }
}
