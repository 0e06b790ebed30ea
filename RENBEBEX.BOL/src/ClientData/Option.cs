/*
 * Wraps one options stored-procedure row, copying its default, local and plural text and its id
 * into plain properties in the constructor.
 */
using RENBEBEX.DAL.SprocResults.Options;

namespace RENBEBEX.BOL.ClientData
{
    public class Option
    {
        public int OptionId { get; set; }
        public string Default { get; set; }
        public string Local { get; set; }
        public string Plural { get; set; }

        public Option(OptionsResult item)
        {
            Default = item.sDefault;
            Local = item.sLocal;
            Plural = item.sPlural;
            OptionId = item.lOptionsId;
        }
    }
}
