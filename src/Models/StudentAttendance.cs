/*
 * Records one attendance mark for a student on a date. DayCount is nullable, so a missing count
 * reads as null, not 0.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class StudentAttendance
    {
        public int id { get; set; }
        public string Name { get; set; }
        public DateTime Attendance_On { get; set; }
        public int StudentID { get; set; }
        public int? DayCount { get; set; }
    }
}
