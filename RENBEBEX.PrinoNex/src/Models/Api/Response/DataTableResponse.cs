/*
 * A generic page of T rows together with an integer last-page number.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class DataTableResponse<T>
    {
        public int Last_page { get; set; }
        public List<T> Data { get; set; }
    }
}
