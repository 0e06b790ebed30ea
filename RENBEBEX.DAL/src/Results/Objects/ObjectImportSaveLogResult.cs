/*
 * Pairs a success flag with a log string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class ObjectImportSaveLogResult
    {
        public bool bSuccess { get; set; }
        public string sLog { get; set; }
    }
}
