/*
 * Pairs an integer id with its sLabRef text, as one item of a list.
 */
namespace RENBEBEX.DAL.Results.LabReferences;

public class LabRefListResult
{
    public int lLabRefId { get; set; }
    public string sLabRef { get; set; }
}
