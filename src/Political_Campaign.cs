/*
 * Carries one campaign event with name, location, address, date, start and end times, description,
 * picture and Status, plus creator and updater stamps.
 */
using System;

namespace SoltaTo
{
    public class Political_Campaign
    {
        #region Properties

        public int id { get; set; }
        public System.DateTime Created_Datetime { get; set; }
        public int Created_By { get; set; }
        public System.DateTime Updated_Datetime { get; set; }
        public int Updated_By { get; set; }
        public string Campaign_Name { get; set; }
        public string Campaign_Location { get; set; }
        public string Campaign_Address { get; set; }
        /// <summary>
        /// Only the date is a DateTime, while the start and end times are strings, so nothing here
        /// checks their format or order.
        /// </summary>
        public System.DateTime Campaign_Date { get; set; }
        public string Campaign_Time_From { get; set; }
        public string Campaign_Time_To { get; set; }
        public string Campaign_Description { get; set; }
        public string Campaign_Picture { get; set; }
        public Boolean Status { get; set; }

        #endregion
    }
}
