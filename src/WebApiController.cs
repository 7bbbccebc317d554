/*
 * Serves Web API actions. The General ones return fixed values or do nothing, and SavePhotos
 * stores one uploaded image for the logged-in client. The upload checks login through
 * BL_Library.CheckLogin, reads the client id from a cookie and filters extensions by the
 * ImageExtensions setting. It then writes the file under a per-client folder beneath the ImagePath
 * setting and records it through BL_Library.SavePhotos. Each outcome, errors included, returns as
 * a serialized AsmxResponse<string>.
 */
using SoltaTo.Business_Repositories;
using SoltaTo.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;


namespace SoltaTo
{
    public class WebApiController : ApiController
    {
        /// <summary>
        /// Web API creates a controller per request, so each request gets its own BL_Library.
        /// </summary>
        BL_Library Bl_Obj = new BL_Library();
        #region General

        // GET api/values
        [EnableCors(origins: "http://localhost:2201", headers: "*", methods: "get,post")]
        [HttpGet]
        [HttpPost]
        [HttpOptions]
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET api/values/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/values
        public void Post([FromBody]string value)
        {
        }

        // PUT api/values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/values/5
        public void Delete(int id)
        {
        }
        #endregion

        #region Client profile


        [EnableCors(origins: "http://localhost:2201", headers: "*", methods: "get,post")]
        [HttpGet]
        [HttpPost]
        [HttpOptions]
        public string SavePhotos()
        {
            string _Response = "";
            try
            {
                if (!Bl_Obj.CheckLogin())
                {
                    return JsonConvert.SerializeObject(new AsmxResponse<string>("Invalid Login"));
                }
                // A non-integer cookie value makes Convert.ToInt32 throw, and the catch then
                // returns the exception message.
                int clientID = Convert.ToInt32(HttpContext.Current.Request.Cookies["U_ClientID"].Value);
                string clientFolder = clientID.ToString();
                // Client 0 saves into a folder named Admin; client 15 saves into a folder named
                // 15.
                if (clientFolder.Equals("0"))
                {
                    clientFolder = "Admin";
                }
                HttpPostedFile postedFile = HttpContext.Current.Request.Files[0];
                // The lower-cased extension, dot included, must equal one comma-split entry
                // exactly, so entries must look like .jpg, with no spaces.
                if (!Convert.ToString(ConfigurationManager.AppSettings["ImageExtensions"]).Split(',').Contains(Path.GetExtension(postedFile.FileName).ToLower()))
                {
                    return JsonConvert.SerializeObject(new AsmxResponse<string>("Invalid File Type"));
                }

                // Example: client 15 uploading photo.png gets C_15-, then 32 hex digits, then
                // .png.
                string uniqueFileName = "C_" + clientFolder + "-" + Guid.NewGuid().ToString("N") + Path.GetExtension(postedFile.FileName);
                string folderPath = Path.Combine(HttpContext.Current.Server.MapPath(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ImagePath"])), clientFolder);
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                string completPath = Path.Combine(folderPath, uniqueFileName);
                postedFile.SaveAs(completPath);
                if (File.Exists(completPath))
                {
                    // Reset to the numeric id so that ClientID and Uploaded_By parse; ImagePath
                    // maps 0 back to Admin to name the folder used.
                    clientFolder = clientID.ToString();
                    //Save the uploaded file name in database.
                    ImageGallery _Obj = new ImageGallery
                    {
                        ClientID = Convert.ToInt32(clientFolder),
                        ImageName = Path.GetFileName(completPath),
                        ImagePath = Path.Combine(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ImagePath"]), (clientFolder.Equals("0") ? "Admin" : clientFolder)),
                        Uploaded_By = Convert.ToInt32(clientFolder)
                    };
                    _Response = Bl_Obj.SavePhotos(_Obj);
                }

                return JsonConvert.SerializeObject(new AsmxResponse<string>(_Response));
            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new AsmxResponse<string>(ex.Message));
            }

        }
        #endregion
    }
}
