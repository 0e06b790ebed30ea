/*
 * Common base for saved chart settings, carrying ids, graph type and subtype, and the last default
 * colour index used. Only derived classes can construct it.
 */
using RENBEBEX.BOL.Domain.Enums;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class ChartSettings
    {
        /// <summary>
        /// Below any valid list index, so a fresh settings object records no default colour as used
        /// yet.
        /// </summary>
        protected const int StartingColourIndex = -1;
        protected ChartSettings() 
        {
            this.LastDefaultColourIndexUsed = ChartSettings.StartingColourIndex;
        }
        public int Id { get; set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
        public GraphType GraphType { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public int LastDefaultColourIndexUsed { get; set; }
    }
}
