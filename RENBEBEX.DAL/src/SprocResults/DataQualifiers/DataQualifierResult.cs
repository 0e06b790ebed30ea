/*
 * Holds one data qualifier code, its description and its id. The update user and update time are
 * nullable, so either may be absent.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.DataQualifiers
{
    public class DataQualifierResult
    {
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
        public int lDataQualifierId { get; set; }
        public int? lUpdateUserId { get; set; }
        public DateTime? dtUpdate { get; set; }
    }
}
