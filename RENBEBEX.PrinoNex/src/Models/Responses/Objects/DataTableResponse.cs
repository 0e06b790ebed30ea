/*
 * Holds one page of rows of type T together with the Last_page value.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;

public class DataTableResponse<T>
{
    public int Last_page { get; set; }
    public List<T>? Data { get; set; }
}
