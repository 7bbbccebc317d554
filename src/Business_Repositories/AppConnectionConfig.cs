/*
 * Runs stored procedures through Dapper on a connection kept per thread, and also holds mail,
 * Base64, short-id, client-IP and text helpers. The thread-static con field is shared by conOpen,
 * InsertupdateData, GetData and conClose: conOpen replaces it with a newly opened connection,
 * InsertupdateData calls conOpen when con is missing or closed, and both query-side methods end by
 * calling conClose. GetData only turns a dictionary into Dapper parameters and runs nothing
 * itself. The mail methods build a MailMessage, send it synchronously with SmtpClient and return
 * true, so any send failure reaches the caller as an exception.
 */
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Web;

namespace SoltaTo.Business_Repositories
{
    public class AppConnectionConfig
    {
        /// <summary>
        /// Read once, when the type is first used; if there is no "connect" entry, the indexer
        /// returns null and the ConnectionString access throws, which surfaces as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        static string connect = System.Configuration.ConfigurationManager.ConnectionStrings["connect"].ConnectionString;
        // One connection per thread, so that concurrent requests never share or close each other's.
        [ThreadStatic]
        private static SqlConnection con = null;
        public AppConnectionConfig()
        {

        }
        /// <summary>
        /// Closes this thread's connection and replaces it with a new one on every call; a call
        /// that fails to open still returns the closed connection, so callers must check State
        /// rather than rely on an exception.
        /// </summary>
        public static SqlConnection conOpen()
        {
            con?.Close();
            con = new SqlConnection(connect);
            try
            {
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                return con;
            }
            catch
            {
                con.Close();
                return con;
            }

        }
        public String InsertupdateData(String SP_Name, Dictionary<string, dynamic> ParameterList)
        {

            try
            {
                // con is this thread's connection; it is still null until conOpen or conClose
                // has set it once on this thread, and is then opened here like a closed one.
                if (con == null || con.State == System.Data.ConnectionState.Closed)
                {
                    // conOpen assigns the static field itself, so the State check below sees the
                    // new connection and its return value is not needed.
                    conOpen();
                }
                if (con.State == System.Data.ConnectionState.Open)
                {
                    DynamicParameters dynamicParameters = new DynamicParameters();
                    foreach (var input in ParameterList)
                    {
                        // Keys are given without the "@" prefix, so a dictionary entry of "UserId"
                        // with the value 5 becomes the stored procedure parameter @UserId = 5.
                        dynamicParameters.Add("@" + input.Key, input.Value);
                    }
                    // Execute returns the affected row count reported by SQL Server; a procedure
                    // running with SET NOCOUNT ON reports -1, which falls into the else branch
                    // even if it succeeded.
                    if (con.Execute(SP_Name, dynamicParameters, commandType: CommandType.StoredProcedure) > 0)
                    {
                        return "Records Updated Successfully";
                    }
                    else
                    {
                        return "Error Occured, Parameters are not Valid or Data are Already Exists";
                    }

                }
                else
                {
                    return "Connection not Open";
                }
            }
            catch (Exception ex)
            {
                // No exception leaves this method, so callers can only tell the outcomes apart by
                // comparing the returned text.
                return "System Error: " + ex.Message + " Please Contact Administrator";
            }
            finally
            {
                // Runs on every return path, including after an exception, so this thread's
                // connection is always closed when this method ends.
                conClose();
            }

        }
        public DynamicParameters GetData(Dictionary<string, dynamic> ParameterList, out String ErrorMsg)
        {
            ErrorMsg = "";
            DynamicParameters dynamicParameters = new DynamicParameters();
            try
            {
                // A null ParameterList makes Count throw ArgumentNullException, which the catch
                // turns into ErrorMsg, and the empty parameter set is still returned.
                if (ParameterList.Count() > 0)
                {
                    foreach (var input in ParameterList)
                    {
                        dynamicParameters.Add("@" + input.Key, input.Value);
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorMsg = "System Error: " + ex.Message + " Please Contact Administrator";

            }
            finally
            {
                // Closes this thread's connection even though no query runs here, so it also ends
                // the connection of this thread's previous query.
                conClose();
            }

            return dynamicParameters;

        }
        public DateTime getdatetime()
        {
            // This is a Windows time zone id; on a host that does not know it,
            // FindSystemTimeZoneById throws TimeZoneNotFoundException.
            TimeZoneInfo INDIAN_ZONE = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
            DateTime indianTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, INDIAN_ZONE);
            return indianTime;

        }
        public void conClose()
        {

            if (con == null)
            {
                // Leaves an unopened connection in the field, so later code on this thread sees a
                // non-null, closed con rather than null.
                con = new SqlConnection(connect);
            }
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }


        }
        /// <summary>
        /// Same encoding as Base64EncodingMethod, but static, so it can be called without an
        /// instance.
        /// </summary>
        public static string Base64EncodingHTMLMethod(string Data)
        {
            byte[] encData_byte = System.Text.Encoding.UTF8.GetBytes(Data);
            string encodedData = Convert.ToBase64String(encData_byte);
            return encodedData;
        }
        public string Base64EncodingMethod(string Data)
        {
            byte[] encData_byte = System.Text.Encoding.UTF8.GetBytes(Data);
            string encodedData = Convert.ToBase64String(encData_byte);
            return encodedData;
        }
        public string Base64DecodingMethod(string Data)
        {
            // Inverse of the two encoders; input that is not valid Base64 throws FormatException,
            // and the bytes are read back as UTF-8.
            var encodedDataAsBytes = Convert.FromBase64String(Data);
            string returnValue = System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            return returnValue;
        }
        public static string get_unique_id(int count)
        {
            // The first dash-separated segment of a GUID string is 8 hex digits, so count must be
            // between 0 and 8, and 9 throws ArgumentOutOfRangeException; a count of 6 gives one of
            // 16^6 = 16,777,216 possible values.
            string result = System.Guid.NewGuid().ToString().Split('-').FirstOrDefault().Substring(0, count);
            return result;
        }

