/*
 * Describes one category of a client's gallery, with its parent category's id and name and a
 * FolderCount value.
 */
namespace SoltaTo.Models
{
    public class GalleryCategories
    {
        public int id { get; set; }
        public int client_id { get; set; }
        public string category_name { get; set; }
        public int ParentCategryID { get; set; }
        public int FolderCount { get; set; }
        public string ParentCategoryName { get; set; }
    }
}
