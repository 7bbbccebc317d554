/*
 * Carries one teacher entry with name, picture, description and Status flag, plus the ids and
 * times of whoever created it and last updated it.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class ExcellentTeacherDetails
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string TeacherName { get; set; }
        public string TeacherPicture { get; set; }
        public string TeacherDescription { get; set; }
        public bool Status { get; set; }
    }
}
