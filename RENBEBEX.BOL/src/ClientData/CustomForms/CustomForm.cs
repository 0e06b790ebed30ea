/*
 * Describes one custom form: id, name, page, nullable deleted flag and status, plus the
 * sFormClick, sClassName and sDisabled strings.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    using Newtonsoft.Json;

    public class CustomForm
    {
        public int lCustomFormID { get; set; }
        public string sName { get; set; }
        public string sFormPage { get; set; }
        public bool? bDeleted { get; set; }
        public int? lStatusID { get; set; }
        public string sFormClick { get; set; }
        public string sClassName { get; set; }
        public string sDisabled { get; set; }
    }
}
