/*
 * Carries one activity post with name, who ran it, description, picture and Status, plus creator
 * and updater ids and times, all as auto-properties.
 */
using System;

namespace SoltaTo
{
   public class Political_Activity
    {
        #region Properties

        public int id { get; set; }
        public System.DateTime Created_Datetime { get; set; }
        public int Created_By { get; set; }
        public System.DateTime Updated_Datetime { get; set; }
        public int Updated_By { get; set; }
        public string Activity_Name { get; set; }
        public string Activity_By { get; set; }
        public string Activity_Description { get; set; }
        public string Activity_Picture { get; set; }
        public Boolean Status { get; set; }

        #endregion

    }
}
