/*
 * Extends CustomFormData with the form's data held as one string, plus a key, GUID, check-in flag
 * and update date kept as text.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class CustomFormDataWithJSON : CustomFormData
    {
        public string sCustomFormKey { get; set; }
        public string sGUID { get; set; }
        public string sFormData { get; set; }
        public bool bForceCheckin { get; set; }
        public int lSelectionId { get; set; }
        public string sDateUpdated { get; set; }
        public int chkRaiseType { get; set; }
    }
}
