using System;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields
{
    /// <summary>
    /// Adds the stored value of a field to its definition; Choice, Date and GroupId are null when
    /// they do not apply.
    /// </summary>
    public class UserDefinedFieldWithValuesResponse : CustomUserDefinedFieldResponse
    {
        /// <summary>
        /// We need to combine the UPLOAD.ID and the UPLOAD.FILENAME into a single field.
        /// Therefore we send the ID in a separate field and the result.value will read PageUploads
        /// </summary>
        public int? Choice
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public DateTime? Date
        {
            get;
            set;
        }

        public int? GroupId
        {
            get;
            set;
        }
    }
}
