/*
 * Five settable values in plain auto-properties, with no logic; an unset id reads 0 and unset
 * strings read null.
 */
namespace RENBEBEX.DAL.Results.Locales
{
    public class sproc_WEB_Globalisation_DisplayNames_Result
    {
        public int id { get; set; }
        public string sDefaultName { get; set; }
        public string sVarUnitA { get; set; }
        public string sDisplayName { get; set; }
        public string sVarUnitB { get; set; }
    }
}
