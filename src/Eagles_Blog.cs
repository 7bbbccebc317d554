/*
 * Carries one blog post with creator and updater ids and times, subject, picture, description, SEO
 * link and Status flag.
 */
using System;

namespace SoltaTo
{
   public class Eagles_Blog
    {
        #region Fields

        private String _blogPlainContent ;

        #endregion

        #region Properties

        public int id { get; set; }
        public int Created_By { get; set; }
        public System.DateTime Created_Datetime { get; set; }
        public int Updated_By { get; set; }
        public System.DateTime Updated_Datetime { get; set; }
        public string Blog_Subject { get; set; }
        public string Blog_Picture { get; set; }
        public string Blog_Description { get; set; }
        /// <summary>
        /// The setter trims leading and trailing whitespace, so "  hi " is stored as "hi". Because
        /// of ?., null stays null instead of throwing.
        /// </summary>
        public String BlogPlainContent { get { return _blogPlainContent; } set { _blogPlainContent = value?.Trim(); } }
        public string BlogSeoLink { get; set; }
        public Boolean Status { get; set; }

        #endregion

    }
}
