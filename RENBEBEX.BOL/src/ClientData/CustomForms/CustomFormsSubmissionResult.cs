/*
 * A submitted form's id, an optional submission id and a result text.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class CustomFormsSubmissionResult
    {
        public int lFormId { get; set; }
        public int? lSubmissionId { get; set; }
        public string sResult { get; set; }
    }
}
