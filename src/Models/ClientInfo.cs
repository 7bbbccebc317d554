/*
 * Describes a client's website project: institute id and name, contact email, demo and hosted
 * links, and a development-mode flag. Completed_Date is a string, not a DateTime.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class ClientInfo
    {
        public int id { get; set; }
        public DateTime Created_Date { get; set; }
        public int InstituteId { get; set; }
        public string InstituteName { get; set; }
        public string Client_ContactEmail { get; set; }
        public string Client_WebDemoLink { get; set; }
        public string Client_HostedWebLink { get; set; }
        public bool IsInDevelopmentMode { get; set; }
        public string Completed_Date { get; set; }
    }
}
