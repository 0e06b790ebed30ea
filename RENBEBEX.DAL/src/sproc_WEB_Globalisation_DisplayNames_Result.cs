/*
 * Holds an id, a default name, two unit strings and a display name. The display name is the only
 * field marked as allowed to be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Globalisation_DisplayNames_Result
    {
        public int id { get; set; }
        public string sDefaultName { get; set; }

        public string sVarUnitA { get; set; }


        public string? sDisplayName { get; set; }

        public string sVarUnitB { get; set; }
    }
}
