/*
 * Holds a list of import batches and a retrieval date that is kept as text.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Importers
{
    public class ImportLog
    {
        public List<ImportBatch> batches;
        public string dtRetrievalDate;
    }
}
