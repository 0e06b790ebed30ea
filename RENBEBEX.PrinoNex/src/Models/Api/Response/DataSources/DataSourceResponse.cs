/*
 * One data source in a response: a nullable id, name, contact, description, status, comment and a
 * nullable flag, along with user-defined values, documents and aliases. It also inherits the
 * shared fields of StandardEntityResponse.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Aliases;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.DataSources
{
    public class DataSourceResponse : StandardEntityResponse
    {
        /// <summary>
        /// Id and ContactId are nullable, so they read as null when unset rather than 0.
        /// </summary>
        public int? Id { get; set; }
        public string Name { get; set; }
        public int? ContactId { get; set; }
        public string Description { get; set; }
        public StatusState Status { get; set; }
        public string Comment { get; set; }
        public bool? ShowInMpField { get; set; }


        /// <summary>
        /// UserDefinedValues is exposed only as IEnumerable, so callers cannot add to it through
        /// this property without casting; it starts as an empty list.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
    }
}
