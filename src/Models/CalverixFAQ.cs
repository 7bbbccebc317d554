/*
 * Carries one FAQ entry: a numeric FAQ_Type, the question and answer, creation and update times,
 * and a Status flag.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class CalverixFAQ
    {
        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public DateTime Update_Datetime { get; set; }
        public int FAQ_Type { get; set; }
        public string FAQ_Question { get; set; }
        public string FAQ_Answer { get; set; }
        public bool Status { get; set; }
    }
}
