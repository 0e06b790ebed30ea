/*
 * One dated cost entry in a sample template's cost history, keyed by id.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class SampleTemplateCostHistorySaveRequest
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public double Cost { get; set; }
    }
}
