/*
 * Wraps one page of ImportDateResponse rows together with a Last_page number. Both are set only by
 * the constructor and cannot be changed from outside the class.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class ImportDateTableResponse
{
    public ImportDateTableResponse(ICollection<ImportDateResponse> data, long lastPage)
    {
        Last_page = lastPage;
        Data = data;
    }
    
    public long Last_page { get; private set; }
    public ICollection<ImportDateResponse> Data{ get; private set; }
}
