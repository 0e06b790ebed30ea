/*
 * Extends IListEntry with an OwnerID and equality against both IListEntry and ISelectionListEntry.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionListEntry : IListEntry, IEquatable<IListEntry>, IEquatable<ISelectionListEntry>
{
    int OwnerID { get; set; }
}
