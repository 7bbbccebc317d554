/*
 * Carries one aptitude question with four answer options as separate strings, a numeric
 * AptitudeType and a Status flag. No correct answer is recorded.
 */
namespace SoltaTo.Models
{
    public class CalverixAptitudeQuestions
    {
        public int id { get; set; }
        public System.DateTime Created_Datetime { get; set; }
        public int AptitudeType { get; set; }
        public string AptitudeQuestion { get; set; }
        public string Aptitude_Op_1 { get; set; }
        public string Aptitude_Op_2 { get; set; }
        public string Aptitude_Op_3 { get; set; }
        public string Aptitude_Op_4 { get; set; }
        public bool Status { get; set; }
    }
}
