/*
 * Passes business requests from the web layer to one Data_Library object and, for the methods from
 * UserLogin through GetLatestAdvertisement, turns data-layer exceptions into return values. Write
 * wrappers hand back the data layer's response string, or the exception message in its place. List
 * readers return an empty list on failure and put the message in ErrorMsg. Methods with no
 * try/catch, such as LantaTraLogin, EmailConfig and everything in the later regions, let
 * exceptions reach the caller. CheckLogin and LogOutFromApp use the current HTTP request's cookies
 * and session instead of the data layer, and WebApiController calls CheckLogin before an upload.
 */
using SoltaTo.Business_Repositories;
using SoltaTo.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace SoltaTo
{
    public class BL_Library
    {
        #region Business Execution
        /// <summary>
        /// One data-layer object per BL_Library instance, shared by every forwarding method here;
        /// nothing in this class reassigns it, so every call made through one BL_Library reaches
        /// the same Data_Library.
        /// </summary>
        Data_Library _dl_Obj = new Data_Library();
        public BL_Library() { }
        /// <summary>
        /// Hands back the data layer's profile unchanged when the call succeeds, with ErrorMsg as
        /// the data layer set it. When the call throws, the catch must assign ErrorMsg itself,
        /// because C# requires an out parameter to be set on every path.
        /// </summary>
        public LoginProfile UserLogin(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            LoginProfile _LoginProfile = null;
            try
            {
                _LoginProfile = _dl_Obj.UserLogin(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                // On failure the caller gets a freshly constructed profile rather than null, so
                // reading its properties will not throw; ErrorMsg then holds the exception
                // message, and that is the signal of failure.
                _LoginProfile = new LoginProfile();
            }
            return _LoginProfile;
        }
        /// <summary>
        /// Returns the data layer's response string or, if that call throws, the exception message
        /// in the same string, so callers can tell the two apart only by content. Every
        /// string-returning wrapper with a try/catch in this class follows this pattern.
        /// </summary>
        public string AddSchedule(Training_Class_Scheduler Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddSchedule(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string InsertClientUsers(LoginProfile Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.InsertClientUsers(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// The list starts empty and is replaced by the data layer's list only when the call
        /// returns. If the call throws, the catch swaps in another empty list and sets ErrorMsg to
        /// the exception message, so on failure the caller gets an empty list rather than null.
        /// </summary>
        public List<Training_Class_Scheduler> GetSchedule(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            List<Training_Class_Scheduler> _Schedules = new List<Training_Class_Scheduler>();
            try
            {
                _Schedules = _dl_Obj.GetSchedule(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                _Schedules = new List<Training_Class_Scheduler>();
            }
            return _Schedules;
        }
        /// <summary>
        /// The data-layer method behind this wrapper is GetClientUsers; the empty-list-on-failure
        /// handling matches GetSchedule.
        /// </summary>
        public List<LoginProfile> GetUserList(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            List<LoginProfile> LoginProfiles = new List<LoginProfile>();
            try
            {
                LoginProfiles = _dl_Obj.GetClientUsers(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                LoginProfiles = new List<LoginProfile>();
            }
            return LoginProfiles;
        }
        /// <summary>
        /// Same handling as GetSchedule for client records: the data layer's list and ErrorMsg on
        /// success, an empty list and the exception message on failure.
        /// </summary>
        public List<ClientInfo> GetClients(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            List<ClientInfo> ClientInfos = new List<ClientInfo>();
            try
            {
                ClientInfos = _dl_Obj.GetClients(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                ClientInfos = new List<ClientInfo>();
            }
            return ClientInfos;
        }
        /// <summary>
        /// Passes the whole profile to the data layer, which decides which of its fields the
        /// password change uses; failures come back as the exception message.
        /// </summary>
        public string Changed_Password(LoginProfile Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.Changed_Password(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string UpdateSchedule(Training_Class_Scheduler Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.UpdateSchedule(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string DeleteSchedule(Training_Class_Scheduler Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.DeleteSchedule(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// Answers whether the current request carries a complete login. Four cookies must be
        /// present and non-empty, and two of them must match the session. Any exception becomes
        /// false instead of reaching the caller.
        /// </summary>
        public bool CheckLogin()
        {
            try
            {
                // HttpContext.Current is null outside an ASP.NET request, so reading Request then
                // throws and the catch returns false.
                var request = System.Web.HttpContext.Current.Request;
                // Request.Cookies gives null for a cookie the browser did not send, so .Value on
                // it throws and the result is false. With no session, Session?[...] yields null,
                // and Convert.ToString turns that into an empty string that cannot equal a
                // non-empty cookie. Example: a Uid cookie of "42" and an int 42 in the session
                // convert to "42" and "42", which pass.
                if (!string.IsNullOrEmpty(request.Cookies["Uid"].Value) &&
                     !string.IsNullOrEmpty(request.Cookies["U_Username"].Value) &&
                    !string.IsNullOrEmpty(request.Cookies["U_UserType"].Value) &&
                    !string.IsNullOrEmpty(request.Cookies["U_ClientID"].Value) &&
                    // The login cookies must name the login that UserLogin kept in this session.
                    request.Cookies["Uid"].Value == Convert.ToString(System.Web.HttpContext.Current.Session?["Uid"]) &&
                    request.Cookies["U_ClientID"].Value == Convert.ToString(System.Web.HttpContext.Current.Session?["U_ClientID"])
                )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Swallowing the exception keeps CheckLogin a plain yes/no test; the upload action
                // answers false with an Invalid Login response.
                return false;
            }
        }
        /// <summary>
        /// Logs out only when the request still holds non-empty Uid, U_Name, U_Username and
        /// U_UserType cookies. Otherwise, or when any step throws, it returns false.
        /// </summary>
        public bool LogOutFromApp()
        {
            try
            {
                var request = System.Web.HttpContext.Current.Request;
                var response = System.Web.HttpContext.Current.Response;
                if (!string.IsNullOrEmpty(request.Cookies["Uid"].Value) &&
                     !string.IsNullOrEmpty(request.Cookies["U_Name"].Value) &&
                     !string.IsNullOrEmpty(request.Cookies["U_Username"].Value) &&
                    !string.IsNullOrEmpty(request.Cookies["U_UserType"].Value)
                )
                {
                    // Indexing Response.Cookies creates an outgoing cookie for a name it does not
                    // hold yet, so these four lookups give same-named cookies that replace the
                    // browser's copies.
                    var Uid = response.Cookies["Uid"];
                    var U_Name = response.Cookies["U_Name"];
                    var U_Username = response.Cookies["U_Username"];
                    var U_UserType = response.Cookies["U_UserType"];
                    // A time one day in the past makes the browser discard each of these cookies
                    // as soon as the response arrives.
                    var cookieexpire = DateTime.Now.AddDays(-1);
                    Uid.Expires = cookieexpire;
                    U_Name.Expires = cookieexpire;
                    U_Username.Expires = cookieexpire;
                    U_UserType.Expires = cookieexpire;
                    // Abandoning the session removes the Uid and U_ClientID values that CheckLogin
                    // compares against, so later requests fail that comparison even if a cookie is
                    // still sent. The null-conditional call skips this when there is no session.
                    System.Web.HttpContext.Current.Session?.Abandon();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same list-or-empty handling as GetSchedule, for menu tabs.
        /// </summary>
        public List<MenuTabs> GetMenuTabs(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            List<MenuTabs> _MenuTabs = new List<MenuTabs>();
            try
            {
                _MenuTabs = _dl_Obj.GetMenuTabs(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                _MenuTabs = new List<MenuTabs>();
            }
            return _MenuTabs;
        }
        /// <summary>
        /// Stores an image record through the data layer; the file itself is already on disk by
        /// then, as in WebApiController.SavePhotos, which builds this object after saving the
        /// upload.
        /// </summary>
        public string SavePhotos(ImageGallery Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.SavePhotos(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// Same list-or-empty handling as GetSchedule, for gallery pictures.
        /// </summary>
        public List<ImageGallery> GetGalleryPictures(string SP_Name, Dictionary<string, object> Params, out string ErrorMsg)
        {
            List<ImageGallery> _Pictures = new List<ImageGallery>();
            try
            {
                _Pictures = _dl_Obj.GetGalleryPictures(SP_Name, Params, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                _Pictures = new List<ImageGallery>();
            }
            return _Pictures;
        }
        public string UpdateGalleryPictures(ImageGallery Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.UpdateGalleryPictures(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string DeleteGalleryPictures(ImageGallery Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.DeleteGalleryPictures(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string AddCareerContent(StudentCareer Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddCareerContent(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// Unlike GetSchedule, the catch only sets ErrorMsg. The list still comes back empty,
        /// because the throwing call never assigned it, so the result on failure is the same.
        /// </summary>
        public List<StudentCareer> GetCareerContent(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentCareer> _studentCareer = new List<StudentCareer>();
            try
            {
                _studentCareer = _dl_Obj.GetCareerContent(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _studentCareer;
        }
        public string UpdateCareerContent(StudentCareer Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.UpdateCareerContent(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string DeleteCareerContent(StudentCareer Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.DeleteCareerContent(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string AddLantaTra(LantaTra Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddLantaTra(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        public string UpdateLantaTra(LantaTra Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.UpdateLantaTra(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// Same as GetCareerContent: on failure the initial empty list is returned together with
        /// the exception message.
        /// </summary>
        public List<LantaTra> GetLantaTra(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<LantaTra> _lantaTra = new List<LantaTra>();
            try
            {
                _lantaTra = _dl_Obj.GetLantaTra(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _lantaTra;
        }
        /// <summary>
        /// No try/catch and no ErrorMsg here: any exception from the data-layer login reaches the
        /// caller, and the data layer's result is returned as is.
        /// </summary>
        public LantaTra LantaTraLogin(string Username, string Password, int UserType)
        {
            return _dl_Obj.LantaTraLogin(Username, Password, UserType);
        }
        /// <summary>
        /// Forwards the id and type unchanged; like LantaTraLogin, it lets exceptions propagate.
        /// </summary>
        public LantaTra GetBelnezoUserByIdandType(int UserId, int UserType)
        {
            return _dl_Obj.GetBelnezoUserByIdandType(UserId, UserType);
        }
        public string AddStudentsAttendance(StudentAttendance Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddStudentsAttendance(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// On failure the initial empty list survives, because the assignment never happens, and
        /// ErrorMsg carries the exception message.
        /// </summary>
        public List<StudentAttendance> GetStudentsForAttendance(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentAttendance> _StudentAttendance = new List<StudentAttendance>();
            try
            {
                _StudentAttendance = _dl_Obj.GetStudentsForAttendance(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _StudentAttendance;
        }
        /// <summary>
        /// Same failure handling as GetStudentsForAttendance: an empty list plus the exception
        /// message.
        /// </summary>
        public List<StudentAttendance> GetAttendanceByStudentsID(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentAttendance> _StudentAttendance = new List<StudentAttendance>();
            try
            {
                _StudentAttendance = _dl_Obj.GetAttendanceByStudentsID(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _StudentAttendance;
        }
        #region Student Reviews

        /// <summary>
        /// Failures come back as the exception message in the response string, as with the other
        /// write wrappers.
        /// </summary>
        public string AddStudentsReview(StudentReviews Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddStudentsReview(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }
        /// <summary>
        /// If the data layer throws, the caller gets the initial empty list and the message in
        /// ErrorMsg.
        /// </summary>
        public List<StudentReviews> GetReviewByStudentsID(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentReviews> _StudentReviews = new List<StudentReviews>();
            try
            {
                _StudentReviews = _dl_Obj.GetReviewByStudentsID(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _StudentReviews;
        }
        #endregion

        #region Student Enquiries

        public string AddEnquiries(StudentEnquiries Obj)
        {
            string _Response = "";
            try
            {
                _Response = _dl_Obj.AddEnquiries(Obj);
            }
            catch (Exception ex)
            {
                _Response = ex.Message;
            }
            return _Response;
        }

        /// <summary>
        /// Empty list and exception message on failure; otherwise the data layer's list and
        /// ErrorMsg pass through.
        /// </summary>
        public List<StudentEnquiries> GetStudentsEnquiries(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentEnquiries> _StudentEnquiries = new List<StudentEnquiries>();
            try
            {
                _StudentEnquiries = _dl_Obj.GetStudentsEnquiries(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _StudentEnquiries;
        }
        #endregion
        /// <summary>
        /// Reads advertisement images into the ImageGallery model, with the same
        /// empty-list-on-failure handling as the other readers.
        /// </summary>
        public List<ImageGallery> GetLatestAdvertisement(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<ImageGallery> _ImageGallery = new List<ImageGallery>();
            try
            {
                _ImageGallery = _dl_Obj.GetLatestAdvertisement(SP_Name, Param, out ErrorMsg);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _ImageGallery;
        }
        /// <summary>
        /// Passes every mail setting straight through and returns the data layer's bool.
        /// AttachmentKey is optional and forwarded as given, and exceptions are not caught here.
        /// </summary>
        public bool EmailConfig(string Sender,string Receiver,string Subject,string Password,string Smtp,int Port,string Message,bool EnableSsl, string AttachmentKey = "")
        {
            return _dl_Obj.EmailConfig(Sender,Receiver,Subject,Password,Smtp,Port,Message,EnableSsl, AttachmentKey);
        }
        #region lantavio
        //Activities
        public string GetActivitiesLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            // Returns whatever string the data layer builds for the given procedure and
            // parameters. The lantavio readers share this shape, and none catches exceptions or
            // reports an ErrorMsg.
            return _dl_Obj.GetActivitiesLantavioModules(SP_Name, Param);
        }
        //Campaigns
        public string GetCampaignsLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetCampaignsLantavioModules(SP_Name, Param);
        }
        //Gallery
        public string GetGalleryLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetGalleryLantavioModules(SP_Name, Param);
        }

        //Lantavio Details
        public string GetLantavioModulesDetails(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetLantavioModulesDetails(SP_Name, Param);
        }

        #endregion

        #region Matrix
        /// <summary>
        /// The Matrix readers forward the procedure name and parameters unchanged. Unlike the
        /// earlier readers they take no ErrorMsg, so a failure reaches the caller only as an
        /// exception.
        /// </summary>
        public string GetMatrixAboutContent(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetMatrixAboutContent(SP_Name, Param);
        }
        public List<Matrix_Services> GetMatrixServices(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetMatrixServices(SP_Name, Param);
        }
        public List<Matrix_Portfolio> GetMatrixPortfolio(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetMatrixPortfolio(SP_Name, Param);
        }
        public List<Matrix_FAQ> GetMatrixFAQ(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetMatrixFAQ(SP_Name, Param);
        }
        public List<Matrix_Blogs> GetMatrixBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetMatrixBlogs(SP_Name, Param);
        }
        public List<object> GetMatrixBlogsByLinkName(string SP_Name, Dictionary<string, object> Param)
        {
            // Returns List<object>, so the shape of each item is decided by the data layer rather
            // than by a model type here.
            return _dl_Obj.GetMatrixBlogsByLinkName(SP_Name, Param);
        }

        // Matrix SEO Settings
        public string InsertUpdateDeleteSEO(Seo_keywords Obj, string CommandName)
        {
            // CommandName goes to the data layer unchanged; this wrapper neither checks nor maps
            // it.
            return _dl_Obj.InsertUpdateDeleteSEO(Obj, CommandName);
        }
        public List<Seo_keywords> GetSeoKeywords(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetSeoKeywords(SP_Name, Param);
        }
        public string GetSeoLink(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetSeoLink(SP_Name, Param);
        }
        #endregion

        #region Calverix

        public int Calverix_VerifyUser(string SP_Name, Dictionary<string, object> Param)
        {
            // Returns the data layer's int as is; what its values mean is fixed by the data layer.
            return _dl_Obj.Calverix_VerifyUser(SP_Name, Param);
        }
        public int Calverix_UserRegistration(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Calverix_UserRegistration(SP_Name, Param);
        }
        public List<CalverixRegistration> Calverix_GetRegisteredUsers(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Calverix_GetRegisteredUsers(SP_Name, Param);
        }

        public CalverixUserDetails Calverix_GetUserProfileByUserID(string SP_Name, Dictionary<string, object> Param)
        {
            // Returns a single profile object rather than a list, exactly as the data layer
            // produces it.
            return _dl_Obj.Calverix_GetUserProfileByUserID(SP_Name, Param);
        }
        public List<object> Calverix_GetActiveUserList(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Calverix_GetActiveUserList(SP_Name, Param);
        }
        public string Calverix_InsertUpdateDeleteFAQ(CalverixFAQ Obj, string CommandName)
        {
            return _dl_Obj.Calverix_InsertUpdateDeleteFAQ(Obj, CommandName);
        }
        public List<CalverixFAQ> Calverix_FAQ(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Calverix_FAQ(SP_Name, Param);
        }
        public List<CalverixCourses> GetCalverixCourses(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetCalverixCourses(SP_Name, Param);
        }

        public List<Calverix_Blogs> GetCalverixBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetCalverixBlogs(SP_Name, Param);
        }
        public List<CalverixAptitudeQuestions> GetCalverixAptitude(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetCalverixAptitude(SP_Name, Param);
        }

        public string Calverix_InsertUpdateDelete_TeacherSchedule(CalverixTeacherSchedule Obj, string Command, int UpdateType=0)
        {
            // UpdateType defaults to 0 when omitted and is forwarded along with Command, neither
            // of them examined here.
            return _dl_Obj.Calverix_InsertUpdateDelete_TeacherSchedule(Obj, Command, UpdateType);
        }
        public List<CalverixTeacherSchedule> Get_CalverixTeacherSchedule(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Get_CalverixTeacherSchedule(SP_Name, Param);
        }

        // Admin Actions
        public string Calverix_UpdateUser_Admin(CalverixRegistration Obj)
        {
            // The admin update and delete wrappers pass the registration object straight through
            // and return the data layer's string; exceptions propagate.
            return _dl_Obj.Calverix_UpdateUser_Admin(Obj);
        }
        public string Calverix_DeleteUser_Admin(CalverixRegistration Obj)
        {
            return _dl_Obj.Calverix_DeleteUser_Admin(Obj);
        }


        public List<object> Get_TeacherAptitudeTest(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.Get_TeacherAptitudeTest(SP_Name, Param);
        }
        #endregion

        #region Evvemex

        public List<EvvemexCourses> GetEvvemexCourses(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEvvemexCourses(SP_Name, Param);
        }
        #endregion

        #region Excellent
        public List<ExcellentCourses> GetExcellentCourses(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetExcellentCourses(SP_Name, Param);
        }
        public List<ExcellentTeacherDetails> GetExcellentTeacherDetails(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetExcellentTeacherDetails(SP_Name, Param);
        }

        public List<ExcellentTutorial> GetExcellentTutorials(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetExcellentTutorials(SP_Name, Param);
        }
        #endregion

        #region Gallery
        public string InsertUpdateDelete_GalleryCategories(GalleryCategories Obj, string Command)
        {
            return _dl_Obj.InsertUpdateDelete_GalleryCategories(Obj, Command);
        }
        public List<GalleryCategories> GetGalleryCategories(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetGalleryCategories(SP_Name, Param);
        }
        public List<ImageGallery> GetGalleryImagesByFolder(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetGalleryImagesByFolder(SP_Name, Param);
        }
        #endregion

        #region Client Enquiries
        public string AddClientEnquiries(ClientEnquiries Obj)
        {
            return _dl_Obj.AddClientEnquiries(Obj);
        }
        public List<ClientEnquiries> GetClientEnquiries(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetClientEnquiries(SP_Name, Param);
        }
        #endregion

        #region Eagles PM
        public string AddUpdateEaglePackages(EaglePackages Obj, DataTable dt)
        {
            // The DataTable is handed over as given; this layer does not read it.
            return _dl_Obj.AddUpdateEaglePackages(Obj, dt);
        }
        public List<EaglePackages> GetEaglePackages(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEaglePackages(SP_Name, Param);
        }
        public List<EaglePackageFeatures> GetEaglePackagesByID(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEaglePackagesByID(SP_Name, Param);
        }
        public string DeleteEaglePackage(EaglePackages Obj)
        {
            return _dl_Obj.DeleteEaglePackage(Obj);
        }
        #endregion

        #region Eagle Client page

        public List<ClientTestimonial> GetClientTestimonials(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetClientTestimonials(SP_Name, Param);
        }


        public List<Eagles_Blog> GetEagleBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEagleBlogs(SP_Name, Param);
        }

        public List<object> GetEagleBlogsByLinkName(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEagleBlogsByLinkName(SP_Name, Param);
        }
        public string AddUpdateDeleteEagleRegistration(EagleRegistration Obj, string CommandName)
        {
            // CommandName is forwarded unchanged alongside the registration object.
            return _dl_Obj.AddUpdateDeleteEagleRegistration(Obj, CommandName);
        }
        public List<EagleRegistration> GetEagleRegDetails(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetEagleRegDetails(SP_Name, Param);
        }

        #endregion

        #region Belnezo_Advertisemnet

        //Activities
        public string GetActivitiesPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            // Same forwarding shape as the lantavio readers: a string built by the data layer,
            // with exceptions left to the caller.
            return _dl_Obj.GetActivitiesPoliticalModules(SP_Name, Param);
        }
        //Campaigns
        public string GetCampaignsPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetCampaignsPoliticalModules(SP_Name, Param);
        }

        //Gallery
        public string GetGalleryPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetGalleryPoliticalModules(SP_Name, Param);
        }

        //Details
        public string GetPoliticalModulesDetails(string SP_Name, Dictionary<string, object> Param)
        {
            return _dl_Obj.GetPoliticalModulesDetails(SP_Name, Param);
        }

        #endregion
        #endregion
    }
}
