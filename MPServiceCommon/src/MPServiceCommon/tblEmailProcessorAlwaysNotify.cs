/*
 * Maps one email address kept in the always-notify list.
 */
namespace MPServiceCommon
{
    public class tblEmailProcessorAlwaysNotify
    {
        public int lEmailProcessorAlwaysNotifyID { get; set; }
        public string sEmailAddress { get; set; }
    }
}
