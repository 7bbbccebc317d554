/*
 * Runs the site's stored procedures through Dapper for many content areas: schedules, galleries,
 * careers, student records, SEO, courses, packages, registrations and campaign pages. Write
 * methods copy a model's fields into a Dictionary whose "Command" (or "command") key selects a
 * branch of a shared procedure. They pass it to Config.InsertupdateData and return its string, or
 * the exception message if something throws. Read methods take a procedure name and a dictionary
 * from the caller and convert it with Config.GetData. They then run Query<T> on a connection from
 * AppConnectionConfig.conOpen() and return a list, the first row, a scalar or a JSON string.
 * Nothing is shared between calls except the Config field.
 */
using Dapper;
using SoltaTo.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace SoltaTo.Business_Repositories
{
    /// <summary>
    /// Each call builds its own parameters and gets its own connection, and the only field is
    /// Config. Because of this, one instance can serve any of these methods in any order.
    /// </summary>
    public class Data_Library
    {
        /// <summary>
        /// Parameter conversion (GetData), writes (InsertupdateData) and mail sending go through
        /// this instance. Connections come from the static AppConnectionConfig.conOpen() instead,
        /// so they are not tied to this field.
        /// </summary>
        private AppConnectionConfig Config = new AppConnectionConfig();
        public Data_Library()
        {
        }

        /// <summary>
        /// The result depends on what happened. If the procedure returns a row, the caller gets
        /// that row mapped to LoginProfile. If it returns no rows, FirstOrDefault yields null and
        /// replaces the blank profile. If an exception is thrown, the caller gets the blank
        /// LoginProfile created below, and ErrorMsg holds the exception text. Callers therefore
        /// need to check for null and also look at ErrorMsg.
        /// </summary>
        public LoginProfile UserLogin(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            // This blank object is only returned when an exception stops the assignment from the
            // query.
            LoginProfile logindetails = new LoginProfile(); 
            try
            {
                // GetData sets ErrorMsg first. If GetData itself throws, the catch block assigns
                // it, which satisfies the out-parameter rule on every path.
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                logindetails = AppConnectionConfig.conOpen().Query<LoginProfile>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault();
                

            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return logindetails;
        }
        /// <summary>
        /// Sends the row id, the current password and the new password to the login procedure. The
        /// procedure's reply and any exception message come back through the same returned string.
        /// </summary>
        public string Changed_Password(LoginProfile Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Password", Obj.Password);
                Param.Add("UpdatedPassword", Obj.Changed_Password);
                // This value selects the branch inside the shared procedure. Several methods reuse
                // one procedure name with different commands, so each string must match a branch
                // the procedure handles.
                Param.Add("Command", "Changed_Password");
                string SP_Name = "Sp_Client_CoreLogin_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Inserts a schedule entry without an id. UpdateSchedule sends id and IsActive instead and
        /// leaves out Scheduler_For, so the target audience can only be set here.
        /// </summary>
        public string AddSchedule(Training_Class_Scheduler Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Scheduler_For", Obj.Scheduler_For);
                Param.Add("Schedule_Date", Obj.Schedule_Date);
                Param.Add("Training_Time_From", Obj.Training_Time_From);
                Param.Add("Training_Time_To", Obj.Training_Time_To);
                Param.Add("Training_Subject", Obj.Training_Subject);
                Param.Add("Training_Description", Obj.Training_Description);
                // The same procedure also serves UpdateSchedule, DeleteSchedule and the three
                // career methods. Only this Command value separates an add from the other
                // operations.
                Param.Add("Command", "AddSchedule");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// The dictionary keys are the procedure's parameter names, not the model's property names.
        /// For example, Obj.Email travels as "Email_Id".
        /// </summary>
        public string InsertClientUsers(LoginProfile Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Full_Name", Obj.Full_Name);
                Param.Add("Email_Id", Obj.Email);
                Param.Add("Contact", Obj.Contact);
                Param.Add("UserName", Obj.UserName);
                Param.Add("Password", Obj.Password);
                Param.Add("Login_For", Obj.Login_For);
                // "AddUsers" is sent to Sp_Manage_Client_Community. GetClientUsers reads users
                // back through whatever procedure name its caller supplies.
                Param.Add("Command", "AddUsers");
                string SP_Name = "Sp_Manage_Client_Community";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Read pattern shared by many methods below. The list starts empty, so the caller gets an
        /// empty list rather than null both when no rows come back and when an exception is thrown.
        /// ErrorMsg tells those two cases apart.
        /// </summary>
        public List<Training_Class_Scheduler> GetSchedule(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<Training_Class_Scheduler> _Schedules = new List<Training_Class_Scheduler>();
            try
            {
                // Whatever text GetData puts in ErrorMsg reaches the caller unless the query
                // throws, in which case the catch block overwrites it.
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Schedules = AppConnectionConfig.conOpen().Query<Training_Class_Scheduler>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Schedules;
        }
        /// <summary>
        /// Uses the same procedure-name-plus-dictionary pattern as GetSchedule, mapping rows onto
        /// LoginProfile. The result is an empty list on no rows or on failure, with ErrorMsg set in
        /// the second case.
        /// </summary>
        public List<LoginProfile> GetClientUsers(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<LoginProfile> _Users = new List<LoginProfile>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Users = AppConnectionConfig.conOpen().Query<LoginProfile>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Users;
        }
        /// <summary>
        /// Maps each returned row onto ClientInfo. Dapper fills properties whose names match the
        /// result columns, so a renamed column leaves the matching property at its default.
        /// </summary>
        public List<ClientInfo> GetClients(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<ClientInfo> _Clients = new List<ClientInfo>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Clients = AppConnectionConfig.conOpen().Query<ClientInfo>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Clients;
        }
        /// <summary>
        /// Identifies the row by id and resends every editable field together with IsActive. A
        /// caller that leaves a field unset on Obj sends that property's default value.
        /// </summary>
        public string UpdateSchedule(Training_Class_Scheduler Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Schedule_Date", Obj.Schedule_Date);
                Param.Add("Training_Time_From", Obj.Training_Time_From);
                Param.Add("Training_Time_To", Obj.Training_Time_To);
                Param.Add("Training_Subject", Obj.Training_Subject);
                Param.Add("Training_Description", Obj.Training_Description);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("Command", "UpdateSchedule");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Only id and the command are sent. A Training_Class_Scheduler with nothing but id filled
        /// in is enough to delete an entry.
        /// </summary>
        public string DeleteSchedule(Training_Class_Scheduler Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Command", "DeleteSchedule");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Reads menu tabs through the caller's procedure and parameters. The result is an empty
        /// list on failure, with the exception text in ErrorMsg.
        /// </summary>
        public List<MenuTabs> GetMenuTabs(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<MenuTabs> _MenuTabs = new List<MenuTabs>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _MenuTabs = AppConnectionConfig.conOpen().Query<MenuTabs>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _MenuTabs;
        }
        /// <summary>
        /// Stores only the image's metadata: uploader, client, file name and path. No file content
        /// passes through this method, so the file must be saved elsewhere before or after this
        /// call.
        /// </summary>
        public string SavePhotos(ImageGallery Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Uploaded_By", Obj.Uploaded_By);
                Param.Add("ClientID", Obj.ClientID);
                Param.Add("ImageName", Obj.ImageName);
                Param.Add("ImagePath", Obj.ImagePath);
                Param.Add("Command", "AddPictures");
                string SP_Name = "Sp_Manage_Client_ImageGallery";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Maps rows onto ImageGallery, the same model used by GetLatestAdvertisement,
        /// GetGalleryImagesByFolder and the gallery module JSON methods.
        /// </summary>
        public List<ImageGallery> GetGalleryPictures(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<ImageGallery> _Pictures = new List<ImageGallery>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Pictures = AppConnectionConfig.conOpen().Query<ImageGallery>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Pictures;
        }
        /// <summary>
        /// Only id and IsActive are sent. As far as this method's parameters go, the
        /// "UpdatePictures" command can change nothing but the active flag.
        /// </summary>
        public string UpdateGalleryPictures(ImageGallery Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("Command", "UpdatePictures");
                string SP_Name = "Sp_Manage_Client_ImageGallery";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Removes a gallery record by id through the same procedure as SavePhotos, with the branch
        /// chosen by "DeletePictures".
        /// </summary>
        public string DeleteGalleryPictures(ImageGallery Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Command", "DeletePictures");
                string SP_Name = "Sp_Manage_Client_ImageGallery";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Added_Date is taken from the caller's object. By contrast, the attendance and review
        /// methods stamp Created_On from the server clock.
        /// </summary>
        public string AddCareerContent(StudentCareer Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Added_Date", Obj.Added_Date);
                Param.Add("Career_Subject", Obj.Career_Subject);
                Param.Add("Description", Obj.Description);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("Command", "AddCareer");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Returns career entries as a list. The list is empty both for no rows and for an
        /// exception; ErrorMsg distinguishes them.
        /// </summary>
        public List<StudentCareer> GetCareerContent(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentCareer> _Careers = new List<StudentCareer>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Careers = AppConnectionConfig.conOpen().Query<StudentCareer>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Careers;
        }
        /// <summary>
        /// Sends the same four content fields as AddCareerContent plus id, so an update rewrites
        /// every field, including the date.
        /// </summary>
        public string UpdateCareerContent(StudentCareer Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Added_Date", Obj.Added_Date);
                Param.Add("Career_Subject", Obj.Career_Subject);
                Param.Add("Description", Obj.Description);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("id", Obj.id);
                Param.Add("Command", "UpdateCareer");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Deletes a career entry by id only. The other properties of Obj are ignored.
        /// </summary>
        public string DeleteCareerContent(StudentCareer Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Command", "DeleteCareer");
                string SP_Name = "Sp_Client_Welbebex_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        #region Academy
        /// <summary>
        /// This is the widest write: sixteen model fields plus Command. PersonalDetailsJSON is
        /// passed as the property holds it, and nothing here parses or checks it.
        /// </summary>
        public string AddLantaTra(LantaTra Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Reg_Type", Obj.Reg_Type);
                Param.Add("CourseDetails", Obj.CourseDetails);
                Param.Add("Name", Obj.Name);
                Param.Add("Contact", Obj.Contact);
                Param.Add("Email", Obj.Email);
                Param.Add("DOB", Obj.DOB);
                Param.Add("Address", Obj.Address);
                Param.Add("PersonalDetailsJSON", Obj.PersonalDetailsJSON);
                Param.Add("School_CollegeName", Obj.School_CollegeName);
                Param.Add("School_CollegeTiming", Obj.School_CollegeTiming);
                Param.Add("UserName", Obj.UserName);
                Param.Add("Password", Obj.Password);
                Param.Add("Student_ID", Obj.Student_ID);
                Param.Add("IsSubmitted", Obj.IsSubmitted);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("StudentUsername", Obj.StudentUsername);
                Param.Add("Command", "AddCommunity");
                string SP_Name = "Sp_Client_ObvoVik_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Unlike AddLantaTra, the update sends id to identify the row and omits Student_ID and
        /// IsSubmitted. Those two values therefore cannot be changed through this method.
        /// </summary>
        public string UpdateLantaTra(LantaTra Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("CourseDetails", Obj.CourseDetails);
                Param.Add("id", Obj.id);
                Param.Add("Reg_Type", Obj.Reg_Type);
                Param.Add("Name", Obj.Name);
                Param.Add("Contact", Obj.Contact);
                Param.Add("Email", Obj.Email);
                Param.Add("DOB", Obj.DOB);
                Param.Add("Address", Obj.Address);
                Param.Add("PersonalDetailsJSON", Obj.PersonalDetailsJSON);
                Param.Add("School_CollegeName", Obj.School_CollegeName);
                Param.Add("School_CollegeTiming", Obj.School_CollegeTiming);
                Param.Add("UserName", Obj.UserName);
                Param.Add("Password", Obj.Password);
                Param.Add("StudentUsername", Obj.StudentUsername);
                Param.Add("IsActive", Obj.IsActive);
                Param.Add("Command", "UpdateCommunity");
                string SP_Name = "Sp_Client_ObvoVik_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Returns community rows for whatever command the caller puts in Param. LantaTraLogin and
        /// GetBelnezoUserByIdandType query the same procedure with fixed commands instead.
        /// </summary>
        public List<LantaTra> GetLantaTra(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<LantaTra> _lantaTra = new List<LantaTra>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _lantaTra = AppConnectionConfig.conOpen().Query<LantaTra>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _lantaTra;
        }
        /// <summary>
        /// Returns null when the result set is empty, when no row matches, or when an exception is
        /// thrown. It returns a trimmed LantaTra only for the first matching row. ErrorMsg is kept
        /// locally, so a failure and a wrong login look the same to the caller.
        /// </summary>
        public LantaTra LantaTraLogin(string Username, string Password, int UserType)
        {
            LantaTra Registration = null;
            string ErrorMsg = "";
            Dictionary<string, object> Param = new Dictionary<string, object>();
            // Only the Command key is sent. Username, password and type are not passed to the
            // procedure, so matching happens on the full returned set.
            Param.Add("Command", "GetCommnunity");
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                List<LantaTra> _lantaTra = AppConnectionConfig.conOpen().Query<LantaTra>("Sp_Client_ObvoVik_WB_Operations", parameter, commandType: CommandType.StoredProcedure).ToList();
                // An empty result skips the search and leaves Registration as null.
                if (_lantaTra != null && _lantaTra.Count > 0)
                {

                    // The match uses exact, case-sensitive string equality on UserName and
                    // Password, plus IsActive true and Reg_Type equal to UserType. For example, if
                    // one user name exists with Reg_Type 1 and 2, passing UserType 2 picks the
                    // second. The projection copies only id, Created_On, Reg_Type, Name and
                    // Student_ID, so the stored password is not in the returned object.
                    Registration = _lantaTra.Where(x => x.UserName == Username && x.Password == Password && x.IsActive == true && x.Reg_Type == UserType).Select(m => new LantaTra
                    {
                        id = m.id,
                        Created_On = m.Created_On,
                        Reg_Type = m.Reg_Type,
                        Name = m.Name,
                        Student_ID = m.Student_ID
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return Registration;
        }
        /// <summary>
        /// Unlike the login lookup, id and Reg_Type go to the procedure itself, and the full first
        /// row is returned without trimming. The result is null when no row matches or when the
        /// call throws.
        /// </summary>
        public LantaTra GetBelnezoUserByIdandType(int UserId, int UserType)
        {
            LantaTra data = null;
            string ErrorMsg = "";
            Dictionary<string, object> Param = new Dictionary<string, object>();
            Param.Add("Command", "GetUserByIdandType");
            Param.Add("id", UserId);
            Param.Add("Reg_Type", UserType);
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                data = AppConnectionConfig.conOpen().Query<LantaTra>("Sp_Client_ObvoVik_WB_Operations", parameter, commandType: CommandType.StoredProcedure).FirstOrDefault();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return data;
        }
        /// <summary>
        /// Records attendance for one student on the current day. Only the model's StudentID is
        /// used, sent under the key "Student_ID".
        /// </summary>
        public string AddStudentsAttendance(StudentAttendance Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Student_ID", Obj.StudentID);
                // The server's local clock is formatted as a four-digit year, a two-digit month
                // and a two-digit day joined by hyphens, with no time part. For example, month 3
                // and day 5 end in "-03-05". Every call on the same day sends the same Created_On
                // value.
                Param.Add("Created_On", DateTime.Now.ToString("yyyy-MM-dd"));
                Param.Add("Command", "AddAttendance");
                string SP_Name = "Sp_Client_ObvoVik_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Same body as GetAttendanceByStudentsID. The caller's procedure name and parameters alone
        /// decide whether this lists students to mark or attendance history.
        /// </summary>
        public List<StudentAttendance> GetStudentsForAttendance(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentAttendance> _atd = new List<StudentAttendance>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _atd = AppConnectionConfig.conOpen().Query<StudentAttendance>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _atd;
        }
        /// <summary>
        /// Maps rows onto StudentAttendance. The result is an empty list on no rows or on an
        /// exception, with the exception text in ErrorMsg.
        /// </summary>
        public List<StudentAttendance> GetAttendanceByStudentsID(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentAttendance> _atd = new List<StudentAttendance>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _atd = AppConnectionConfig.conOpen().Query<StudentAttendance>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _atd;
        }
        /// <summary>
        /// Sends the rating and review text with a date stamped from the server clock in the same
        /// yyyy-MM-dd form as attendance.
        /// </summary>
        public string AddStudentsReview(StudentReviews Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Student_ID", Obj.StudentID);
                Param.Add("Rating", Obj.Rating);
                Param.Add("Review", Obj.Review);
                Param.Add("Created_On", DateTime.Now.ToString("yyyy-MM-dd"));
                Param.Add("Command", "AddReviews");
                string SP_Name = "Sp_Client_ObvoVik_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        /// <summary>
        /// Returns reviews as a list, empty on failure. The set of reviews returned depends
        /// entirely on the parameters the caller passes.
        /// </summary>
        public List<StudentReviews> GetReviewByStudentsID(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentReviews> _atd = new List<StudentReviews>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _atd = AppConnectionConfig.conOpen().Query<StudentReviews>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _atd;
        }
        /// <summary>
        /// Renames model properties to procedure keys: FullName becomes Name, EmailID becomes
        /// Email, and LookingFor becomes CourseDetails. The "AddEnquiries" command is also used by
        /// AddClientEnquiries, but that method sends it to a different procedure.
        /// </summary>
        public string AddEnquiries(StudentEnquiries Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Name", Obj.FullName);
                Param.Add("Email", Obj.EmailID);
                Param.Add("Contact", Obj.Contact);
                Param.Add("Age", Obj.Age);
                Param.Add("CourseDetails", Obj.LookingFor);
                Param.Add("Command", "AddEnquiries");
                string SP_Name = "Sp_Client_ObvoVik_WB_Operations";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Lists enquiries saved by AddEnquiries when the caller names the matching procedure. The
        /// result is an empty list on failure, with the exception text in ErrorMsg.
        /// </summary>
        public List<StudentEnquiries> GetStudentsEnquiries(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<StudentEnquiries> _Enquiries = new List<StudentEnquiries>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Enquiries = AppConnectionConfig.conOpen().Query<StudentEnquiries>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Enquiries;
        }

        #endregion

        /// <summary>
        /// Maps rows onto ImageGallery exactly as GetGalleryPictures does. Only the procedure and
        /// parameters chosen by the caller make the result advertisements.
        /// </summary>
        public List<ImageGallery> GetLatestAdvertisement(string SP_Name, Dictionary<string, object> Param, out string ErrorMsg)
        {
            List<ImageGallery> _Pictures = new List<ImageGallery>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Pictures = AppConnectionConfig.conOpen().Query<ImageGallery>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Pictures;
        }

        #region Email
        /// <summary>
        /// Has no try/catch, so exceptions thrown by Config's mail methods reach the caller of this
        /// method.
        /// </summary>
        public bool EmailConfig(string Sender, string Receiver, string Subject, string Password, string Smtp, int Port, string Message, bool EnableSsl, string AttachmentKey = "")
        {
            // Both null and "" select the plain send. A key made only of spaces counts as present
            // and goes to the attachment path.
            if (string.IsNullOrEmpty(AttachmentKey))
            {
                return Config.EmailConfig(Sender, Receiver, Subject, Password, Smtp, Port, Message, EnableSsl);
            }
            else
            {
                return Config.EmailConfigWithAttachment(Sender, Receiver, Subject, Password, Smtp, Port, Message, EnableSsl, AttachmentKey);
            }
        }
        #endregion

        #region Activity Modules
        /// <summary>
        /// Has three input cases. A null Param returns "" without running any query. An empty Param
        /// runs the procedure with no parameters. Any other Param is converted by GetData first. An
        /// exception also yields "", and errorMsg is not returned.
        /// </summary>
        public string GetActivitiesLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                // Count() here is the LINQ extension over the dictionary's entries and gives the
                // same number as its Count property.
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    // The list is wrapped in an anonymous object, so the JSON always has a single
                    // property named "a". For example, two rows produce {"a":[{...},{...}]} and no
                    // rows produce {"a":[]}, which differs from the "" returned for a null Param
                    // or an error.
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<Lantavio_Activity>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Follows the same null, empty and populated Param rules as the activities method, but
        /// maps rows onto Lantavio_Campaign. The list is wrapped under "a".
        /// </summary>
        public string GetCampaignsLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<Lantavio_Campaign>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Returns gallery rows as JSON under "a", using the ImageGallery model. The Param rules
        /// match the other module methods.
        /// </summary>
        public string GetGalleryLantavioModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<ImageGallery>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Picks the result model from the "action_type" entry and serializes only the first row. A
        /// query with no rows gives {"a":null}.
        /// </summary>
        public string GetLantavioModulesDetails(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    // The dynamic comparison does ordinary string equality when the stored value
                    // is a string, so "Activities" does not match. If the key is missing, a
                    // KeyNotFoundException is thrown and the catch returns "". Any value other
                    // than the two shown leaves the result as "".
                    if (((dynamic)Param["action_type"]) == "activities")
                    {
                        result = JsonConvert.SerializeObject(new
                        {
                            a = AppConnectionConfig.conOpen().Query<Lantavio_Activity>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault()
                        });
                    }
                    else if (((dynamic)Param["action_type"]) == "campaigns")
                    {
                        result = JsonConvert.SerializeObject(new
                        {
                            a = AppConnectionConfig.conOpen().Query<Lantavio_Campaign>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault()
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }
        #endregion

        #region Matrix Modules
        /// <summary>
        /// Unlike the module methods, a null Param still runs the query, with empty parameters. The
        /// row is serialized directly with no "a" wrapper. If no row comes back, or the call
        /// throws, the result is "".
        /// </summary>
        public string GetMatrixAboutContent(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = string.Empty;
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                var about = AppConnectionConfig.conOpen().Query<Matrix_About>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault();
                if (about != null)
                {
                    result = JsonConvert.SerializeObject(about);
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Returns the service list. On an exception, the list created at the top is returned
        /// empty, and errorMsg stays inside this method.
        /// </summary>
        public List<Matrix_Services> GetMatrixServices(string SP_Name, Dictionary<string, object> Param)
        {
            List<Matrix_Services> result = new List<Matrix_Services>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

               result = AppConnectionConfig.conOpen().Query<Matrix_Services>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
               
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as GetMatrixServices: parameters are converted only when Param
        /// has entries, and the result is an empty list on failure.
        /// </summary>
        public List<Matrix_Portfolio> GetMatrixPortfolio(string SP_Name, Dictionary<string, object> Param)
        {
            List<Matrix_Portfolio> result = new List<Matrix_Portfolio>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                result = AppConnectionConfig.conOpen().Query<Matrix_Portfolio>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Maps FAQ rows onto Matrix_FAQ. The result is an empty list when no rows come back or the
        /// query throws.
        /// </summary>
        public List<Matrix_FAQ> GetMatrixFAQ(string SP_Name, Dictionary<string, object> Param)
        {
            List<Matrix_FAQ> result = new List<Matrix_FAQ>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                result = AppConnectionConfig.conOpen().Query<Matrix_FAQ>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Maps blog rows onto Matrix_Blogs with the same Param handling and empty-list fallback as
        /// the other Matrix readers.
        /// </summary>
        public List<Matrix_Blogs> GetMatrixBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            List<Matrix_Blogs> result = new List<Matrix_Blogs>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

               result = AppConnectionConfig.conOpen().Query<Matrix_Blogs>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Query&lt;object&gt; gives Dapper's dynamic rows, so each item carries whatever columns
        /// the procedure selects, keyed by column name, with no fixed model.
        /// </summary>
        public List<object> GetMatrixBlogsByLinkName(string SP_Name, Dictionary<string, object> Param)
        {
            List<object> result = new List<object>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                result = AppConnectionConfig.conOpen().Query<object>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }
        #endregion

        #region Seo Tools Setting
        /// <summary>
        /// One method covers insert, update and delete. The caller's CommandName picks the branch,
        /// and every field is sent on each call. Note that this procedure receives the command
        /// under the lowercase key "command".
        /// </summary>
        public string InsertUpdateDeleteSEO(Seo_keywords Obj, string CommandName)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("ClientID", Obj.Client_Id);
                Param.Add("seo_subject", Obj.Seo_subject);
                Param.Add("seo_id", Obj.Seo_id);
                Param.Add("seo_keyword", Obj.Seo_keyword);
                Param.Add("meta_description", Obj.Meta_description);
                Param.Add("meta_keywords", Obj.Meta_keywords);
                Param.Add("page_title", Obj.Page_title);
                Param.Add("AreaName", Obj.AreaName);
                Param.Add("command", CommandName);
                string SP_Name = "sp_tbl_SEO_Tool";
                Response = Config.InsertupdateData(SP_Name, Param);

            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// The list starts as null, not empty. A successful call with no rows returns an empty
        /// list, while an exception returns null, so callers must check for null.
        /// </summary>
        public List<Seo_keywords> GetSeoKeywords(string SP_Name, Dictionary<string, object> Param)
        {
            List<Seo_keywords> list_data = null;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                list_data = AppConnectionConfig.conOpen().Query<Seo_keywords>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return list_data;
        }

        /// <summary>
        /// Reads the first column of the first row as a string. If no row or a NULL comes back,
        /// FirstOrDefault yields null and the ToString call throws. The catch then leaves seo_link
        /// as "".
        /// </summary>
        public string GetSeoLink(string SP_Name, Dictionary<string, object> Param)
        {
            string seo_link = "";
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                seo_link = AppConnectionConfig.conOpen().Query<string>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault().ToString();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return seo_link;
        }
        #endregion

        #region "Tutorials and Education"

        /// <summary>
        /// ExecuteScalar reads the first column of the first row, and Convert.ToInt32 turns it into
        /// the returned id. A value of 42 or "42" gives 42, and no rows (null) gives 0. A database
        /// NULL makes the conversion throw, and the catch also gives 0. A result of 0 therefore
        /// covers both no match and failure.
        /// </summary>
        public int Calverix_VerifyUser(string SP_Name, Dictionary<string, object> Param)
        {
            int userid = 0;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                userid = Convert.ToInt32(AppConnectionConfig.conOpen().ExecuteScalar(SP_Name, parameter, commandType: CommandType.StoredProcedure));
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return userid;
        }

        /// <summary>
        /// Uses the same scalar conversion as Calverix_VerifyUser. The meaning of the returned
        /// number is set by the procedure, and 0 also covers an empty result or an exception.
        /// </summary>
        public int Calverix_UserRegistration(string SP_Name, Dictionary<string, object> Param)
        {
            int result = 0;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                result = Convert.ToInt32(AppConnectionConfig.conOpen().ExecuteScalar(SP_Name, parameter, commandType: CommandType.StoredProcedure));
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Returns null, not an empty list, when the query throws. A successful call with no rows
        /// returns an empty list.
        /// </summary>
        public List<CalverixRegistration> Calverix_GetRegisteredUsers(string SP_Name, Dictionary<string, object> Param)
        {
            List<CalverixRegistration> _Reg = null;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                _Reg = AppConnectionConfig.conOpen().Query<CalverixRegistration>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Reg;
        }

        /// <summary>
        /// Returns the first profile row, or null when there is none or the call throws.
        /// </summary>
        public CalverixUserDetails Calverix_GetUserProfileByUserID(string SP_Name, Dictionary<string, object> Param)
        {
            CalverixUserDetails _Reg = null;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                _Reg = AppConnectionConfig.conOpen().Query<CalverixUserDetails>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Reg;
        }

        /// <summary>
        /// Rows come back as Dapper dynamic objects keyed by column name. The result is null on an
        /// exception and an empty list when no rows come back.
        /// </summary>
        public List<object> Calverix_GetActiveUserList(string SP_Name, Dictionary<string, object> Param)
        {
            List<object> data = null;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                data = AppConnectionConfig.conOpen().Query<object>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return data;
        }

        /// <summary>
        /// The caller's CommandName selects insert, update or delete in Sp_Manage_Calverix_CMS. id,
        /// type, question, answer and status are sent on every call.
        /// </summary>
        public string Calverix_InsertUpdateDeleteFAQ(CalverixFAQ Obj, string CommandName)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("FAQ_Type", Obj.FAQ_Type);
                Param.Add("FAQ_Question", Obj.FAQ_Question);
                Param.Add("FAQ_Answer", Obj.FAQ_Answer);
                Param.Add("Status", Obj.Status);
                Param.Add("Command", CommandName);
                string SP_Name = "Sp_Manage_Calverix_CMS";
                Response = Config.InsertupdateData(SP_Name, Param);

            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Starts as null, so an exception returns null, while a successful call with no rows
        /// returns an empty list.
        /// </summary>
        public List<CalverixFAQ> Calverix_FAQ(string SP_Name, Dictionary<string, object> Param)
        {
            List<CalverixFAQ> list_data = null;
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                list_data = AppConnectionConfig.conOpen().Query<CalverixFAQ>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return list_data;
        }

        /// <summary>
        /// Maps course rows onto CalverixCourses. This starts as an empty list, so failure returns
        /// an empty list rather than null.
        /// </summary>
        public List<CalverixCourses> GetCalverixCourses(string SP_Name, Dictionary<string, object> Param)
        {
            List<CalverixCourses> _Courses = new List<CalverixCourses>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Courses = AppConnectionConfig.conOpen().Query<CalverixCourses>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Courses;
        }

        /// <summary>
        /// Returns blog rows using the same Param handling as the other readers, with an empty list
        /// on failure.
        /// </summary>
        public List<Calverix_Blogs> GetCalverixBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            List<Calverix_Blogs> _Blogs = new List<Calverix_Blogs>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Blogs = AppConnectionConfig.conOpen().Query<Calverix_Blogs>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Blogs;
        }

        /// <summary>
        /// Loads aptitude questions into CalverixAptitudeQuestions. The result is an empty list
        /// when no rows come back or on failure.
        /// </summary>
        public List<CalverixAptitudeQuestions> GetCalverixAptitude(string SP_Name, Dictionary<string, object> Param)
        {
            List<CalverixAptitudeQuestions> _Questions = new List<CalverixAptitudeQuestions>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                _Questions = AppConnectionConfig.conOpen().Query<CalverixAptitudeQuestions>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return _Questions;
        }

        /// <summary>
        /// Returns untyped Dapper rows keyed by column name. The list starts empty, so the result
        /// is empty on failure.
        /// </summary>
        public List<object> Get_TeacherAptitudeTest(string SP_Name, Dictionary<string, object> Param)
        {
            List<object> result = new List<object>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                result = AppConnectionConfig.conOpen().Query<object>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Sends every batch, payment and attendance field together with UpdateType on every call.
        /// Callers that omit UpdateType send 0, and the Command argument selects the procedure's
        /// branch.
        /// </summary>
        public string Calverix_InsertUpdateDelete_TeacherSchedule(CalverixTeacherSchedule Obj, string Command, int UpdateType = 0)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("UserID", Obj.UserID);
                Param.Add("id", Obj.id);
                Param.Add("Batch_Schedule_Date", Obj.Batch_Schedule_Date);
                Param.Add("Batch_Timings", Obj.Batch_Timings);
                Param.Add("Batch_Student_Name", Obj.Batch_Student_Name);
                Param.Add("Batch_Student_Mobile", Obj.Batch_Student_Mobile);
                Param.Add("Batch_Place_Address", Obj.Batch_Place_Address);
                Param.Add("Batch_Payment_Date", Obj.Batch_Payment_Date);
                Param.Add("IsBatchAttained", Obj.IsBatchAttained);
                Param.Add("IsPaymentCleared", Obj.IsPaymentCleared);
                Param.Add("IsPaymentReceived_By_Teacher", Obj.IsPaymentReceived_By_Teacher);
                Param.Add("UpdateType", UpdateType);
                Param.Add("Command", Command);

                string SP_Name = "Sp_Manage_Calverix_TeacherSchedule";
                Response = Config.InsertupdateData(SP_Name, Param);

            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Maps schedule rows onto CalverixTeacherSchedule, the same model that the write method
        /// above reads its fields from.
        /// </summary>
        public List<CalverixTeacherSchedule> Get_CalverixTeacherSchedule(string SP_Name, Dictionary<string, object> Param)
        {
            List<CalverixTeacherSchedule> _Schedule = new List<CalverixTeacherSchedule>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Schedule = AppConnectionConfig.conOpen().Query<CalverixTeacherSchedule>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
                
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Schedule;
        }

        /// <summary>
        /// Only Status and id are sent, so this admin update changes nothing but the user's status
        /// as far as these parameters go.
        /// </summary>
        public string Calverix_UpdateUser_Admin(CalverixRegistration Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Status", Obj.Status);
                Param.Add("id", Obj.id);
                Param.Add("Command", "UpdateUser");
                string SP_Name = "Sp_Manage_Calverix_Community";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Deletes a community user by id through the same procedure as the status update, with the
        /// branch selected by "DeleteUser".
        /// </summary>
        public string Calverix_DeleteUser_Admin(CalverixRegistration Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Command", "DeleteUser");
                string SP_Name = "Sp_Manage_Calverix_Community";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        #endregion

        #region "Safety Courses"

        /// <summary>
        /// Maps safety course rows onto EvvemexCourses. The result is an empty list when no rows
        /// come back or the call throws.
        /// </summary>
        public List<EvvemexCourses> GetEvvemexCourses(string SP_Name, Dictionary<string, object> Param)
        {
            List<EvvemexCourses> _Courses = new List<EvvemexCourses>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Courses = AppConnectionConfig.conOpen().Query<EvvemexCourses>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Courses;
        }

        #endregion

        #region "Courses and Tutorials"

        /// <summary>
        /// Uses the same reader pattern for ExcellentCourses: parameters are converted only when
        /// Param has entries.
        /// </summary>
        public List<ExcellentCourses> GetExcellentCourses(string SP_Name, Dictionary<string, object> Param)
        {
            List<ExcellentCourses> _Courses = new List<ExcellentCourses>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Courses = AppConnectionConfig.conOpen().Query<ExcellentCourses>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Courses;
        }

        /// <summary>
        /// Returns teacher details as a list, empty on failure.
        /// </summary>
        public List<ExcellentTeacherDetails> GetExcellentTeacherDetails(string SP_Name, Dictionary<string, object> Param)
        {
            List<ExcellentTeacherDetails> _Teachers = new List<ExcellentTeacherDetails>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Teachers = AppConnectionConfig.conOpen().Query<ExcellentTeacherDetails>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Teachers;
        }

        /// <summary>
        /// Maps tutorial rows onto ExcellentTutorial with an empty-list fallback.
        /// </summary>
        public List<ExcellentTutorial> GetExcellentTutorials(string SP_Name, Dictionary<string, object> Param)
        {
            List<ExcellentTutorial> _Tutorials = new List<ExcellentTutorial>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Tutorials = AppConnectionConfig.conOpen().Query<ExcellentTutorial>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Tutorials;
        }

        #endregion

        #region "MANAGE GALLERY CATEGORIES"

        /// <summary>
        /// Shares Sp_Manage_Client_ImageGallery with the picture methods, and the caller's Command
        /// selects the category branch. client_id and category_name travel as ClientID and
        /// CategoryName. The key ParentCategryID is spelled as the procedure expects it.
        /// </summary>
        public string InsertUpdateDelete_GalleryCategories(GalleryCategories Obj, string Command)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("ClientID", Obj.client_id);
                Param.Add("CategoryName", Obj.category_name);
                Param.Add("ParentCategryID", Obj.ParentCategryID);
                Param.Add("Command", Command);
                string SP_Name = "Sp_Manage_Client_ImageGallery";

                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Returns gallery categories as a list, empty on failure.
        /// </summary>
        public List<GalleryCategories> GetGalleryCategories(string SP_Name, Dictionary<string, object> Param)
        {
            List<GalleryCategories> _Categories = new List<GalleryCategories>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Categories = AppConnectionConfig.conOpen().Query<GalleryCategories>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Categories;
        }

        /// <summary>
        /// Lists images for a folder chosen by the caller's parameters. Rows are mapped onto
        /// ImageGallery, and the result is an empty list on failure.
        /// </summary>
        public List<ImageGallery>GetGalleryImagesByFolder(string SP_Name, Dictionary<string, object> Param)
        {
            List<ImageGallery> _Pictures = new List<ImageGallery>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Pictures = AppConnectionConfig.conOpen().Query<ImageGallery>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Pictures;
        }
        #endregion

        #region Client Enquiries Form
        /// <summary>
        /// Unlike the student AddEnquiries, ClientID travels with each enquiry and LookingFor keeps
        /// its own key. This command goes to Sp_ManageClientEnquiries.
        /// </summary>
        public string AddClientEnquiries(ClientEnquiries Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("Name", Obj.FullName);
                Param.Add("Email", Obj.EmailID);
                Param.Add("Contact", Obj.Contact);
                Param.Add("LookingFor", Obj.LookingFor);
                Param.Add("ClientID", Obj.ClientID);
                Param.Add("Command", "AddEnquiries");
                string SP_Name = "Sp_ManageClientEnquiries";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Calls GetData without the null/empty guard used by the readers above. ErrorMsg stays
        /// local, so callers only see an empty list on failure.
        /// </summary>
        public List<ClientEnquiries>GetClientEnquiries(string SP_Name, Dictionary<string, object> Param)
        {
            List<ClientEnquiries> _Enquiries = new List<ClientEnquiries>();
            string ErrorMsg = "";
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _Enquiries = AppConnectionConfig.conOpen().Query<ClientEnquiries>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _Enquiries;
        }
        #endregion

        #region Client Packages & Features

        /// <summary>
        /// One command, "AddUpdatePackage", covers both adding and updating, and the procedure
        /// receives id along with the package data.
        /// </summary>
        public string AddUpdateEaglePackages(EaglePackages Obj, System.Data.DataTable dt)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("PackageName", Obj.PackageName);
                Param.Add("PackagePrice", Obj.PackagePrice);
                // Dapper's AsTableValuedParameter sends the whole DataTable as one argument. Its
                // columns must line up with the table type the procedure declares for
                // PackageFeatures.
                Param.Add("PackageFeatures", dt.AsTableValuedParameter());
                Param.Add("Command", "AddUpdatePackage");
                string SP_Name = "Sp_Manage_Lanledor_Activities";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Returns packages as a list. The list is empty when no rows come back or the query
        /// throws.
        /// </summary>
        public List<EaglePackages> GetEaglePackages(string SP_Name, Dictionary<string, object> Param)
        {
            string ErrorMsg = "";
            List<EaglePackages> _packages = new List<EaglePackages>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _packages = AppConnectionConfig.conOpen().Query<EaglePackages>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _packages;
        }

        /// <summary>
        /// Despite the method name, rows are mapped onto EaglePackageFeatures, giving the features
        /// of the package chosen by the caller's parameters.
        /// </summary>
        public List<EaglePackageFeatures> GetEaglePackagesByID(string SP_Name, Dictionary<string, object> Param)
        {
            string ErrorMsg = "";
            List<EaglePackageFeatures> _features = new List<EaglePackageFeatures>();
            try
            {
                DynamicParameters parameter = Config.GetData(Param, out ErrorMsg);
                _features = AppConnectionConfig.conOpen().Query<EaglePackageFeatures>(SP_Name, Param, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
            }
            return _features;
        }

        /// <summary>
        /// Deletes a package by id through the same procedure as the add/update method, with the
        /// branch selected by "DeletePackage".
        /// </summary>
        public string DeleteEaglePackage(EaglePackages Obj)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("Command", "DeletePackage");
                string SP_Name = "Sp_Manage_Lanledor_Activities";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }
        #endregion

        #region Client Testimonial Details
        /// <summary>
        /// Maps testimonial rows onto ClientTestimonial. The result is an empty list when no rows
        /// come back or the call throws.
        /// </summary>
        public List<ClientTestimonial>GetClientTestimonials(string SP_Name, Dictionary<string, object> Param)
        {
            List<ClientTestimonial> _Reviews = new List<ClientTestimonial>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                _Reviews = AppConnectionConfig.conOpen().Query<ClientTestimonial>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return _Reviews;
        }
        #endregion


        #region Eagles Blogs
        /// <summary>
        /// Returns Eagle blog rows with the same Param handling as the other readers.
        /// </summary>
        public List<Eagles_Blog> GetEagleBlogs(string SP_Name, Dictionary<string, object> Param)
        {
            List<Eagles_Blog> _Blogs = new List<Eagles_Blog>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                _Blogs = AppConnectionConfig.conOpen().Query<Eagles_Blog>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return _Blogs;
        }

        /// <summary>
        /// Returns a single blog's columns as Dapper dynamic rows keyed by column name, so the
        /// shape follows the procedure's select list.
        /// </summary>
        public List<object> GetEagleBlogsByLinkName(string SP_Name, Dictionary<string, object> Param)
        {
            List<object> result = new List<object>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                result = AppConnectionConfig.conOpen().Query<object>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }
        #endregion

        #region "Insurance"

        /// <summary>
        /// The caller's CommandName picks add, update or delete. Every personal, nominee and
        /// referral field is sent each time, including on a delete.
        /// </summary>
        public string AddUpdateDeleteEagleRegistration(EagleRegistration Obj, string CommandName)
        {
            string Response = "";
            try
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param.Add("id", Obj.id);
                Param.Add("FullName", Obj.FullName);
                Param.Add("Gender", Obj.Gender);
                Param.Add("DOB", Obj.DOB);
                Param.Add("Email", Obj.Email);
                Param.Add("Mobile", Obj.Mobile);
                Param.Add("PAN", Obj.PAN);
                Param.Add("Address_Proof", Obj.Address_Proof);
                Param.Add("Nominee_Name", Obj.Nominee_Name);
                Param.Add("Nominee_Age", Obj.Nominee_Age);
                Param.Add("Nominee_Relation", Obj.Nominee_Relation);
                Param.Add("RefCode", Obj.RefCode);
                Param.Add("Command", CommandName);
                string SP_Name = "Sp_Manage_Eagle_CMS";
                Response = Config.InsertupdateData(SP_Name, Param);
            }
            catch (Exception ex)
            {
                Response = ex.Message;
            }
            return Response;
        }

        /// <summary>
        /// Returns registrations as a list, empty on failure.
        /// </summary>
        public List<EagleRegistration> GetEagleRegDetails(string SP_Name, Dictionary<string, object> Param)
        {
            List<EagleRegistration> _Registrations = new List<EagleRegistration>();
            string errorMsg = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }
                _Registrations = AppConnectionConfig.conOpen().Query<EagleRegistration>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return _Registrations;
        }

        #endregion

        #region "Political Campaign"
        /// <summary>
        /// Mirrors GetActivitiesLantavioModules with Political_Activity rows. A null Param gives ""
        /// without a query, and other inputs give JSON shaped as {"a":[...]}.
        /// </summary>
        public string GetActivitiesPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<Political_Activity>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Follows the same rules as the activities method but maps rows onto Political_Campaign.
        /// Errors also return "".
        /// </summary>
        public string GetCampaignsPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<Political_Campaign>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Serializes ImageGallery rows under "a". The null and empty Param handling matches the
        /// other module methods.
        /// </summary>
        public string GetGalleryPoliticalModules(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    result = JsonConvert.SerializeObject(new
                    {
                        a = AppConnectionConfig.conOpen().Query<ImageGallery>(SP_Name, parameter, commandType: CommandType.StoredProcedure).ToList(),
                    });
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Uses "action_type" to choose between activity and campaign. A missing key or an
        /// exception returns "", an unmatched value leaves "", and a query with no rows gives
        /// {"a":null}.
        /// </summary>
        public string GetPoliticalModulesDetails(string SP_Name, Dictionary<string, object> Param)
        {
            string errorMsg = "";
            string result = "";
            try
            {
                DynamicParameters parameter = new DynamicParameters();
                if (Param != null && Param.Count() > 0)
                {
                    parameter = Config.GetData(Param, out errorMsg);
                }

                if (Param != null)
                {
                    // The dynamic comparison against "activities" is exact string equality when
                    // the stored value is a string, so different casing falls through to the
                    // campaign check and then to "".
                    if (((dynamic)Param["action_type"]) == "activities")
                    {
                        result = JsonConvert.SerializeObject(new
                        {
                            a = AppConnectionConfig.conOpen().Query<Political_Activity>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault()
                        });
                    }
                    else if (((dynamic)Param["action_type"]) == "campaigns")
                    {
                        result = JsonConvert.SerializeObject(new
                        {
                            a = AppConnectionConfig.conOpen().Query<Political_Campaign>(SP_Name, parameter, commandType: CommandType.StoredProcedure).FirstOrDefault()
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            return result;
        }

        #endregion
    }
}
