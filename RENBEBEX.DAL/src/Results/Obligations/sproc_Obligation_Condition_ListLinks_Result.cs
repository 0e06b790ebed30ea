/*
 * Describes one linked object by type id, object id, byte status and optional name, with an
 * optional sub id and sub type.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class sproc_Obligation_Condition_ListLinks_Result
{
    public int lTypeID { get; set; }

    public int ObjectID { get; set; }

    public byte lStatusID { get; set; }

    public string? sName { get; set; }

    public int? SubID { get; set; }

    public string? sSubType { get; set; }
}
