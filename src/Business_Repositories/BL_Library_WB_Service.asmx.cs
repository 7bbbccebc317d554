/*
 * Exposes a script-callable ASMX web service whose methods build a command name and a string-keyed
 * parameter dictionary, pass them to one shared BL_Library instance, and return the result as a
 * JSON string. Most methods follow the same path. They fill the dictionary with a "Command" (or
 * "command") entry and any filter values, call the matching Bl_Obj method, and sometimes filter,
 * trim or reshape the list in memory. They then serialize with Json.NET, or in two places with
 * JavaScriptSerializer. The script-service layer serializes that returned string again, so callers
 * read the JSON text out of the response value. Only UserLogin, SavePhotos and Logout enable
 * session state, and the mail settings in the instance fields are read from application settings
 * whenever the service object is built.
 */
using SoltaTo.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace SoltaTo.Business_Repositories
{
    /// <summary>
    /// Summary description for BL_Library_WB_Service
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class BL_Library_WB_Service : System.Web.Services.WebService
    { 
        #region ClientSetup

        #region Common Microsoft Methods

        #region Login

        /// <summary>
        /// Used by every web method; ASMX creates a new service object for each request, so each
        /// request also gets its own BL_Library built by this initializer.
        /// </summary>
        BL_Library Bl_Obj = new BL_Library();

        /// <summary>
        /// Checks a user name or email and a password with the UserLogin command and, on success,
        /// stores the user's id and client id in session before returning the redirect JSON for the
        /// login page. The business-layer error text is checked first: any non-empty Error is
        /// returned as the status. A null result counts as bad credentials or an inactive account
        /// only when Error is empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UserLogin(string UserName, string Password)
        {
            string _cookiedomain = Convert.ToString(ConfigurationManager.AppSettings["CookieDomain"]);

            string CommandName = "Sp_Client_CoreLogin_WB_Operations";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            // The one input goes under EmailORUserName, so the login command gets an email or a
            // user name in the same parameter.
            objDic.Add("EmailORUserName", UserName);
            objDic.Add("Command", "UserLogin");
            objDic.Add("Password", Password);

            string Error = "";
            LoginProfile Result = Bl_Obj.UserLogin(CommandName, objDic, out Error);

            if (string.IsNullOrEmpty(Error))
            {
                if (Result != null)
                {
                    // Session keys Uid and U_ClientID are written only on a successful login, and
                    // both hold strings, so readers must convert them back to numbers.
                    Session["Uid"] = Result.id.ToString();
                    Session["U_ClientID"] = Result.ClientId.ToString();
                    // The url is fixed to /home, and id and CID are turned into strings with
                    // ToString, so the client receives them as JSON strings rather than numbers.
                    var LoginResponse = new
                    {
                        url = "/home",
                        status = "Valid",
                        id = Result.id.ToString(),
                        UName = Result.Full_Name.ToString(),
                        UserEmailId = Result.Email,
                        UType = Result.UserName.ToString(),
                        Username = Result.UserName.ToString(),
                        CID = Result.ClientId.ToString()
                    };
                    return JsonConvert.SerializeObject(LoginResponse);
                }
                else
                {
                    // A null profile with no error gets this fixed status text and an empty
                    // message.
                    return JsonConvert.SerializeObject(new { message = "", status = "Invalid Username or Password or Maybe Inactive" });
                }
            }
            else
            {
                // The business layer's own error text is passed back as the status, so the client
                // shows whatever that layer reports.
                return JsonConvert.SerializeObject(new { message = "", status = Error });
            }
        }

        /// <summary>
        /// Hands the whole profile to the business layer and wraps whatever it returns in a message
        /// property; this method adds no session or input checks of its own.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Changed_Password(LoginProfile Obj)
        {
            return JsonConvert.SerializeObject(new { message = Bl_Obj.Changed_Password(Obj) });
        }

        /// <summary>
        /// Follows the same pattern as UserLogin but uses the client-community command and sends
        /// the input as Email_Id. It writes nothing to session, so callers must keep the returned
        /// id themselves. On success it points to /index.aspx and returns id in its own type
        /// instead of as a string.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Client_UserLogin(string UserName, string Password)
        {
            string CommandName = "Sp_Manage_Client_Community";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Email_Id", UserName);
            objDic.Add("Command", "UserLogin");
            objDic.Add("Password", Password);

            string Error = "";
            LoginProfile Result = Bl_Obj.UserLogin(CommandName, objDic, out Error);

            if (string.IsNullOrEmpty(Error))
            {
                if (Result != null)
                {
                    return JsonConvert.SerializeObject(new { url = "/index.aspx", status = "Valid", id = Result.id, UName = Result.Full_Name });
                }
                else
                {
                    return JsonConvert.SerializeObject(new { message = "", status = "Invalid Username or Password or Maybe Inactive" });
                }
            }
            else
            {
                return JsonConvert.SerializeObject(new { message = "", status = Error });
            }
        }

        #endregion
        
        #region Scheduler Section

        /// <summary>
        /// Returns the business layer's string unchanged, so the client gets that raw text and not
        /// a Json.NET-encoded value.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddSchedule(Training_Class_Scheduler Obj)
        {
            return Bl_Obj.AddSchedule(Obj);
        }



        /// <summary>
        /// Uses JavaScriptSerializer instead of Json.NET, so any DateTime in the result is written
        /// in that serializer's "\/Date(ms)\/" form and not as ISO text like the Json.NET
        /// endpoints.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string InsertUsers(LoginProfile Obj)
        {
            JavaScriptSerializer jsbuilder = new JavaScriptSerializer();

            return jsbuilder.Serialize(Bl_Obj.InsertClientUsers(Obj));
        }

        /// <summary>
        /// Login_For defaults to 0 when the caller leaves it out and goes to the GetUsers command
        /// as is.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetClientUsers(int Login_For = 0)
        {
            string CommandName = "Sp_Manage_Client_Community";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Login_For", Login_For);
            objDic.Add("Command", "GetUsers");
            string Error = "";

            JavaScriptSerializer jsbuilder = new JavaScriptSerializer();
            List<LoginProfile> Users = Bl_Obj.GetUserList(CommandName, objDic, out Error);
            // Every Password is cleared before serializing, so stored passwords stay out of the
            // response. ForEach is called directly on the returned list, so GetUserList must
            // return a list (possibly empty) even when it sets Error.
            Users.ForEach(x => x.Password = null);
            return jsbuilder.Serialize(Users);
        }

        /// <summary>
        /// Only a Command entry is sent, so every client the command returns is serialized. Error
        /// is filled but not checked.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetClients()
        {
            string CommandName = "Sp_Manage_Client_Community";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
  
            objDic.Add("Command", "GetClients");
            string Error = "";

            JavaScriptSerializer jsbuilder = new JavaScriptSerializer();
            return jsbuilder.Serialize(Bl_Obj.GetClients(CommandName, objDic, out Error));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Test(string N,string B)
        {

            return "";
        }

        /// <summary>
        /// Status picks the command. With 0, the GetSchedule command gets only Scheduler_For. Any
        /// other value selects GetActiveSchedule and passes Status itself as IsActive. For example,
        /// Status=1 and Scheduler_For=4 send Command=GetActiveSchedule, IsActive=1,
        /// Scheduler_For=4.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSchedule(int Status = 0, int Scheduler_For = 0)
        {
            string Error = "";
            Dictionary<string, object> objDic = new Dictionary<string, object>();

            if (Status == 0)
            {
                objDic.Add("Command", "GetSchedule");
                objDic.Add("Scheduler_For", Scheduler_For);
            }
            else
            {
                objDic.Add("Command", "GetActiveSchedule");
                objDic.Add("IsActive", Status);
                objDic.Add("Scheduler_For", Scheduler_For);
            }

            // The command name is set after the dictionary so both branches above share it.
            string CommandName = "Sp_Client_Welbebex_WB_Operations";

            return JsonConvert.SerializeObject(Bl_Obj.GetSchedule(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Like AddSchedule, returns the business-layer text without wrapping or encoding it.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateSchedule(Training_Class_Scheduler Obj)
        {
            return Bl_Obj.UpdateSchedule(Obj);
        }

        /// <summary>
        /// Passes the schedule object straight through and returns the business-layer text
        /// unchanged.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DeleteSchedule(Training_Class_Scheduler Obj)
        {
            return Bl_Obj.DeleteSchedule(Obj);
        }


        #endregion

        #region Image Gallery

        /// <summary>
        /// Takes one posted file, saves it under a per-client folder and records it in the gallery
        /// with Bl_Obj.SavePhotos. There is no UseHttpGet here, so the upload must come as a POST.
        /// Failures return plain text, not JSON: "Invalid Login", "Invalid File Type", the message
        /// of any thrown exception, or an empty string when the file is missing from disk after
        /// saving.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SavePhotos()
        {
            try
            {
                // The login check runs before anything is read or written, so a rejected caller
                // leaves no file behind.
                if (!Bl_Obj.CheckLogin())
                {
                    return "Invalid Login";
                }
                // The client id comes from the U_ClientID cookie, not from session. Converting to
                // Int32 and back normalizes the text, so "007" becomes "7". A missing cookie or a
                // non-numeric value throws, and the catch returns the exception message.
                string ClientID = Convert.ToInt32(HttpContext.Current.Request.Cookies["U_ClientID"].Value).ToString();

                // Client 0 is treated as the admin account and gets a folder named Admin instead
                // of 0.
                if (ClientID.Equals("0"))
                {
                    ClientID = "Admin";
                }

                // Only the first posted file is used. A request with no file makes the indexer
                // throw, and the exception message is returned.
                var file = HttpContext.Current.Request.Files[0];
                // Path.GetExtension keeps the leading dot and the result is lowercased, so the
                // ImageExtensions setting must list entries such as ".jpg,.png" with dots, in
                // lowercase and with no spaces. Split does not trim, so ".jpg, .png" would reject
                // PNG files because the second entry is " .png".
                if (!Convert.ToString(ConfigurationManager.AppSettings["ImageExtensions"]).Split(',').Contains(Path.GetExtension(file.FileName).ToLower()))
                {
                    return "Invalid File Type";
                }
                // The stored name is "C_", the client id, "-", a 32-digit GUID ("N" format, no
                // hyphens) and the original extension in its original case. For example,
                // "Photo.JPG" for client 7 becomes "C_7-" plus 32 hex digits plus ".JPG", so two
                // uploads never get the same name.
                string parsedFileName = "C_" + ClientID + "-" + Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);

                // ImagePath is an app-relative setting turned into a physical folder with MapPath,
                // and the client folder is added to it, for example the site's Uploads folder plus
                // 7, or plus Admin.
                string savepath = Path.Combine(HttpContext.Current.Server.MapPath(Convert.ToString(ConfigurationManager.AppSettings["ImagePath"])), ClientID);

                // CreateDirectory also creates any missing parent folders, so a client's first
                // upload needs no setup beforehand.
                if (!(Directory.Exists(savepath)))
                    Directory.CreateDirectory(savepath);

                var destinationPath = System.IO.Path.Combine(savepath, parsedFileName);

                // SaveAs writes to the physical path built above; the existence check that follows
                // decides whether a gallery row is written at all.
                file.SaveAs(destinationPath);

                // The gallery record is created only after the file is confirmed on disk, so a row
                // never points to a file that failed to save.
                if (System.IO.File.Exists(destinationPath))
                {
                    // The raw cookie text is read again because ClientID may now hold "Admin",
                    // which Convert.ToInt32 below cannot parse.
                    ClientID = HttpContext.Current.Request.Cookies["U_ClientID"].Value;

                    // ImagePath is stored as a site-relative folder. With ImagePath "~/Uploads"
                    // and client 7, Path.Combine gives "~/Uploads\7", and removing "~/" leaves
                    // "Uploads\7"; a cookie value of "0" maps to the Admin folder again.
                    // Uploaded_By also gets the client id.
                    ImageGallery objimageGallery = new Models.ImageGallery()
                    {
                        ClientID = Convert.ToInt32(ClientID),
                        ImageName = Path.GetFileName(destinationPath),
                        ImagePath = System.IO.Path.Combine(Convert.ToString(ConfigurationManager.AppSettings["ImagePath"]), ClientID.Equals("0") ? "Admin" : ClientID).Replace("~/", ""),
                        Uploaded_By = Convert.ToInt32(ClientID)
                    };

                    return Bl_Obj.SavePhotos(objimageGallery);
                }
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }
            return "";
        }


        /// <summary>
        /// Sends ClientID with the ViewPictures command and serializes the returned list. Error is
        /// filled but not checked.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGalleryPictures(Int32 ClientID)
        {
            string Error = "";
            Dictionary<string, object> objDic = new Dictionary<string, object>();

            string CommandName = "Sp_Manage_Client_ImageGallery";

            objDic.Add("Command", "ViewPictures");
            objDic.Add("ClientID", ClientID);

            return JsonConvert.SerializeObject(Bl_Obj.GetGalleryPictures(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Passes the gallery item through and Json-encodes the business layer's result, so a
        /// string result reaches the client quoted.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateGalleryPictures(ImageGallery Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.UpdateGalleryPictures(Obj));
        }

        /// <summary>
        /// Same pass-through as the update method, using the business layer's delete call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DeleteGalleryPictures(ImageGallery Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.DeleteGalleryPictures(Obj));
        }



        #endregion

        #region Menu Tabs
        /// <summary>
        /// Gets menu tabs with the GetMenuTabsAsClientID command without sending ClientId, then
        /// filters and sorts the list in memory for the requested client.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMenuTabs(int ClientId)
        {
            string Error = "";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_CoreLogin_WB_Operations";
            objDic.Add("Command", "GetMenuTabsAsClientID");

            List<MenuTabs> ItemList = Bl_Obj.GetMenuTabs(CommandName, objDic, out Error);
            // The filter runs only when no error is reported. When there is an error, the list is
            // serialized exactly as GetMenuTabs returned it.
            if (string.IsNullOrEmpty(Error))
            {
                // Keeps the caller's tabs in ascending id order. For example, tabs with (ClientId,
                // id) of (3,9), (5,2) and (3,4), and ClientId 3, give ids 4 then 9.
                ItemList = ItemList.Where(x => x.ClientId == ClientId).OrderBy(x => x.id).ToList();
            }

            return JsonConvert.SerializeObject(ItemList);
        }
        #endregion

        #region Logout
        /// <summary>
        /// The boolean from LogOutFromApp picks the reply. True sends url /index with status Valid;
        /// false sends url / with status Invalid. Session is enabled so the business layer can
        /// reach it during logout.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Logout()
        {
            if (Bl_Obj.LogOutFromApp())
            {
                return JsonConvert.SerializeObject(new { url = "/index", status = "Valid" });
            }
            else
            {
                return JsonConvert.SerializeObject(new { url = "/", status = "Invalid" });
            }
        }
        #endregion

        #region Career
        /// <summary>
        /// Sets the added date and forces IsActive to true, replacing whatever the client sent,
        /// before saving.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddCareerContent(StudentCareer Obj)
        {
            // Converting through the current culture's default date string drops fractional
            // seconds, so 10:15:30.842 becomes 10:15:30. This depends on that culture being able
            // to parse its own output.
            Obj.Added_Date = Convert.ToDateTime(DateTime.Now.ToString());
            Obj.IsActive = true;
            return JsonConvert.SerializeObject(Bl_Obj.AddCareerContent(Obj));
        }

        /// <summary>
        /// Passes the career item through and Json-encodes the business layer's result.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateCareerContent(StudentCareer Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.UpdateCareerContent(Obj));
        }

        /// <summary>
        /// Same pass-through, using the delete call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DeleteCareerContent(StudentCareer Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.DeleteCareerContent(Obj));
        }

        /// <summary>
        /// IsActive goes to the GetCareer command as a bool parameter next to the command name.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCareerContent(bool IsActive)
        {
            string CommandName = "Sp_Client_Welbebex_WB_Operations";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("IsActive", IsActive);
            objDic.Add("Command", "GetCareer");
            string Error = "";

            return JsonConvert.SerializeObject(Bl_Obj.GetCareerContent(CommandName, objDic, out Error));
        }
        #endregion

        #region Belnezo Academy 

        /// <summary>
        /// Saves a registration with its personal details embedded as JSON text. For submitted
        /// records it fills in missing credentials, activates the account, and after a successful
        /// save mails the credentials to the student and the father.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddLantaTra(LantaTra Obj, PersonaliseDetails DetailsObj)
        {
            // DetailsObj is serialized as a whole into PersonalDetailsJSON before saving. It must
            // not be null, because FatherEmail is read from it after a successful save.
            Obj.PersonalDetailsJSON = JsonConvert.SerializeObject(DetailsObj);


            // Only submitted records get generated credentials and IsActive=true; records that are
            // not submitted keep what the client sent.
            if (Obj.IsSubmitted)
            {
                if (string.IsNullOrEmpty(Obj.UserName))
                {
                    // The first group of a new GUID has 8 hex digits and the first 7 are kept, so
                    // "a1b2c3d4-..." gives "a1b2c3d". The user name and the password each come
                    // from their own new GUID.
                    Obj.UserName = Guid.NewGuid().ToString().Split('-').FirstOrDefault().Substring(0, 7);
                }

                if (string.IsNullOrEmpty(Obj.Password))
                {
                    Obj.Password = Guid.NewGuid().ToString().Split('-').FirstOrDefault().Substring(0, 7);
                }

                Obj.IsActive = true;
            }


            // The business layer returns a message text. Success is detected below by a
            // case-sensitive search for "Successfully" in it.
            string Result = Bl_Obj.AddLantaTra(Obj);

            if (Result.IndexOf("Successfully") > -1)
            {
                StringBuilder MsgBody = new StringBuilder();
                // The mail body is HTML holding the user name and password as they were saved.
                MsgBody.Append("Student Account Details <br/> Username:-&nbsp;"+ Obj.UserName + "&nbsp;Password:-&nbsp;"+ Obj.Password);

                // A mail goes to the student address and, separately, to the father's address,
                // each only when present. Both use the instance mail fields, which are set when
                // the object is built, so their place below this method has no effect.
                if (!string.IsNullOrEmpty(Obj.Email))
                {
                    Bl_Obj.EmailConfig(Sender, Obj.Email, Subject, Password, SMTP, Port, Convert.ToString(MsgBody), EnableSSL, "");
                }
                if (!string.IsNullOrEmpty(DetailsObj.FatherEmail))
                {
                    Bl_Obj.EmailConfig(Sender, DetailsObj.FatherEmail, Subject, Password, SMTP, Port, Convert.ToString(MsgBody), EnableSSL, "");
                }
            }

            // The message string itself is serialized, so the client receives a quoted JSON
            // string.
            return JsonConvert.SerializeObject(Result);
        }


        /// <summary>
        /// These settings are read each time the service object is constructed. A missing
        /// enable-SSL or port value converts to false or 0, but a value that is not a boolean or
        /// not a number throws during construction and fails the request.
        /// </summary>
        private string Sender = Convert.ToString(ConfigurationManager.AppSettings["modisender"]);
        private string Password = Convert.ToString(ConfigurationManager.AppSettings["modipassword"]);
        private bool EnableSSL = Convert.ToBoolean(ConfigurationManager.AppSettings["modienableSSl"]);
        private int Port = Convert.ToInt32(ConfigurationManager.AppSettings["modiport"]);
        private string SMTP = Convert.ToString(ConfigurationManager.AppSettings["modismtp"]);
        private string Subject = Convert.ToString(ConfigurationManager.AppSettings["belnezoRegiSubject"]);

        /// <summary>
        /// Passes the record straight through and Json-encodes the business layer's reply.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateLantaTra(LantaTra Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.UpdateLantaTra(Obj));
        }

        /// <summary>
        /// Returns every community record. Keep the command text GetCommnunity as written;
        /// ForgotPassword sends the same text.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetLantaTra()
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetCommnunity");

            return JsonConvert.SerializeObject(Bl_Obj.GetLantaTra(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Passes the user name, password and UserType to the business layer and serializes
        /// whatever it returns.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LantaTraLogin(string Username, string Password, int UserType)
        {

            return JsonConvert.SerializeObject(Bl_Obj.LantaTraLogin(Username, Password, UserType));
        }

        /// <summary>
        /// Looks up a user by id and type through the business layer and serializes the result.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBelnezoUserByIdandType(int UserId, int UserType)
        {
            return JsonConvert.SerializeObject(Bl_Obj.GetBelnezoUserByIdandType(UserId, UserType));
        }

        /// <summary>
        /// Passes the attendance entry through and Json-encodes the reply.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddStudentsAttendance(StudentAttendance Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.AddStudentsAttendance(Obj));
        }

        /// <summary>
        /// Created_On is the server's local date today in the fixed "yyyy-MM-dd" pattern, so the
        /// text does not depend on the culture's date format.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStudentsForAttendance()
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetStudentListForMarking");
            objDic.Add("Created_On", DateTime.Now.ToString("yyyy-MM-dd"));

            return JsonConvert.SerializeObject(Bl_Obj.GetStudentsForAttendance(CommandName, objDic, out Error));
        }

        /// <summary>
        /// StudentID is sent under the key Student_ID with the GetAttendanceByStudents command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAttendanceByStudentsID(int StudentID)
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetAttendanceByStudents");
            objDic.Add("Student_ID", StudentID);

            return JsonConvert.SerializeObject(Bl_Obj.GetAttendanceByStudentsID(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Passes the review through and Json-encodes the reply.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddStudentsReview(StudentReviews Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.AddStudentsReview(Obj));
        }

        /// <summary>
        /// Id defaults to 0 when omitted and goes under Student_ID, along with today's date in the
        /// same fixed pattern as the attendance list.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetReviewByStudentID(int Id = 0)
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetReviewsByStudentID");
            objDic.Add("Student_ID", Id);
            objDic.Add("Created_On", DateTime.Now.ToString("yyyy-MM-dd"));

            return JsonConvert.SerializeObject(Bl_Obj.GetReviewByStudentsID(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Loads every community record and picks in memory the first one whose user name or email
        /// matches the input and whose Reg_Type matches. It mails that account's credentials and
        /// returns only the user name.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string ForgotPassword(string Username, int Reg_Type)
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetCommnunity");

            // The comparison is exact and case-sensitive. If several records match, the first in
            // the returned order is used. GetLantaTra must return a list, because Where runs on it
            // directly.
            LantaTra Account = Bl_Obj.GetLantaTra(CommandName, objDic, out Error).Where(x => (x.UserName == Username || x.Email == Username) && x.Reg_Type == Reg_Type).FirstOrDefault();
            // Mail is sent only when a match exists and has an email. The body holds the stored
            // user name and password and uses the same instance mail fields as AddLantaTra.
            if (Account != null && !string.IsNullOrEmpty(Account.Email))
            {
                Bl_Obj.EmailConfig(Sender, Account.Email, Subject, Password, SMTP, Port, "Student Account Details <br/> Username:-&nbsp;" + Account.UserName + "&nbsp;Password:-&nbsp;" + Account.Password, EnableSSL, "");
            }
            // The response holds a new object carrying only the user name, so no other account
            // data goes back. With no match the client receives JSON null.
            return JsonConvert.SerializeObject(Account == null ? null : new LantaTra { UserName = Account.UserName });
        }

        #endregion

        #region Add Enquiries

        /// <summary>
        /// Passes the enquiry through and Json-encodes the business layer's reply.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddEnquiries(StudentEnquiries Obj)
        {
            return JsonConvert.SerializeObject(Bl_Obj.AddEnquiries(Obj));
        }

        /// <summary>
        /// Sends only the GetEnquiries command and serializes every enquiry it returns.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStudentsEnquiries()
        {
            string Error = "";

            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetEnquiries");

            return JsonConvert.SerializeObject(Bl_Obj.GetStudentsEnquiries(CommandName, objDic, out Error));
        }

        /// <summary>
        /// Only the first advertisement in the returned order is sent. An empty list serializes as
        /// null.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetLatestAdvertisements()
        {
            string Error = "";
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            string CommandName = "Sp_Client_ObvoVik_WB_Operations";
            objDic.Add("Command", "GetLatestAdvertisement");

            return JsonConvert.SerializeObject(Bl_Obj.GetLatestAdvertisement(CommandName, objDic, out Error).FirstOrDefault());
        }
        #endregion

        #region NT LantavioAcademy Methods
        /// <summary>
        /// The keys here are lowercase ("action_type", "command"), unlike the "Command" key most
        /// other methods use. The business result is already a string and is returned without
        /// further encoding.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetActivitiesLantavioModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomeLantavioModules");
            return Bl_Obj.GetActivitiesLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);

        }

        /// <summary>
        /// Sends the same dictionary as the activities method but passes it to the campaigns call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCampaignsLantavioModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomeLantavioModules");
            return Bl_Obj.GetCampaignsLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);

        }

        /// <summary>
        /// Sends the same dictionary again but passes it to the gallery call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGalleryLantavioModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomeLantavioModules");
            return Bl_Obj.GetGalleryLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);

        }

        /// <summary>
        /// action_type goes into the dictionary and also decides which business method gets it. The
        /// match is exact and case-sensitive, so "Gallery" or any other value returns an empty
        /// string and makes no call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetLantavioModulesDetails(string action_type, int id)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("id", id);
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetLantavioModulesDetails");
            if (action_type == "activities")
            {
                return Bl_Obj.GetActivitiesLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);
            }
            else if (action_type == "campaigns")
            {
                return Bl_Obj.GetCampaignsLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);
            }
            else if (action_type == "gallery")
            {
                return Bl_Obj.GetGalleryLantavioModules("Sp_Manage_Misc_Actions_Lantavio", objDic);
            }
            return "";
        }








        #endregion
        #endregion
        #endregion ClientSetup



        #region Matrix Methods

        #region Matrix About

        /// <summary>
        /// Any exception is caught and reported as an empty message, so an empty message means
        /// either a failure or no content.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixAboutContent()
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetAbout");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixAboutContent("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion

        #region Matrix Service

        /// <summary>
        /// Same pattern as the about content, using the GetAllServices command. A failure also
        /// gives an empty message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixServices(string Action)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetAllServices");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixServices("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion

        #region Matrix Portfolio

        /// <summary>
        /// Same pattern, using the GetAllPortfolio command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixPortfolio(string Action)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetAllPortfolio");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixPortfolio("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion

        #region Matrix FAQ

        /// <summary>
        /// Same pattern, using the GetFAQ command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixFAQ(string Action)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetFAQ");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixFAQ("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion

        #region Matrix Blogs

        /// <summary>
        /// Same pattern, using the GetBlog command; the result is wrapped in message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixBlogs(string Action)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetBlog");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixBlogs("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// The link area, article name, post type and client id pick out one post. They are sent as
        /// LinkAreaName, LinkArticleName, SeoType and ClientID, and any exception gives an empty
        /// message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMatrixBlogsByLinkName(string Area, string ArticleName, string PostType, int ClientID)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetBlogByLink");
                objDic.Add("LinkAreaName", Area);
                objDic.Add("LinkArticleName", ArticleName);
                objDic.Add("SeoType", PostType);
                objDic.Add("ClientID", ClientID);
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetMatrixBlogsByLinkName("Sp_Manage_Matrix_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion

        #region Seo Tool

        /// <summary>
        /// The caller's CommandName is passed through with the SEO object, and the business layer's
        /// text is returned unencoded.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string InsertUpdateDeleteSEO(Seo_keywords Obj, string CommandName)
        {
            return Bl_Obj.InsertUpdateDeleteSEO(Obj, CommandName);
        }



        /// <summary>
        /// SeoID and ClientID default to 0 when omitted. They go to the get_keywords command with
        /// the subject, under the lowercase-style keys this command uses.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSeoKeywords(string SeoSub, int IsWebRequest = 0, int SeoID = 0, Int32 ClientID = 0)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("seo_id", SeoID);
            objDic.Add("ClientID", ClientID);
            objDic.Add("seo_subject", SeoSub);
            objDic.Add("command", "get_keywords");
            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.GetSeoKeywords("sp_tbl_SEO_Tool", objDic)
            });
        }

        /// <summary>
        /// Adds the table name to the keys used for keywords and serializes the link result
        /// directly, without a message wrapper.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSeoLink(int SeoID, string SeoSubject, string SeoTableName, Int32 ClientID = 0)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("seo_id", SeoID);
            objDic.Add("ClientID", ClientID);
            objDic.Add("seoTableName", SeoTableName);
            objDic.Add("seo_subject", SeoSubject);
            objDic.Add("command", "GetSeoLink");
            return JsonConvert.SerializeObject(Bl_Obj.GetSeoLink("sp_tbl_SEO_Tool", objDic));
        }

        #endregion
        #endregion


        #region Calverix
        #region Calverix Registration
        
        /// <summary>
        /// The number returned by the business call becomes message. Any exception makes message 0.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_VerifyUser(string UserPhoneNo)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "VerifyUser");
                objDic.Add("User_PhoneNo", UserPhoneNo);
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Calverix_VerifyUser("Sp_Manage_Calverix_Community", objDic)
                });
              
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = 0 });
            }
        }
        #endregion


        #region Calverix Register User

        /// <summary>
        /// Registers a student or a teacher by phone number and turns the numeric result into one
        /// of three replies. Every reply has the same six properties so the client can read them
        /// the same way. The reply's Status is 1 for success, 3 when the phone number is already
        /// registered, and 2 for any other failure, exceptions included.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_UserRegistration(CalverixRegistration Obj)
        {
            try
            {

                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("User_PhoneNo", Obj.User_PhoneNo);
                objDic.Add("UserPassword", Obj.UserPassword);
                objDic.Add("RegisterFor", Obj.RegisteredFor);
                objDic.Add("IsProfileCompleted", Obj.IsProfileCompleted);
                // The stored Status is 0 when RegisteredFor is 1 and 1 for any other value.
                // Calverix_UserAuthentication refuses accounts whose Status is not true, so a new
                // RegisteredFor 1 account cannot log in until that value changes.
                objDic.Add("Status", Obj.RegisteredFor == 1 ? 0 : 1);
                objDic.Add("Command", "RegisterUser");

                // Calverix_VerifyUser is reused with the RegisterUser command. A positive result
                // is taken as the new user's id, -1 as a duplicate phone number, and anything else
                // as a failure.
                int Result = Bl_Obj.Calverix_VerifyUser("Sp_Manage_Calverix_Community", objDic);

                if (Result > 0)
                {

                    // The dictionary must be cleared before reuse because Add throws on a key that
                    // is already there, such as Command. Clearing also keeps the registration
                    // values out of the GetUser call.
                    objDic.Clear();
                    objDic.Add("Command", "GetUser");
                    // Every registered user is loaded and the new one is picked by id in memory.
                    // Item is null when no id matches, and only the teacher reply uses it.
                    CalverixRegistration Item = Bl_Obj.Calverix_GetRegisteredUsers("Sp_Manage_Calverix_Community", objDic)
                        .Where(x => x.id == Result)
                        .FirstOrDefault();

                    // RegisteredFor 1 gets the student message with an empty Result. Any other
                    // value gets the teacher message with the fetched record in Result.
                    if (Obj.RegisteredFor == 1)
                    {
                        return JsonConvert.SerializeObject(new
                        {
                            Message = "You are registered successfully as a Student, we will contact you shortly for further procedure.",
                            RegisteredFor = Obj.RegisteredFor,
                            Status = 1,
                            Result = "",
                            UserFoundIncomplete = 0,
                            AptutudeFound = 0
                        });

                    }
                    else
                    {
                        return JsonConvert.SerializeObject(new
                        {
                            Message = "You are registered successfully as a Teacher, kindly continue to complete Teacher or Faculty Profile.",
                            RegisteredFor = Obj.RegisteredFor,
                            Status = 1,
                            Result = Item,
                            UserFoundIncomplete = 0,
                            AptutudeFound = 0
                        });
                    }

                }
                else if (Result == -1)
                {
                    return JsonConvert.SerializeObject(new
                    {
                        Message = "Sorry, Some other user has been already registered with same mobile/phone no.",
                        RegisteredFor = 0,
                        Status = 3,
                        Result = "",
                        UserFoundIncomplete = 0,
                        AptutudeFound = 0
                    });
                }
                else
                {
                    return JsonConvert.SerializeObject(new
                    {
                        Message = "Sorry Unable to register you right now, please try after some time",
                        RegisteredFor = 0,
                        Status = 2,
                        Result = "",
                        UserFoundIncomplete = 0,
                        AptutudeFound = 0
                    });
                }
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { Message = "System Exception Occured, please try after some time", RegisteredFor = 0, Status = 2, Result = "", UserFoundIncomplete = 0, AptutudeFound = 0 });
            }
        }

        #endregion

        #region Authenticate User

        /// <summary>
        /// Logs in by phone number and password. It loads every registered user and compares both
        /// fields exactly in memory, then reads the profile flags for a matched active account.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_UserAuthentication(string UserName, string Password)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetUser");

                CalverixRegistration Item = Bl_Obj.Calverix_GetRegisteredUsers("Sp_Manage_Calverix_Community", objDic)
                .Where(x => x.User_PhoneNo == UserName && x.UserPassword == Password)
                .Select(x => new CalverixRegistration
                {
                    id = x.id,
                    Created_Datetime = x.Created_Datetime,
                    Updated_Datetime = x.Updated_Datetime,
                    LastLogin_Datetime = x.LastLogin_Datetime,
                    User_PhoneNo = x.User_PhoneNo,
                    RegisteredFor = x.RegisteredFor,
                    IsProfileCompleted = x.IsProfileCompleted,
                    Status = x.Status,
                })
                .FirstOrDefault();

                if (Item != null)
                {
                    // Cleared again so the profile lookup gets only UserID and its own command.
                    objDic.Clear();
                    objDic.Add("UserID", Item.id);
                    objDic.Add("Command", "GetUserProfDtls_ByUserID");

                    CalverixUserDetails ItemDetails = Bl_Obj.Calverix_GetUserProfileByUserID("Sp_Manage_Calverix_Community", objDic);
                    // Only a Status of exactly true is accepted. Any other value gives the
                    // inactive message, which includes the phone number that was entered.
                    if (Item.Status == true)
                    {
                        // When a profile exists, UserFoundIncomplete is 1 if IsCompleted is true,
                        // and AptutudeFound is 1 if IsAptitudeCompleted is true. With no profile
                        // both are 0.
                        if (ItemDetails != null)
                        {
                            return JsonConvert.SerializeObject(new
                            {
                                Message = "",
                                Result = Item,
                                UserFoundIncomplete = ItemDetails.IsCompleted == true ? 1 : 0,
                                AptutudeFound = ItemDetails.IsAptitudeCompleted == true ? 1 : 0
                            });
                        }
                        else
                        {
                            return JsonConvert.SerializeObject(new
                            {
                                Message = "",
                                Result = Item,
                                UserFoundIncomplete = 0,
                                AptutudeFound = 0
                            });
                        }
                    }
                    else
                    {
                        return JsonConvert.SerializeObject(new
                        {
                            Message = "Your account " + UserName + " is currently inactive, kindly contact website admin",
                            Result = "",
                            UserFoundIncomplete = 0,
                            AptutudeFound = 0
                        });
                    }
                }
                else
                {
                    // A wrong phone number and a wrong password give the same message, because
                    // both simply leave Item null.
                    return JsonConvert.SerializeObject(new
                    {
                        Message = "Username or Password is incorrect",
                        Result = "",
                        UserFoundIncomplete = 0,
                        AptutudeFound = 0
                    });
                }
            }
            catch (Exception)
            {
                // The exception reply uses the registration reply's shape, including RegisteredFor
                // and Status, so the client can handle it the same way.
                return JsonConvert.SerializeObject(new { Message = "System Exception Occured, please try after some time", RegisteredFor = 0, Status = 2, Result = "", UserFoundIncomplete = 0, AptutudeFound = 0 });
            }
        }

        #endregion

        #region Calverix FAQ

        /// <summary>
        /// The caller's CommandName goes through with the FAQ object, and the business text is
        /// returned raw.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_InsertUpdateDeleteFAQ(CalverixFAQ Obj, string CommandName)
        {
            return Bl_Obj.Calverix_InsertUpdateDeleteFAQ(Obj, CommandName);
        }

        /// <summary>
        /// IsWebRequest 1 keeps only entries whose Status is true. Any other value returns every
        /// entry, inactive ones included.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_FAQ(int IsWebRequest = 0)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();

            objDic.Add("Command", "GetFAQ");

            if (IsWebRequest == 1)
            {
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Calverix_FAQ("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).ToList()
                });
            }
            else
            {
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Calverix_FAQ("Sp_Manage_Calverix_CMS", objDic)
                });
            }
        }
        #endregion

        #region Calverix Courses
        /// <summary>
        /// Three modes are checked in order. IsWebRequest 1 returns active courses, only the first
        /// take of them when take is positive. Otherwise a positive DetailsID returns the active
        /// course with that id as a one-item or empty list. Otherwise every course is returned.
        /// IsWebRequest 1 with DetailsID 5 ignores the id. With 10 active courses and take 3, the
        /// first 3 in the returned order come back.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCalverixCourses(int IsWebRequest = 0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetCourse");

                // The list starts as null, but every branch below assigns it.
                List<CalverixCourses> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetCalverixCourses("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetCalverixCourses("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetCalverixCourses("Sp_Manage_Calverix_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetCalverixCourses("Sp_Manage_Calverix_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                // A failure in any branch gives an empty message instead of a list.
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }
        #endregion

        #region Calverix Blogs

        /// <summary>
        /// Same three modes as GetCalverixCourses, using the GetBlog command on the same command
        /// name.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCalverixBlogs(int IsWebRequest=0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetBlog");

                List<Calverix_Blogs> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetCalverixBlogs("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetCalverixBlogs("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetCalverixBlogs("Sp_Manage_Calverix_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetCalverixBlogs("Sp_Manage_Calverix_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion


        #region Calverix Aptitude

        /// <summary>
        /// The same first two modes as the course method, without a take limit, using the
        /// GetQuestion command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCalverixAptitude(int IsWebRequest = 0, int DetailsID = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetQuestion");

                List<CalverixAptitudeQuestions> ItemList = null;

                if (IsWebRequest == 1)
                {
                    ItemList = Bl_Obj.GetCalverixAptitude("Sp_Manage_Calverix_CMS", objDic).Where(x => x.Status == true).ToList();
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetCalverixAptitude("Sp_Manage_Calverix_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetCalverixAptitude("Sp_Manage_Calverix_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// UserID is sent under the key id with the Get_TeacherAptitudeTest command, and failures
        /// give an empty message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Get_TeacherAptitudeTest(int UserID)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "Get_TeacherAptitudeTest");
                objDic.Add("id", UserID);

                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Get_TeacherAptitudeTest("Sp_Manage_Calverix_Community", objDic)
                });

            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// RegisterFor goes with the GetUserProfDtlsList command. There is no try block here, so an
        /// exception reaches the caller as a service error and not as a message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_GetActiveUserList(int RegisterFor)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("RegisterFor", RegisterFor);
            objDic.Add("Command", "GetUserProfDtlsList");

            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.Calverix_GetActiveUserList("Sp_Manage_Calverix_Community", objDic)
            });
        }

        /// <summary>
        /// Returns a user's account fields, without the password because of the projection,
        /// together with the profile details. message is null when no user has that id, but the
        /// profile is still requested. An exception returns its text as message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_GetUserProfileByUserID(int UserID)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetUser");
                var Item = Bl_Obj.Calverix_GetRegisteredUsers("Sp_Manage_Calverix_Community", objDic)
                    .Where(x => x.id == UserID).Select(x => new {
                        id = x.id,
                        Created_Datetime = x.Created_Datetime,
                        Updated_Datetime = x.Updated_Datetime,
                        LastLogin_Datetime = x.LastLogin_Datetime,
                        User_PhoneNo = x.User_PhoneNo,
                        RegisteredFor = x.RegisteredFor,
                        IsProfileCompleted = x.IsProfileCompleted,
                        Status = x.Status
                    })
                    .FirstOrDefault();

                // Cleared before the profile lookup for the same reason as in registration: Add
                // would throw on the existing Command key.
                objDic.Clear();
                objDic.Add("UserID", UserID);
                objDic.Add("Command", "GetUserProfDtls_ByUserID");

                CalverixUserDetails ItemDetails = Bl_Obj.Calverix_GetUserProfileByUserID("Sp_Manage_Calverix_Community", objDic);

                return JsonConvert.SerializeObject(new
                {
                    message = Item,
                    Details = ItemDetails
                });

            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new { message = ex.Message });
            }
        }



        /// <summary>
        /// Returns every registered user as the GetUser command gives them, wrapped in message. An
        /// exception returns its text instead.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_GetUsersList_Admin()
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetUser");


                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Calverix_GetRegisteredUsers("Sp_Manage_Calverix_Community", objDic)
                });

            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new { message = ex.Message });
            }
        }
        
        /// <summary>
        /// Command and UpdateType (default 0) are passed through unchanged with the schedule, and
        /// the business result is wrapped in message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_InsertUpdateDelete_TeacherSchedule(CalverixTeacherSchedule Obj,string Command,int UpdateType=0)
        {
            try
            {
                

                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.Calverix_InsertUpdateDelete_TeacherSchedule(Obj, Command, UpdateType)
                });

            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new { message = ex.Message });
            }
        }

        /// <summary>
        /// Loads all batches and keeps those whose UserID matches. Where is lazy, so the filter
        /// runs while the serializer walks the list inside this call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Get_CalverixTeacherSchedule(int UserID)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Command", "SelectAllBatches");


            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.Get_CalverixTeacherSchedule("Sp_Manage_Calverix_TeacherSchedule", objDic).Where(x=>x.UserID==UserID)
            });
        }

        /// <summary>
        /// Passes the edited registration through and wraps the business reply in message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_UpdateUser_Admin(CalverixRegistration Obj)
        {

             return JsonConvert.SerializeObject(new
            {
                    message = Bl_Obj.Calverix_UpdateUser_Admin(Obj)               
             });

        }

        /// <summary>
        /// Passes the registration through to the delete call and wraps the reply in message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Calverix_DeleteUser_Admin(CalverixRegistration Obj)
        {

            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.Calverix_DeleteUser_Admin(Obj)
            });

        }
        #endregion
        #endregion


        #region Courses and Tutorials

        /// <summary>
        /// Same three modes as GetCalverixCourses: active courses limited by take, one active
        /// course by DetailsID, or all of them. It uses the Evvemex course command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEvvemexCourses(int IsWebRequest = 0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetCourse");

                List<EvvemexCourses> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetEvvemexCourses("Sp_Manage_Evvemex_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetEvvemexCourses("Sp_Manage_Evvemex_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetEvvemexCourses("Sp_Manage_Evvemex_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetEvvemexCourses("Sp_Manage_Evvemex_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// Same three modes again, on the Excellent CMS command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetExcellentCourses(int IsWebRequest = 0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetCourse");

                List<ExcellentCourses> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetExcellentCourses("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetExcellentCourses("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetExcellentCourses("Sp_Manage_Excellent_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetExcellentCourses("Sp_Manage_Excellent_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// Same three modes, using GetTeacherDetails; a DetailsID lookup returns the teacher only
        /// if active.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetExcellentTeacherDetails(int IsWebRequest = 0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetTeacherDetails");

                List<ExcellentTeacherDetails> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetExcellentTeacherDetails("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetExcellentTeacherDetails("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetExcellentTeacherDetails("Sp_Manage_Excellent_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetExcellentTeacherDetails("Sp_Manage_Excellent_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// Same three modes, using GetTutorial on the Excellent CMS command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetExcellentTutorials(int IsWebRequest = 0, int DetailsID = 0, int take = 0)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetTutorial");

                List<ExcellentTutorial> ItemList = null;

                if (IsWebRequest == 1)
                {
                    if (take > 0)
                    {
                        ItemList = Bl_Obj.GetExcellentTutorials("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).Take(take).ToList();
                    }
                    else
                    {
                        ItemList = Bl_Obj.GetExcellentTutorials("Sp_Manage_Excellent_CMS", objDic).Where(x => x.Status == true).ToList();
                    }
                }
                else if (DetailsID > 0)
                {
                    ItemList = Bl_Obj.GetExcellentTutorials("Sp_Manage_Excellent_CMS", objDic).Where(x => x.id == DetailsID && x.Status == true).ToList();
                }
                else
                {
                    ItemList = Bl_Obj.GetExcellentTutorials("Sp_Manage_Excellent_CMS", objDic);
                }

                return JsonConvert.SerializeObject(new
                {
                    message = ItemList
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        #endregion


        #region Gallery Categories

        /// <summary>
        /// The caller's CommandName goes through with the category, and the business text is
        /// returned unencoded.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string InsertUpdateDelete_GalleryCategories(GalleryCategories Obj, string CommandName)
        {
            return Bl_Obj.InsertUpdateDelete_GalleryCategories(Obj, CommandName);
        }

        /// <summary>
        /// A positive ParentCategoryID switches to the sub-category command and sends the parent
        /// under the key "ParentCategryID", spelled as written. Otherwise top-level categories are
        /// asked for. ClientID and webRequest (default 0) are always sent.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGalleryCategories(int ClientID, int ParentCategoryID = 0, int webRequest = 0)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("ClientID", ClientID);
            objDic.Add("webRequest", webRequest);

            if (ParentCategoryID > 0)
            {
                objDic.Add("Command", "GetSubCategory");
                objDic.Add("ParentCategryID", ParentCategoryID);
            }
            else
            {
                objDic.Add("Command", "GetCategory");
            }

            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.GetGalleryCategories("Sp_Manage_Client_ImageGallery", objDic)
            });
        }

        /// <summary>
        /// FolderID is sent under the key CategoryID with the GetPictureByFolder command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGalleryImagesByFolder(int ClientID, int FolderID)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("ClientID", ClientID);
            objDic.Add("CategoryID", FolderID);
            objDic.Add("Command", "GetPictureByFolder");

            return JsonConvert.SerializeObject(new
            {
                message = Bl_Obj.GetGalleryImagesByFolder("Sp_Manage_Client_ImageGallery", objDic)
            });
        }

        #endregion


        #region Enquiries 

        /// <summary>
        /// The business reply is wrapped in message. An exception returns its text as message
        /// instead of failing the call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddClientEnquiries(ClientEnquiries Obj)
        {
            try
            {
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.AddClientEnquiries(Obj)
                });
            }
            catch (Exception MSG)
            {
                return JsonConvert.SerializeObject(new { message = MSG.Message });
            }
        }


        /// <summary>
        /// ClientID goes with GetEnquiries, and the list is serialized without a message wrapper.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetClientEnquiries(int ClientID)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Command", "GetEnquiries");
            objDic.Add("ClientID", ClientID);
            return JsonConvert.SerializeObject(Bl_Obj.GetClientEnquiries("Sp_ManageClientEnquiries", objDic));
        }

        #endregion


        #region Nt Eagles

        /// <summary>
        /// Turns the features into a two-column table (ItemType, FeatureName) with ToDataTable, so
        /// the business layer gets them as one table along with the package. Lstobj must not be
        /// null.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddUpdateEaglePackages(EaglePackages Obj,List<EaglePackageFeatures>Lstobj)
        {
            DataTable dt = ToDataTable(Lstobj.Select(x => new { x.ItemType, x.FeatureName }).ToList());

            return Bl_Obj.AddUpdateEaglePackages(Obj, dt);
        }

        /// <summary>
        /// Returns every package without its features. GetNtEaglePacakgeForWebView adds them.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEaglePackages()
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Command", "GetPackages");

            return JsonConvert.SerializeObject(Bl_Obj.GetEaglePackages("Sp_Manage_Lanledor_Activities", objDic));
        }


        /// <summary>
        /// PackageID is sent under the key id, and the result is serialized as returned.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEaglePackagesByID(int PackageID)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("Command", "GetPackageByID");
            objDic.Add("id", PackageID);

            return JsonConvert.SerializeObject(Bl_Obj.GetEaglePackagesByID("Sp_Manage_Lanledor_Activities", objDic));
        }



        /// <summary>
        /// Passes the package through and returns the business text unencoded.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DeleteEaglePackage(EaglePackages Obj)
        {
            return Bl_Obj.DeleteEaglePackage(Obj);
        }
        #endregion


        #region ClientTestimonial

        /// <summary>
        /// ClientID goes with GetTestimonial, and any exception gives an empty message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetClientTestimonials(string Action,int ClientID)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetTestimonial");
                objDic.Add("ClientID", ClientID);

                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetClientTestimonials("Sp_ManageClientTestimonial", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }
        #endregion



        /// <summary>
        /// Fills in each package's features with one extra GetPackageByID call per package, so N
        /// packages take N+1 business calls. The plain list is serialized, but the error path
        /// returns { message: "" }.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetNtEaglePacakgeForWebView()
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetPackages");

                List<EaglePackages> ItemList = Bl_Obj.GetEaglePackages("Sp_Manage_Lanledor_Activities", objDic);

                // An empty or null list skips the loop and is serialized as it is.
                if (ItemList != null && ItemList.Count() > 0)
                {
                    foreach (var Item in ItemList)
                    {
                        // A new dictionary is made for each package, because reusing one would
                        // make Add throw on the existing Command key.
                        objDic = new Dictionary<string, object>();
                        objDic.Add("Command", "GetPackageByID");
                        objDic.Add("id", Item.id);
                        // Each package's Features must already be a list, because AddRange appends
                        // the fetched features to it.
                        Item.Features.AddRange(Bl_Obj.GetEaglePackagesByID("Sp_Manage_Lanledor_Activities", objDic));
                    }
                }


                return JsonConvert.SerializeObject(ItemList);
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }


        /// <summary>
        /// Saves the visitor as a client enquiry and, if that works, sends a fixed mail passing
        /// "LanleDorAttachment" as the last EmailConfig argument. Results are JSON strings: "1"
        /// when done, "0" when the enquiry is not saved, or the exception message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SendPabalaMail(string Name,string Email,string Phone)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("LanleDor PABALA Formula. Please find attachment");

                // With an empty email nothing is saved or sent, and "1" is still returned.
                if (!string.IsNullOrEmpty(Email))
                {
                    ClientEnquiries objClientEnq = new ClientEnquiries();
                    objClientEnq.FullName = Name;
                    objClientEnq.EmailID = Email;
                    objClientEnq.Contact = Phone;


                    // The enquiry counts as saved when the returned text contains "Successfully",
                    // the same test AddLantaTra uses.
                    if (Bl_Obj.AddClientEnquiries(objClientEnq).Contains("Successfully"))
                    {
                        // These locals hide the class fields with the same names, so this mail
                        // uses the eagle settings, while AddLantaTra and ForgotPassword use the
                        // class-level ones. The subject is fixed here.
                        string sender = Convert.ToString(ConfigurationManager.AppSettings["eagleSender"]);
                        string Password = Convert.ToString(ConfigurationManager.AppSettings["eaglePassword"]);
                        bool EnableSSL = Convert.ToBoolean(ConfigurationManager.AppSettings["eagleEnableSSL"]);
                        int Port = Convert.ToInt32(ConfigurationManager.AppSettings["eaglePORT"]);
                        string SMTP = Convert.ToString(ConfigurationManager.AppSettings["eagleSMTP"]);
                        string Subject = "LanleDor PA-BA-LA Formula";

                        Bl_Obj.EmailConfig(sender, Email, Subject, Password, SMTP, Port, Convert.ToString(sb), EnableSSL, "LanleDorAttachment");
                    }
                    else
                    {
                        return JsonConvert.SerializeObject("0");
                    }
                }

                return JsonConvert.SerializeObject("1");
            }
            catch (Exception emsg)
            {
                return JsonConvert.SerializeObject(emsg.Message);
            }
        }


        /// <summary>
        /// Count and ClientID go with GetWebBlog. Any exception gives an empty message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEagleBlogs(int ClientID,int Count)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetWebBlog");
                objDic.Add("Count", Count);
                objDic.Add("ClientID", ClientID);

                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetEagleBlogs("Sp_Manage_Eagle_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// Same link lookup as GetMatrixBlogsByLinkName, on the Eagle CMS command.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEagleBlogsByLinkName(string Area, string ArticleName, string PostType, int ClientID)
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetBlogByLink");
                objDic.Add("LinkAreaName", Area);
                objDic.Add("LinkArticleName", ArticleName);
                objDic.Add("SeoType", PostType);
                objDic.Add("ClientID", ClientID);
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetEagleBlogsByLinkName("Sp_Manage_Eagle_CMS", objDic)
                });
            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }

        /// <summary>
        /// The caller's CommandName goes through with the registration, and the business text is
        /// returned unencoded.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddUpdateDeleteEagleRegistration(EagleRegistration Obj, string CommandName)
        {
            return Bl_Obj.AddUpdateDeleteEagleRegistration(Obj, CommandName);
        }


        /// <summary>
        /// Sends only GetRegDetails and wraps the result in message; failures give an empty
        /// message.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEagleRegDetails()
        {
            try
            {
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                objDic.Add("Command", "GetRegDetails");
                return JsonConvert.SerializeObject(new
                {
                    message = Bl_Obj.GetEagleRegDetails("Sp_Manage_Eagle_CMS", objDic)
                });

            }
            catch (Exception)
            {
                return JsonConvert.SerializeObject(new { message = "" });
            }
        }



        #region CommonMethod

        /// <summary>
        /// Builds a DataTable named after T, with one column per public instance property and one
        /// row per item, reading the values by reflection. An empty list gives the columns and no
        /// rows.
        /// </summary>
        public static DataTable ToDataTable<T>(List<T> items)
        {
            var tb = new DataTable(typeof(T).Name);

            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                // A DataColumn cannot have a Nullable<T> type, so the underlying type is used; an
                // int? property becomes an Int32 column.
                var type = (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    ? Nullable.GetUnderlyingType(prop.PropertyType)
                    : prop.PropertyType;
                tb.Columns.Add(prop.Name, type);
            }
            foreach (var item in items)
            {
                // Values are filled in the same order as props, which matches the order the
                // columns were added.
                var values = new object[props.Length];
                for (var i = 0; i < props.Length; i++)
                {
                    values[i] = props[i].GetValue(item, null);
                }
                tb.Rows.Add(values);
            }
            return tb;
        }

        #endregion

        #region Political

        #region Political Modules Methods
        /// <summary>
        /// Same as the Lantavio activities method, on the political command with lowercase keys,
        /// and the string is returned unencoded.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetActivitiesPoliticalModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomePoliticalModules");
            return Bl_Obj.GetActivitiesPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);

        }

        /// <summary>
        /// Same dictionary as the political activities method, passed to the campaigns call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCampaignsPoliticalModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomePoliticalModules");
            return Bl_Obj.GetCampaignsPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);

        }

        /// <summary>
        /// Same dictionary again, passed to the gallery call.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGalleryPoliticalModules(string action_type)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetHomePoliticalModules");
            return Bl_Obj.GetGalleryPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);

        }

        /// <summary>
        /// The same exact, case-sensitive dispatch as GetLantavioModulesDetails. An action_type
        /// other than "activities", "campaigns" or "gallery" returns an empty string without
        /// calling anything.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPoliticalModulesDetails(string action_type, int id)
        {
            Dictionary<string, object> objDic = new Dictionary<string, object>();
            objDic.Add("id", id);
            objDic.Add("action_type", action_type);
            objDic.Add("command", "GetPoliticalModulesDetails");
            if (action_type == "activities")
            {
                return Bl_Obj.GetActivitiesPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);
            }
            else if (action_type == "campaigns")
            {
                return Bl_Obj.GetCampaignsPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);
            }
            else if (action_type == "gallery")
            {
                return Bl_Obj.GetGalleryPoliticalModules("Sp_Manage_Misc_Actions_Political", objDic);
            }
            return "";
        }
        #endregion


        #endregion



    }
}
