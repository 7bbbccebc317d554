/*
 * Carries one uploaded media item for a client: uploader and time, numeric MediaType, name, path,
 * owning GalleryID, CategoryName and IsActive flag.
 */
using System;
using System.Web;
namespace SoltaTo.Models
{
    /// <summary>
    /// Serializable allows binary serialization, for example in out-of-process session state.
    /// </summary>
    [Serializable]
    public class ImageGallery
    {
        public int id { get; set; }
        public DateTime Uploaded_On { get; set; }
        public int Uploaded_By { get; set; }
        public int ClientID { get; set; }
        public int MediaType { get; set; }
        public string ImageName { get; set; }
        public string ImagePath { get; set; }
        public int GalleryID { get; set; }
        public bool IsActive { get; set; }
        public string CategoryName { get; set; }
    }
}
