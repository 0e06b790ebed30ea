/*
 * Links a site to a secondary site, with ID as the row's own identity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblWeb_Portal_SiteLink
    {
        public int ID { get; set; }
        public int SiteID { get; set; }
        public int SecSiteID { get; set; }
    }
}
