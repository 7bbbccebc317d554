/*
 * Carries one tutorial: its name, a TutorialPath string and a Status flag, plus creator and
 * updater ids with their times.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class ExcellentTutorial
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string TutorialName { get; set; }
        public string TutorialPath { get; set; }
        public bool Status { get; set; }
    }
}
