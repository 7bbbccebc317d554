/*
 * Carries one blog post with creator and updater stamps, subject, picture, description, SEO link
 * and Status. It matches Eagles_Blog field for field.
 */
using System;

namespace SoltaTo.Models
{
    public class Matrix_Blogs
    {
        #region Fields

        private string _blogPlainContent;

        #endregion

        #region Properties

        public int id { get; set; }
        public int Created_By { get; set; }
        public DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public DateTime Updated_Datetime { get; set; }
        public string Blog_Subject { get; set; }
        public string Blog_Picture { get; set; }
        public string Blog_Description { get; set; }

        /// <summary>
        /// Whitespace is trimmed on set, so "\n text " is stored as "text". Null is kept as null
        /// because of ?., so no exception is thrown.
        /// </summary>
        public string BlogPlainContent { get { return _blogPlainContent; } set { _blogPlainContent = value?.Trim(); } }
        public string BlogSeoLink { get; set; }
        public bool Status { get; set; }

        #endregion
    }
}
