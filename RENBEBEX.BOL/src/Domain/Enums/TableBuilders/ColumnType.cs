/*
 * Table builder column kinds: three alignments or pivot, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.TableBuilders;

public enum ColumnType
{
    None = 0,
    LeftAlign = 1,
    CentreAlign = 2,
    RightAlign = 3,
    Pivot = 4
}
