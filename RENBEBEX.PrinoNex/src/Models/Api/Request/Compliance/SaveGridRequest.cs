/*
 * Request to save a threshold rule grid, named by ThresholdRuleId and ThresholdRuleGridId. Every
 * list field, including inserts, deletes and actions, arrives as one string, so splitting them is
 * left to the handler.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Compliance
{
    public class SaveGridRequest
    {
        public string ThresholdLevelTypeList { get; set; }
        public string SamplePointList { get; set; }
        public string ThresholdLevelList { get; set; }
        public string ThresholdRuleInstanceList { get; set; }
        public string VariableList { get; set; }
        public string ColumnNameList { get; set; }
        public string InsertValueList { get; set; }
        public string DeleteValueList { get; set; }
        public string NameList { get; set; }
        public string ActionList { get; set; }
        public string CommentList { get; set; }
        public int ThresholdRuleGridId { get; set; }
        public int ThresholdRuleId { get; set; }
    }
}
