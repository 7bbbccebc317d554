/*
 * Describes parents' names, occupations and contacts, a list of qualifications and KnowClasses
 * text. Each QualificationDetails holds one examination row with school or college, passing year,
 * percentage and remarks.
 */
using System.Collections.Generic;
using System.Web;

namespace SoltaTo.Models
{
    public class PersonaliseDetails
    {
        public string FatherName { get; set; }
        public string FatherOccupation { get; set; }
        public string FatherContact { get; set; }
        public string FatherEmail { get; set; }
        public string MotherName { get; set; }
        public string MotherOccupation { get; set; }
        public string MotherContact { get; set; }
        public string MotherEmail { get; set; }
        /// <summary>
        /// The list has no initializer, so it stays null until it is assigned or filled by a
        /// deserializer.
        /// </summary>
        public List<QualificationDetails> QualificationDetails { get; set; }
        public string KnowClasses { get; set; }
    }
    public class QualificationDetails
    {
        public string Examination { get; set; }
        public string Name_School_College { get; set; }
        public string PassingYear { get; set; }
        /// <summary>
        /// Percentage is a decimal such as 87.5, while PassingYear is a string.
        /// </summary>
        public decimal Percentage { get; set; }
        public string Remarks { get; set; }
    }
}
