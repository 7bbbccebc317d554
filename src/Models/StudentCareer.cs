/*
 * Carries one career item with subject, description, added date and IsActive flag, and is marked
 * Serializable for binary serialization.
 */
using System;

namespace SoltaTo.Models
{
    [Serializable]
    public class StudentCareer
    {
        public int id { get; set; }
        public DateTime Added_Date { get; set; }
        public string Career_Subject { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
