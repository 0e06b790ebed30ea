/*
 * Form data with an id, import name, title and a list of data records.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class CustomFormData
    {
        public CustomFormData()
        {
            // The record list starts empty, never null, after construction.
            aDataRecords = new List<DataRecord>();
        }

        public long dbid { get; set; }
        public string sImportName { get; set; }
        public string sTitle { get; set; }
        public List<DataRecord> aDataRecords { get; set; }
    }
}
