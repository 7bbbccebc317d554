/*
 * Holds the about-page content as a single string with its id.
 */
using System.Web;
namespace SoltaTo.Models
{
    public class Matrix_About
    {
        public int id { get; set; }
        public string About_Content { get; set; }
    }
}
