/*
 * Carries one blog post with creator and updater stamps, subject, picture, description and Status.
 * Unlike Eagles_Blog and Matrix_Blogs, it has no plain-text or SEO link field.
 */
using System;
using System.Web;

namespace SoltaTo.Models
{
    public class Calverix_Blogs
    {
        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string Blog_Subject { get; set; }
        public string Blog_Picture { get; set; }
        public string Blog_Description { get; set; }
        public bool Status { get; set; }
    }
}
