/*
 * Carries one batch session held by the user in UserID for a student. It records the date,
 * timings, place, payment amount and three progress flags. Full_Name, EmailID and MobileNo hold
 * contact details alongside them.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class CalverixTeacherSchedule
    {
        public int id { get; set; }
        public System.DateTime Created_Datetime { get; set; }

        public System.DateTime Updated_Datetime { get; set; }

        public int UserID { get; set; }

        public System.DateTime Batch_Schedule_Date { get; set; }

        public string Batch_Timings { get; set; }

        public string Batch_Student_Name { get; set; }

        public string Batch_Student_Mobile { get; set; }

        public string Batch_Place_Address { get; set; }

        public decimal Batch_Payment_Amount { get; set; }

        /// <summary>
        /// Unlike the other dates, which default to DateTime.MinValue, Batch_Payment_Date starts at
        /// the local time of construction, so an unset payment date reads as now.
        /// </summary>
        public System.DateTime Batch_Payment_Date { get; set; } = System.DateTime.Now;

        public bool IsBatchAttained { get; set; }

        public bool IsPaymentCleared { get; set; }

        public bool IsPaymentReceived_By_Teacher { get; set; }


        public string Full_Name { get; set; }
        public string EmailID { get; set; }
        public string MobileNo { get; set; }

    }
}
