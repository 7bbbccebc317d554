/*
 * Carries one campaign event with name, location, address, date, start and end times, description,
 * picture and Status, plus creator and updater stamps.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class Lantavio_Campaign
    {

        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Created_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public int Updated_By { get; set; }
        public string Campaign_Name { get; set; }
        public string Campaign_Location { get; set; }
        public string Campaign_Address { get; set; }
        public DateTime Campaign_Date { get; set; }
        /// <summary>
        /// The start and end times are plain strings separate from Campaign_Date, so nothing here
        /// checks that From comes before To.
        /// </summary>
        public string Campaign_Time_From { get; set; }
        public string Campaign_Time_To { get; set; }
        public string Campaign_Description { get; set; }
        public string Campaign_Picture { get; set; }
        public bool Status { get; set; }
    }
}
