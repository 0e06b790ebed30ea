/*
 * Keeps user-defined field settings for an object type as tblOptions rows keyed "<objectName>
 * UDF<n>". Reading returns every row whose key begins with that prefix, as key/value pairs.
 * Writing builds one key per numeric index.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class UserDefinedFieldOptionsRepository : BaseRepository, IUserDefinedFieldOptionsRepository
    {
        public UserDefinedFieldOptionsRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        { }

        public Task<IEnumerable<KeyValuePair<string, string>>> GetAsync(string objectName)
        {
            return AsyncHelper.Async(() =>
            {
                var startOfName = objectName + " UDF";
                // This is a prefix match, so "Site" picks up both "Site UDF1" and "Site UDF12".
                // ToList runs the query inside the task.
                var options = Context.tblOptions.Where(x => x.sDefault.StartsWith(startOfName)).ToList();
                return options.Select(x => new KeyValuePair<string, string>(x.sDefault, x.sLocal));
            });
        }

        public Task UpdateAsync(string objectName, IEnumerable<KeyValuePair<int, string>> values)
        {
            return AsyncHelper.Async(() =>
            {
                foreach (var value in values)
                {
                    // For example, objectName "Site" with Key 3 saves under "Site UDF3". Each pair
                    // is a separate procedure call.
                    Context.usp_SaveOptionValue((String.Format("{0} UDF{1}", objectName, value.Key)), value.Value, String.Empty);
                }
            });
        }
    }
}
