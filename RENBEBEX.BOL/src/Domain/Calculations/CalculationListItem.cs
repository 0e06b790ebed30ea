/*
 * Gives a light list entry for a calculation with id, name, type and active flag.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationListItem
{
    public CalculationListItem() { }

    public CalculationListItem(int id, string nameAndType)
    {
        Id = id;
        // "CUS:Daily total" splits into "CUS" and "Daily total", giving Custom; with no colon
        // arr[1] is out of range and throws, and a prefix other than GEN, CUS or AGG leaves the
        // default type.
        var arr = nameAndType.Split(':');
        Name = arr[1];
        switch (arr[0])
        {
            case "GEN":
                CalculationType = CalculationType.Generic;
                break;
            case "CUS":
                CalculationType = CalculationType.Custom;
                break;
            case "AGG":
                CalculationType = CalculationType.Aggregate;
                break;
        }
    }

    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public CalculationType CalculationType { get; set; }

    public bool IsActive { get; set; }
}
