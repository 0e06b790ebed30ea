/*
 * Splits user-defined fields into selected and unselected sequences, each null until assigned.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields
{
    public class UserDefinedFieldSelectionListResponse
    {
        public IEnumerable<UserDefinedFieldResponse> SelectedUdfs { get; set; }
        public IEnumerable<UserDefinedFieldResponse> UnSelectedUdfs { get; set; }
    }
}
