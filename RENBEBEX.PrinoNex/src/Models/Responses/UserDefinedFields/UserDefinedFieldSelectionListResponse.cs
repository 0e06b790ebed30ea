/*
 * Splits user-defined fields into a selected set and an unselected set of
 * CustomUserDefinedFieldResponse; neither property has a default, so either can be null.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields
{
    public class UserDefinedFieldSelectionListResponse
    {
        public IEnumerable<CustomUserDefinedFieldResponse> SelectedUdfs
        {
            get;
            set;
        }

        public IEnumerable<CustomUserDefinedFieldResponse> UnSelectedUdfs
        {
            get;
            set;
        }
    }
}
