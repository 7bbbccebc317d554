/*
 * Carries one registration: personal details, identity fields, nominee details and a referral
 * code, all as plain auto-properties. DOB is a string, so no date format is enforced here, and
 * Nominee_Age defaults to 0.
 */
using System;
using System.Web;

namespace SoltaTo
{
    public class EagleRegistration
    {
        public int id { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string FullName { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string PAN { get; set; }
        public string Address_Proof { get; set; }
        public string Nominee_Name { get; set; }
        public int Nominee_Age { get; set; }
        public string Nominee_Relation { get; set; }
        public string RefCode { get; set; }
    }
}
