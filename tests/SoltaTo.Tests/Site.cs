using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoltaTo.Tests
{
    /// <summary>
    /// The running site (scripts/start) as its users call it. Before the first test it loads the
    /// rows no job writes (tests/seed.sql) and makes the first write after the start.
    /// </summary>
    public sealed class Site
    {
        public const string Root = "http://127.0.0.1:8080";
        public const string Service = Root + "/Business_Repositories/BL_Library_WB_Service.asmx/";
        public static readonly HttpClient Http = new HttpClient(new HttpClientHandler { UseCookies = false });
        public static readonly string RepoRoot = FindRoot();

        public const string Done = "Records Updated Successfully";
        public const string NotDone = "Error Occured, Parameters are not Valid or Data are Already Exists";

        /// <summary>The answer of Changed_Password made as the first write after the start.</summary>
        public readonly string FirstWrite;

        /// <summary>The mail the site sends.</summary>
        public readonly SmtpSink Mail = new SmtpSink();

        public Site()
        {
            Sql(File.ReadAllText(Path.Combine(RepoRoot, "tests", "seed.sql")));
            FirstWrite = (string)Post("Changed_Password", new { Obj = new { id = 9001, Password = "seed-old", Changed_Password = "seed-new" } })["message"];
        }

        private static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "scripts")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        /// <summary>Runs SQL as root through the socket scripts/start made.</summary>
        public static string Sql(string sql)
        {
            var info = new ProcessStartInfo("mariadb", $"--socket={RepoRoot}/.run/mysqld.sock -uroot -N soltato")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(info);
            process.StandardInput.Write(sql);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return output;
        }

        /// <summary>The raw body of a GET to a service method.</summary>
        public static string Raw(string method, string query = "")
        {
            return Http.GetStringAsync(Service + method + "?" + query).Result;
        }

        /// <summary>The "d" of a GET answer, without the JSONP parentheses.</summary>
        public static string Get(string method, string query = "")
        {
            return D(Raw(method, query));
        }

        /// <summary>The "d" of a GET answer, parsed as the JSON text it holds.</summary>
        public static JToken GetJson(string method, string query = "")
        {
            return JToken.Parse(Get(method, query));
        }

        /// <summary>The "d" of the answer to a POST of a JSON body to a service method.</summary>
        public static string PostText(string method, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return D(Http.PostAsync(Service + method, content).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The "d" of the answer to a POST, parsed as the JSON text it holds.</summary>
        public static JToken Post(string method, object body)
        {
            return JToken.Parse(PostText(method, body));
        }

        /// <summary>
        /// Logs in through UserLogin as a new login of client clientId and answers the cookies the
        /// front end then sends: the session and the login cookies.
        /// </summary>
        public static string Login(int clientId)
        {
            int id = NewNumber();
            Sql($"INSERT INTO Client_Login (id, Full_Name, Email, UserName, Password, ClientId, Status) VALUES ({id}, 'Uploader', 'u{id}@example.com', 'u{id}', 'pw', {clientId}, 1);");
            var response = Http.GetAsync(Service + $"UserLogin?UserName=u{id}&Password=pw").Result;
            string session = response.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith("ASP.NET_SessionId=")).Split(';')[0];
            return $"{session}; Uid={id}; U_Username=u{id}; U_UserType=u{id}; U_ClientID={clientId}";
        }

        /// <summary>POSTs a small file as multipart/form-data with the given cookies.</summary>
        public static string Upload(string url, string cookies, string fileName = "picture.png")
        {
            var form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(new byte[] { 137, 80, 78, 71 }), "file", fileName);
            var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = form };
            request.Headers.Add("Cookie", cookies);
            return Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>A number no earlier run used, for rows a test makes.</summary>
        public static int NewNumber()
        {
            return Math.Abs(Guid.NewGuid().GetHashCode() % 1000000) + 100000;
        }

        /// <summary>
        /// Checks a content list's branches on three seeded rows first, first + 1 (active) and
        /// first + 2 (inactive): all rows, IsWebRequest=1 (active only, and take where offered) and
        /// DetailsID (that row while active).
        /// </summary>
        public static void AssertListBranches(string method, int first, bool takes)
        {
            int[] Ids(string query) => GetJson(method, query)["message"].Select(c => (int)c["id"]).Where(id => id >= first && id <= first + 2).ToArray();
            Assert.Equal(new[] { first, first + 1, first + 2 }, Ids(""));
            Assert.Equal(new[] { first, first + 1 }, Ids("IsWebRequest=1"));
            if (takes)
            {
                Assert.Single(GetJson(method, "IsWebRequest=1&take=1")["message"]);
            }
            Assert.Equal(new[] { first + 1 }, Ids($"DetailsID={first + 1}"));
            Assert.Empty(Ids($"DetailsID={first + 2}"));
        }

        private static string D(string raw)
        {
            string json = raw.Substring(raw.IndexOf('(') + 1, raw.LastIndexOf(')') - raw.IndexOf('(') - 1);
            return (string)JObject.Parse(json)["d"];
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
