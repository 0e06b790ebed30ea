/*
 * Writes import messages to the data context as a fire-and-forget task. Enum members are flattened
 * to ints, and the optional argument is split into its object id and object type.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Importing
{
    [RegisterInService]
    public class ImportMessageRepository : BaseRepository, IImportMessageRepository
    {
        #region Constructors

        public ImportMessageRepository(System.Lazy<DataDBContext> lazyContext) 
            : base(lazyContext)
        {
        }

        #endregion

        #region IImportMessageRepository implementation

        /// <summary>
        /// When Argument is null, both the object id and the object type reach the context as null
        /// through the null-conditional operator. The message type is always sent as a non-null
        /// int.
        /// </summary>
        public Task AddAsync(ImportMessage importMessage)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddImportMessage(
                    importMessage.BatchId,
                    (int)importMessage.MessageType,
                    importMessage.Argument?.ObjectId,
                    (int?)importMessage.Argument?.ObjectType,
                    importMessage.IntValue,
                    importMessage.DateValue,
                    importMessage.StringValue);
            });
        }

        #endregion
    }
}
