/*
 * Carries one enquiry tied to a client by ClientID: when it came in, the enquirer's name, email,
 * contact and what they are looking for.
 */
using System;
using System.Web;

namespace SoltaTo
{
    public class ClientEnquiries
    {
        public int id { get; set; }
        public int ClientID { get; set; }
        public DateTime Enquired_On { get; set; }
        public string FullName { get; set; }
        public string EmailID { get; set; }
        public string Contact { get; set; }
        public string LookingFor { get; set; }
    }
}
