/*
 * Carries one FAQ entry as question and description text with a Status flag and creator and
 * updater stamps. Unlike CalverixFAQ, it has no type code.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class Matrix_FAQ
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string FAQ_Ques { get; set; }
        public string FAQ_Description { get; set; }
        public bool Status { get; set; }
    }
}
