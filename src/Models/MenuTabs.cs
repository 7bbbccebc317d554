/*
 * Describes one menu entry for a client: name, icon, target URL and IsActive flag, with creation
 * and update stamps and the creator's id.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class MenuTabs
    {
        public int id { get; set; }
        public DateTime Created_On { get; set; }
        public int Created_By { get; set; }
        public DateTime Updated_On { get; set; }
        public int ClientId { get; set; }
        public string Menu_Name { get; set; }
        public string Menu_Icon { get; set; }
        public string Menu_URL { get; set; }
        public bool IsActive { get; set; }
    }
}
