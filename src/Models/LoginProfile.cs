/*
 * Carries one login account: owner name, email and contact, user name, Password and
 * Changed_Password, numeric User_Type, Login_Type and Login_For codes, the owning ClientId, and
 * Status.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class LoginProfile
    {
        public int id { get; set; }
        public DateTime Created_On { get; set; }
        public int Created_By { get; set; }
        public DateTime Updated_On { get; set; }
        public string Full_Name { get; set; }
        public string Email { get; set; }
        public string Contact { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Changed_Password { get; set; }
        /// <summary>
        /// These three codes are plain ints, and this class gives them no meanings or ranges.
        /// </summary>
        public int User_Type { get; set; }
        public int ClientId { get; set; }
        public int Login_Type { get; set; }
        public int Login_For { get; set; }
        public bool Status { get; set; }
    }
}
