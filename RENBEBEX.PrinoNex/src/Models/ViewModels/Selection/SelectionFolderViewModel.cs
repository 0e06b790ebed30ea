/*
 * Lists the databases shown on the selection folder page.
 */
using System.Collections.Generic;

using AutoMapper;

using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Selection
{
    public class SelectionFolderViewModel
    {
        public IEnumerable<RENBEBEX.BOL.Domain.Databases.Database> Databases { get; set; }
    }  
}
