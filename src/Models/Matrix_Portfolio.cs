/*
 * Carries one portfolio project: name, free-text type, demo link, picture, description and Status
 * flag, plus creator and updater ids and times.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class Matrix_Portfolio
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string ProjectName { get; set; }
        public string ProjectType { get; set; }
        public string ProjectDemoLink { get; set; }
        public string ProjectPicture { get; set; }
        public string ProjectDescription { get; set; }
        public bool Status { get; set; }
    }
}
