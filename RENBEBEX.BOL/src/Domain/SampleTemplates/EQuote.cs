/*
 * Adds final log text and an optional data source id to EQuoteListItem.
 */
namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    public class EQuote : EQuoteListItem
	{
		public string FinalLog { get; set; }

		public int? DataSourceId { get; set; }
	}
}