        public Boolean sendinvitation(string user_email, string user_name)
        {


            MailMessage ms = new MailMessage();
            ms.From = new MailAddress("invitations@mail.example");
            // The invited address is put in CC, and no To recipient is set.
            ms.CC.Add(user_email);
            ms.Subject = "Draviria Disucssion Invitation:";
            // The name is HTML-encoded because the body is sent as HTML, so markup in user_name
            // appears as text.
            ms.Body = "<b>" + WebUtility.HtmlEncode(user_name) + "</b>&nbsp; Sent you Disucssion Invitation";
            ms.IsBodyHtml = true;
            ms.Priority = MailPriority.High;
            SmtpClient smtp = new SmtpClient();
            smtp.Host = "smtp.gmail.com";
            smtp.Credentials = new NetworkCredential("invitations@mail.example", "<SMTP_PASSWORD>");
            smtp.EnableSsl = true;
            smtp.Port = 25;
            // The using statements dispose both the message and the client after Send; a failed
            // send throws, so true is returned only after Send completes.
            using (ms) using (smtp) smtp.Send(ms);
            return true;

        }

        public bool EmailConfig(string Sender, string Receiver, string Subject, string Password, string Smtp, int Port, string Message, bool EnableSSl)
        {
            MailMessage ms = new MailMessage();
            ms.From = new MailAddress(Sender);
            ms.To.Add(Receiver);
            ms.Subject = Subject;
            ms.Body = Message;
            ms.IsBodyHtml = true;
            ms.Priority = MailPriority.High;

            SmtpClient smtp = new SmtpClient();
            smtp.Host = Smtp;
            smtp.Credentials = new NetworkCredential(Sender, Password);
            smtp.EnableSsl = EnableSSl;
            smtp.Port = Port;
            using (ms) using (smtp) smtp.Send(ms);
            return true;
        }
        public bool EmailConfigWithAttachment(string Sender, string Receiver, string Subject, string Password, string Smtp, int Port, string Message, bool EnableSSl, string AttachmentKey)
        {
            MailMessage ms = new MailMessage();

            // AttachmentKey names an appSettings entry whose value is a virtual path, which
            // MapPath resolves on disk; that needs HttpContext.Current, so this works only on a
            // request thread.
            if (!String.IsNullOrEmpty(AttachmentKey))
            {
                string file = System.Web.HttpContext.Current.Server.MapPath(Convert.ToString(ConfigurationManager.AppSettings[AttachmentKey]));
                ms.Attachments.Add(new Attachment(file));
            }
            ms.From = new MailAddress(Sender);
            ms.To.Add(Receiver);
            ms.Subject = Subject;
            ms.Body = Message;
            ms.IsBodyHtml = true;
            ms.Priority = MailPriority.High;

            SmtpClient smtp = new SmtpClient();
            smtp.Host = Smtp;
            smtp.Credentials = new NetworkCredential(Sender, Password);
            smtp.EnableSsl = EnableSSl;
            smtp.Port = Port;
            using (ms) using (smtp) smtp.Send(ms);

            return true;
        }
        public string GetIPAddress()
        {

            System.Web.HttpContext context = System.Web.HttpContext.Current;
            string ipAddress = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

            if (!string.IsNullOrEmpty(ipAddress))
            {
                string[] addresses = ipAddress.Split(',');
                if (addresses.Length != 0)
                {
                    return addresses[0];
                }
            }

            // Used when the forwarding header is absent or empty, giving the address of the peer
            // that connected directly.
            return context.Request.ServerVariables["REMOTE_ADDR"];

        }
        public static String FirstCharToUpper(String input)
        {
            if (String.IsNullOrEmpty(input))
                throw new ArgumentException("ARGH!");
            // For "hello" this gives "H" + "ello" = "Hello"; ToUpper uses the current culture, and
            // the remaining characters are left unchanged.
            return input.First().ToString().ToUpper() + String.Join("", input.Skip(1));
        }

    }
}
