/*
 * Carries one registration of a numeric Reg_Type: contact and address details, birth date, course
 * details, school or college data, login name and password, a student reference, and submission
 * and active flags.
 */
using Newtonsoft.Json;
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class LantaTra
    {
        public int id { get; set; }
        public DateTime Created_On { get; set; }
        public DateTime Updated_On { get; set; }
        public int Reg_Type { get; set; }
        public string Name { get; set; }
        public string Contact { get; set; }
        public string Email { get; set; }
        public DateTime DOB { get; set; }
        public string Address { get; set; }
        public string CourseDetails { get; set; }
        /// <summary>
        /// Personal details are stored as a single JSON string here rather than as typed fields.
        /// </summary>
        public string PersonalDetailsJSON { get; set; }
        public string School_CollegeName { get; set; }
        public string School_CollegeTiming { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Left out of the JSON answers; ForgotPassword mails it to the registration's Email.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; }
        /// <summary>
        /// When no student is set, Student_ID stays 0 and StudentUsername and ChildName stay null.
        /// </summary>
        public int Student_ID { get; set; }
        public string StudentUsername { get; set; }
        public string ChildName { get; set; }
        public bool IsSubmitted { get; set; }
        public bool IsActive { get; set; }
    }
}
