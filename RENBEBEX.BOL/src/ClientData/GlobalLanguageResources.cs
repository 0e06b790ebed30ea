/*
 * Carries one global language entry: a key with its display and language values. It is copied from
 * a tblGlobalLanguage row, or filled in later through setters after the parameterless constructor.
 */
using RENBEBEX.DAL.Gateway;
namespace RENBEBEX.BOL.ClientData;
public class GlobalLanguageResources
{
    public GlobalLanguageResources()
    {
    }

    public GlobalLanguageResources(tblGlobalLanguage pItem)
    {
        ID = pItem.ID;
        sKeyValue = pItem.KeyValue;
        sDisplayValue = pItem.DisplayValue;
        sLanguageValue = pItem.LanguageValue;
    }
    public int? ID { get; set; }
    public string sKeyValue { get; set; }
    public string sDisplayValue { get; set; }
    public string sLanguageValue { get; set; }
}
