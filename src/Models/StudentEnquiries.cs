/*
 * Carries one student enquiry with name, email, contact, age and request. Unlike ClientEnquiries,
 * it has Age and no ClientID.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    public class StudentEnquiries
    {
        public int id { get; set; }
        public DateTime Enquired_On { get; set; }
        public string FullName { get; set; }
        public string EmailID { get; set; }
        public string Contact { get; set; }
        public int Age { get; set; }
        public string LookingFor { get; set; }
    }
}
