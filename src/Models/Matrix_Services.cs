/*
 * Carries one offered service with name, an icon string, picture, description and Status flag,
 * plus ids and times of who created it and last updated it.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class Matrix_Services
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string ServiceName { get; set; }
        public string ServiceIcon { get; set; }
        public string ServicePicture { get; set; }
        public string ServiceDescription { get; set; }
        public bool Status { get; set; }
    }
}
