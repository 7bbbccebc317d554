/*
 * Carries one review from a student: an int Rating, the review text, and when it was added and
 * updated. No rating range is enforced.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class StudentReviews
    {
        public int id { get; set; }
        public DateTime Added_On { get; set; }
        public DateTime Updated_On { get; set; }
        public int StudentID { get; set; }
        public int Rating { get; set; }
        public string Review { get; set; }
    }
}
