/*
 * Checks the core service behaviour against the shared site: JSONP wrapping, the Web API values
 * with their CORS headers, the two logins, password change, client users, menu tabs and logout
 * cookies. Most calls go through the Site helpers. The tests that need exact headers build their
 * HttpRequestMessage by hand and send it with Site.Http. Seeded rows include the user 9003
 * "seeduser", the inactive "seedoff", the admin 9001 "seedadmin" and the menu tabs of client 7.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    [Collection("Site")]
    public class CoreTests
    {
        private readonly Site _site;

        public CoreTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void Jsonp_WrapsInAValidCallbackOnly()
        {
            // A well-formed callback name is written before the {"d": ...} answer.
            Assert.StartsWith("app.cb_1({\"d\":", Site.Raw("GetClients", "callback=app.cb_1"));
            // The callback "alert(1)//" is dropped, leaving only the parentheses around the
            // answer.
            Assert.StartsWith("({\"d\":", Site.Raw("GetClients", "callback=" + Uri.EscapeDataString("alert(1)//")));
        }

        [Fact]
        public void WebApi_AnswersItsValuesAndCorsForItsOriginOnly()
        {
            Assert.Equal("[\"value1\",\"value2\"]", Site.Http.GetStringAsync(Site.Root + "/api/WebApi/Get").Result);
            Assert.Equal("\"value\"", Site.Http.GetStringAsync(Site.Root + "/api/WebApi/Get/5").Result);

            HttpResponseMessage Call(HttpMethod method, string origin)
            {
                var request = new HttpRequestMessage(method, Site.Root + "/api/WebApi/Get");
                request.Headers.Add("Origin", origin);
                return Site.Http.SendAsync(request).Result;
            }
            // This origin is in the controller's allowed list, so it is echoed back in
            // Access-Control-Allow-Origin. Any other origin gets no such header.
            var allowed = Call(HttpMethod.Get, "http://localhost:2201");
            Assert.Equal("http://localhost:2201", allowed.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.False(Call(HttpMethod.Get, "http://other.example").Headers.Contains("Access-Control-Allow-Origin"));
            // Only an OPTIONS request also carries the allowed methods, here "get,post".
            var preflight = Call(HttpMethod.Options, "http://localhost:2201");
            Assert.Equal("get,post", preflight.Headers.GetValues("Access-Control-Allow-Methods").Single());
        }

        [Fact]
        public void UserLogin_AnswersAnActiveLoginOnly()
        {
            var login = Site.GetJson("UserLogin", "UserName=seed.user@example.com&Password=seed-pw");
            Assert.Equal("Valid", (string)login["status"]);
            Assert.Equal("9003", (string)login["id"]);
            Assert.Equal("Seed User", (string)login["UName"]);
            Assert.Equal("8", (string)login["CID"]);
            // A login works by email or by user name, and both give id 9003.
            Assert.Equal("9003", (string)Site.GetJson("UserLogin", "UserName=seeduser&Password=seed-pw")["id"]);

            const string invalid = "Invalid Username or Password or Maybe Inactive";
            Assert.Equal(invalid, (string)Site.GetJson("UserLogin", "UserName=seeduser&Password=wrong")["status"]);
            // A wrong password and an inactive account get the same status text.
            Assert.Equal(invalid, (string)Site.GetJson("UserLogin", "UserName=seedoff&Password=seed-off")["status"]);
        }

        [Fact]
        public void ChangedPassword_ChangesOnlyWithTheCurrentPassword()
        {
            // FirstWrite holds an answer the fixture got before the tests ran. After it, seedadmin
            // logs in with seed-new.
            Assert.Equal("Records Updated Successfully", _site.FirstWrite);
            Assert.Equal("Valid", (string)Site.GetJson("UserLogin", "UserName=seedadmin&Password=seed-new")["status"]);

            var wrong = Site.Post("Changed_Password", new { Obj = new { id = 9001, Password = "not-it", Changed_Password = "x" } });
            // A wrong current password is refused, and the login that follows shows the password
            // is unchanged.
            Assert.Equal("Error Occured, Parameters are not Valid or Data are Already Exists", (string)wrong["message"]);
            Assert.Equal("Valid", (string)Site.GetJson("UserLogin", "UserName=seedadmin&Password=seed-new")["status"]);
        }

        [Fact]
        public void ClientCommunity_AddsLogsInAndLists()
        {
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            var user = new { Full_Name = "Test Member", Email = email, Contact = "555", UserName = "member", Password = "pw", Login_For = 31 };
            Assert.Equal("Records Updated Successfully", (string)Site.Post("InsertUsers", new { Obj = user }));

            var login = Site.GetJson("Client_UserLogin", "UserName=" + email + "&Password=pw");
            Assert.Equal("Valid", (string)login["status"]);
            Assert.Equal("Test Member", (string)login["UName"]);
            Assert.Equal("Invalid Username or Password or Maybe Inactive", (string)Site.GetJson("Client_UserLogin", "UserName=" + email + "&Password=no")["status"]);

            var users = (JArray)Site.GetJson("GetClientUsers", "Login_For=31");
            Assert.Contains(users, u => (string)u["Email"] == email);
            // Login_For=31 lists only that group and never includes passwords, while Login_For=0
            // lists users of every group.
            Assert.All(users, u => Assert.Equal(31, (int)u["Login_For"]));
            Assert.All(users, u => Assert.Null((string)u["Password"]));
            var everyone = (JArray)Site.GetJson("GetClientUsers", "Login_For=0");
            Assert.Contains(everyone, u => (string)u["Email"] == email);
            Assert.Contains(everyone, u => (string)u["Email"] == "seed.member@example.com");
            Assert.Contains((JArray)Site.GetJson("GetClients"), c => (string)c["InstituteName"] == "Seed Institute");
        }

        [Fact]
        public void GetMenuTabs_AnswersTheClientsTabsById()
        {
            var tabs = (JArray)Site.GetJson("GetMenuTabs", "ClientId=7");
            // Ids above 9000 are the seeded tabs, so other tabs of client 7 do not affect the
            // comparison, and the order 9101, 9103 is checked as well.
            Assert.Equal(new[] { 9101, 9103 }, tabs.Select(t => (int)t["id"]).Where(id => id > 9000));
            Assert.All(tabs, t => Assert.Equal(7, (int)t["ClientId"]));
        }

        [Fact]
        public void Logout_ExpiresTheLoginCookies()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, Site.Service + "Logout");
            request.Headers.Add("Cookie", "Uid=1; U_Name=A; U_Username=a; U_UserType=1");
            var response = Site.Http.SendAsync(request).Result;
            // The quotes arrive escaped because the "d" value is a JSON string that holds the
            // status object.
            Assert.Contains("\\\"status\\\":\\\"Valid\\\"", response.Content.ReadAsStringAsync().Result);
            var cookies = response.Headers.GetValues("Set-Cookie").ToList();
            foreach (string name in new[] { "Uid", "U_Name", "U_Username", "U_UserType" })
            {
                // Each login cookie is sent back empty with an expiry, so the browser drops it.
                Assert.Contains(cookies, c => c.StartsWith(name + "=;") && c.Contains("expires="));
            }

            // Without the login cookies, Logout answers Invalid.
            Assert.Equal("Invalid", (string)Site.GetJson("Logout")["status"]);
        }
    }
}
