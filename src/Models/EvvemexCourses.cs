/*
 * Carries one course with creator and updater stamps, name, free-text duration, decimal fee,
 * picture, description and Status. Its fields match CalverixCourses one for one.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class EvvemexCourses
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string CourseName { get; set; }
        public string CourseDuration { get; set; }
        public decimal CourseFees { get; set; }
        public string CoursePicture { get; set; }
        public string CourseDescription { get; set; }
        public bool Status { get; set; }
    }
}
