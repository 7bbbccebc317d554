/*
 * Carries a profile keyed to an account by UserID: name, email, mobile, picture and free-form
 * UserDetails text, with flags for profile completion, aptitude completion and Status.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class CalverixUserDetails
    {
        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public int UserID { get; set; }
        public string Full_Name { get; set; }
        public string EmailID { get; set; }
        public string MobileNo { get; set; }
        public string ProfilePicture { get; set; }
        public string UserDetails { get; set; }
        public bool IsCompleted { get; set; }
        public bool IsAptitudeCompleted { get; set; }
        public bool Status { get; set; }
    }
}
