/*
 * Wraps responses for any path containing BL_Library_WB_Service.asmx in a JSONP call. At
 * BeginRequest it defaults a missing content type to JSON and writes the callback name and an
 * opening parenthesis. At EndRequest it writes the closing parenthesis, so the service output
 * lands between them. A callback that fails the length or pattern check becomes an empty name,
 * leaving only a parenthesised body.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace SoltaTo
{
    public class MyModule1 : IHttpModule
    {
        #region Members

        private const string JSON_CONTENT_TYPE = "application/json; charset=utf-8";

        /// <summary>
        /// Accepts dotted JavaScript identifiers such as cb_1 or app.handlers.done, and rejects
        /// anything containing brackets, spaces or quotes.
        /// </summary>
        private static readonly Regex CallbackNamePattern = new Regex(
            @"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$",
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #endregion

        #region Event Handlers

        public void OnLogRequest(Object source, EventArgs e)
        {
        }

        #endregion
        #region IHttpModule Members

        public void Dispose()
        {
        }

        public void Init(HttpApplication app)
        {
            // Both handlers run on every request and each one filters by path itself.
            app.BeginRequest += new EventHandler(OnBeginRequest);
            app.EndRequest += new EventHandler(OnEndRequest);
        }



        public void OnBeginRequest(Object sender, EventArgs e)
        {

            HttpApplication application = (HttpApplication)sender;

            if (application.Request.Url.AbsolutePath.Contains("BL_Library_WB_Service.asmx"))
            {
                // Only a missing content type is replaced, so the ASMX service treats the call as
                // JSON. A content type supplied by the caller is left unchanged.
                if (String.IsNullOrEmpty(application.Context.Request.ContentType))
                {
                    application.Context.Request.ContentType = JSON_CONTENT_TYPE;
                }

                // Request.Params searches the query string, form, cookies and server variables, so
                // the callback may come from any of them.
                application.Context.Response.Write(GetCallbackName(application.Context.Request.Params["callback"]) + "(");
            }
        }

        private static string GetCallbackName(string callback)
        {
            // Null, empty, longer than 256 characters and non-matching names all return an empty
            // string. For example, "cb(1)" fails the pattern.
            if (String.IsNullOrEmpty(callback) || callback.Length > 256 || !CallbackNamePattern.IsMatch(callback))
            {
                return String.Empty;
            }
            return callback;
        }
        void OnEndRequest(Object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;
            if (application.Request.Url.AbsolutePath.Contains("BL_Library_WB_Service.asmx"))
            {
                // Uses the same path test as OnBeginRequest, so every opening parenthesis written
                // there gets its closing one here.
                application.Context.Response.Write(")");
            }
        }

        #endregion
    }
}
