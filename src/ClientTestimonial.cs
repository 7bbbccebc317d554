/*
 * Carries one testimonial with its name, picture, content and Status flag, plus creation and
 * update timestamps that start at the local time the object is built.
 */
using System;
using System.Web;

namespace SoltaTo
{
    public class ClientTestimonial
    {

        private System.DateTime _Created_Datetime;
        private System.DateTime _Updated_Datetime;

        /// <summary>
        /// Each timestamp reads DateTime.Now separately, so the two may differ slightly. The
        /// setters can overwrite either one afterwards.
        /// </summary>
        public ClientTestimonial()
        {
            _Created_Datetime = DateTime.Now;
            _Updated_Datetime = DateTime.Now;
        }

        public int id { get; set; }
        public DateTime Created_Datetime { get { return _Created_Datetime; } set { _Created_Datetime = value; } }
        public DateTime Updated_Datetime { get { return _Updated_Datetime; } set { _Updated_Datetime = value; } }
        public string TestimonialName { get; set; }
        public string Testimonial_Picture { get; set; }
        public string TestimonialContent { get; set; }
        public bool Status { get; set; }
    }
}
