/*
 * Carries one activity post with name, who ran it, description, picture and Status, plus creator
 * and updater ids and times. It matches Political_Activity field for field.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class Lantavio_Activity
    {

        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Created_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public int Updated_By { get; set; }
        public string Activity_Name { get; set; }
        public string Activity_By { get; set; }
        public string Activity_Description { get; set; }
        public string Activity_Picture { get; set; }
        public bool Status { get; set; }
    }
}
