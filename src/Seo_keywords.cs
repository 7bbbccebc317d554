/*
 * Carries one set of SEO data for a client: a subject, area name, keyword, page title, meta
 * description and meta keywords, with a time and Seo_id.
 */
using System;
namespace SoltaTo
{
    public class Seo_keywords
    {
        #region Properties

        public int id { get; set; }
        public int Client_Id { get; set; }
        public System.DateTime Seo_datetime { get; set; }
        public int Seo_id { get; set; }
        public string Seo_subject { get; set; }
        public string AreaName { get; set; }
        public string Seo_keyword { get; set; }
        public string Meta_description { get; set; }
        public string Page_title { get; set; }
        public string Meta_keywords { get; set; }
       
        #endregion
    }
    
}
