using Newtonsoft.Json;
using System;
using System.Web;

namespace SoltaTo.Models
{
    /// <summary>
    /// UserPassword is carried as given and left out of the JSON answers; RegisteredFor is a
    /// numeric code.
    /// </summary>
    public class CalverixRegistration
    {
        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public DateTime LastLogin_Datetime { get; set; }
        public string User_PhoneNo { get; set; }
        [JsonIgnore]
        public string UserPassword { get; set; }
        public int RegisteredFor { get; set; }
        /// <summary>
        /// These flags gate profile completion and the terms acceptance step.
        /// </summary>
        public bool IsProfileCompleted { get; set; }
        public bool IsTerms_ConditionsAccepted { get; set; }
        public bool Status { get; set; }
    }
}
