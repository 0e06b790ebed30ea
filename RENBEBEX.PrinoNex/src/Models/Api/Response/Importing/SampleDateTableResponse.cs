/*
 * Has the same shape as ImportDateTableResponse but holds SampledDateResponse rows: one page of
 * data and a Last_page value, both fixed by the constructor.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class SampleDateTableResponse
{
    public SampleDateTableResponse(ICollection<SampledDateResponse> data, long lastPage)
    {
        Last_page = lastPage;
        Data = data;
    }
    
    public long Last_page { get; private set; }
    public ICollection<SampledDateResponse> Data{ get; private set; }
}
