/*
 * Carries one scheduled training session: numeric Scheduler_For, date, start and end times as
 * strings, subject, description and IsActive flag.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class Training_Class_Scheduler
    {
        public int id { get; set; }
        public int Scheduler_For { get; set; }
        public DateTime Schedule_Date { get; set; }
        public string Training_Time_From { get; set; }
        public string Training_Time_To { get; set; }
        public string Training_Subject { get; set; }
        public string Training_Description { get; set; }
        public bool IsActive { get; set; }
    }
}
