/*
 * Maps one email address kept in the response whitelist.
 */
namespace MPServiceCommon
{
    public class tblEmailProcessorResponseWhitelist
    {
        public int lEmailProcessorResponseWhitelistID { get; set; }
        public string sEmailAddress { get; set; }
    }
}
