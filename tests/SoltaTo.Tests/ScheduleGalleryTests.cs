/*
 * Covers schedules, career content, gallery pictures and gallery categories through the service
 * methods, and the picture upload through both the asmx method and the WebApi route. Uploads need
 * Site.Login first. Site.Login inserts a login row for the client, logs in, and returns the
 * session and login cookies. Those cookies are added to each request by hand, because the shared
 * HttpClient keeps no cookies. Pictures are stored under src/Uploads/Gallery, in a folder named by
 * the client id, or "Admin" for client 0. Most rows are keyed by Site.NewNumber or a GUID, so each
 * test lists only its own rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    /// <summary>
    /// Shares the one Site fixture, and runs one test at a time because the assembly disables test
    /// parallelization.
    /// </summary>
    [Collection("Site")]
    public class ScheduleGalleryTests
    {

        [Fact]
        public void Schedule_AddsListsActiveOnesUpdatesAndDeletes()
        {
            // Both schedules share this key, so GetSchedule by Scheduler_For lists just them in
            // insert order: Math, then Physics.
            int target = Site.NewNumber();
            foreach (string subject in new[] { "Math", "Physics" })
            {
                var schedule = new { Scheduler_For = target, Schedule_Date = "2026-12-20", Training_Time_From = "10:00", Training_Time_To = "11:00", Training_Subject = subject, Training_Description = "d" };
                Assert.Equal(Site.Done, Site.PostText("AddSchedule", new { Obj = schedule }));
            }
            // Status=0 lists every schedule for the key, and Status=1 lists only the active ones.
            var all = (JArray)Site.GetJson("GetSchedule", $"Status=0&Scheduler_For={target}");
            Assert.Equal(new[] { "Math", "Physics" }, all.Select(s => (string)s["Training_Subject"]));
            Assert.All(all, s => Assert.True((bool)s["IsActive"]));
            int math = (int)all[0]["id"], physics = (int)all[1]["id"];

            // Setting IsActive false on Math leaves only Physics in the Status=1 list.
            var update = new { id = math, Schedule_Date = "2026-12-22", Training_Time_From = "9:00", Training_Time_To = "9:30", Training_Subject = "Math II", Training_Description = "d", IsActive = false };
            Assert.Equal(Site.Done, Site.PostText("UpdateSchedule", new { Obj = update }));
            var active = (JArray)Site.GetJson("GetSchedule", $"Status=1&Scheduler_For={target}");
            Assert.Equal(new[] { physics }, active.Select(s => (int)s["id"]));

            Assert.Equal(Site.Done, Site.PostText("DeleteSchedule", new { Obj = new { id = physics } }));
            // Deleting the same row again answers NotDone.
            Assert.Equal(Site.NotDone, Site.PostText("DeleteSchedule", new { Obj = new { id = physics } }));
            var left = (JArray)Site.GetJson("GetSchedule", $"Status=0&Scheduler_For={target}");
            Assert.Equal("Math II", (string)left.Single()["Training_Subject"]);

            int crowd = Site.NewNumber();
            // 40 adds, up to ten at a time. Every add must answer Done, and all 40 rows must be
            // stored under the crowd key.
            var answers = Enumerable.Range(0, 40).AsParallel().WithDegreeOfParallelism(10).Select(i => Site.PostText("AddSchedule", new { Obj = new { Scheduler_For = crowd, Schedule_Date = "2026-12-21", Training_Subject = "S" + i } })).ToList();
            Assert.All(answers, answer => Assert.Equal(Site.Done, answer));
            Assert.Equal(40, ((JArray)Site.GetJson("GetSchedule", $"Status=0&Scheduler_For={crowd}")).Count);
        }

        [Fact]
        public void Career_AddsActiveListsUpdatesAndDeletes()
        {
            string subject = "Career " + Guid.NewGuid();
            Assert.Equal(Site.Done, (string)Site.Post("AddCareerContent", new { Obj = new { Career_Subject = subject, Description = "d" } }));
            var added = ((JArray)Site.GetJson("GetCareerContent", "IsActive=true")).Single(c => (string)c["Career_Subject"] == subject);
            // The add sets Added_Date to today's date.
            Assert.Equal(DateTime.Now.Date, ((DateTime)added["Added_Date"]).Date);

            // Setting IsActive false moves the row from the IsActive=true list to the
            // IsActive=false list.
            var update = new { id = (int)added["id"], Added_Date = "2026-01-02", Career_Subject = subject, Description = "changed", IsActive = false };
            Assert.Equal(Site.Done, (string)Site.Post("UpdateCareerContent", new { Obj = update }));
            Assert.DoesNotContain((JArray)Site.GetJson("GetCareerContent", "IsActive=true"), c => (string)c["Career_Subject"] == subject);
            var inactive = ((JArray)Site.GetJson("GetCareerContent", "IsActive=false")).Single(c => (string)c["Career_Subject"] == subject);
            Assert.Equal("changed", (string)inactive["Description"]);

            Assert.Equal(Site.Done, (string)Site.Post("DeleteCareerContent", new { Obj = new { id = (int)added["id"] } }));
            Assert.DoesNotContain((JArray)Site.GetJson("GetCareerContent", "IsActive=false"), c => (string)c["Career_Subject"] == subject);
        }

        [Fact]
        public void SavePhotos_WebApiStoresThePictureInTheLoggedInClientsFolder()
        {
            // Builds the WebApi reply, which is a JSON string holding the escaped object. For
            // example, Answer("x") gives "{\"d\":\"x\"}", including the outer quotes.
            string Answer(string text) => $"\"{{\\\"d\\\":\\\"{text}\\\"}}\"";
            const string webApi = Site.Root + "/api/WebApi/SavePhotos";
            int client = Site.NewNumber();
            // Returns the session cookie plus the U_ClientID and other login cookies that the
            // upload checks.
            string login = Site.Login(client);
            Assert.Equal(Answer(Site.Done), Site.Upload(webApi, login));
            var picture = ((JArray)Site.GetJson("GetGalleryPictures", $"ClientID={client}")).Single();
            string file = Path.Combine(Site.RepoRoot, "src", "Uploads", "Gallery", client.ToString(), (string)picture["ImageName"]);
            Assert.True(File.Exists(file));
            // The stored name starts with C_, then the client id, then a dash, for example
            // C_123456-.
            Assert.StartsWith($"C_{client}-", (string)picture["ImageName"]);
            Assert.True((bool)picture["IsActive"]);

            // A .txt file name is refused.
            Assert.Equal(Answer("Invalid File Type"), Site.Upload(webApi, login, "notes.txt"));
            // Only the client cookie is sent, with no session cookie, so the login is refused.
            Assert.Equal(Answer("Invalid Login"), Site.Upload(webApi, $"U_ClientID={client}"));
            // Logs out with the same session cookie, so the next upload with those cookies is
            // refused as well.
            var logout = new HttpRequestMessage(HttpMethod.Get, Site.Service + "Logout");
            logout.Headers.Add("Cookie", login + "; U_Name=Uploader");
            Site.Http.SendAsync(logout).Wait();
            Assert.Equal(Answer("Invalid Login"), Site.Upload(webApi, login));
            // Only the first upload stored a file, because every refused upload left the folder
            // unchanged.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(file)));

            // A client 0 login stores its picture in the Admin folder. Last() takes the newest
            // ClientID=0 picture.
            Site.Upload(webApi, Site.Login(0));
            var admin = ((JArray)Site.GetJson("GetGalleryPictures", "ClientID=0")).Last();
            Assert.True(File.Exists(Path.Combine(Site.RepoRoot, "src", "Uploads", "Gallery", "Admin", (string)admin["ImageName"])));
        }

        [Fact]
        public void GalleryPictures_AsmxUploadThenUpdateAndDelete()
        {
            int client = Site.NewNumber();
            string login = Site.Login(client);
            // The asmx answer is XML, so the text is checked between its angle brackets.
            Assert.Contains($">{Site.Done}<", Site.Upload(Site.Service + "SavePhotos", login));
            Assert.Contains(">Invalid File Type<", Site.Upload(Site.Service + "SavePhotos", login, "notes.txt"));
            Assert.Contains(">Invalid Login<", Site.Upload(Site.Service + "SavePhotos", $"U_ClientID={client}"));
            var picture = ((JArray)Site.GetJson("GetGalleryPictures", $"ClientID={client}")).Single();
            Assert.True(File.Exists(Path.Combine(Site.RepoRoot, "src", "Uploads", "Gallery", client.ToString(), (string)picture["ImageName"])));

            // Turns the picture inactive; the next read must show IsActive false.
            Assert.Equal(Site.Done, (string)Site.Post("UpdateGalleryPictures", new { Obj = new { id = (int)picture["id"], IsActive = false } }));
            Assert.False((bool)((JArray)Site.GetJson("GetGalleryPictures", $"ClientID={client}")).Single()["IsActive"]);
            Assert.Equal(Site.Done, (string)Site.Post("DeleteGalleryPictures", new { Obj = new { id = (int)picture["id"] } }));
            Assert.Empty((JArray)Site.GetJson("GetGalleryPictures", $"ClientID={client}"));
        }

        [Fact]
        public void GalleryCategories_InsertUpdateDeleteAndList()
        {
            int client = Site.NewNumber();
            // Adds the optional query to the ClientID filter and reads the "message" array.
            JArray Categories(string query) => (JArray)Site.GetJson("GetGalleryCategories", $"ClientID={client}{query}")["message"];
            // The body keys, ParentCategryID among them, are sent as the service reads them.
            string Command(object category, string command) => Site.PostText("InsertUpdateDelete_GalleryCategories", new { Obj = category, CommandName = command });

            Assert.Equal(Site.Done, Command(new { client_id = client, category_name = "Events" }, "Insert"));
            int parent = (int)Categories("").Single()["id"];
            Assert.Equal(Site.Done, Command(new { client_id = client, category_name = "Sports", ParentCategryID = parent }, "Insert"));
            Assert.Equal(Site.Done, Command(new { client_id = client, category_name = "Music", ParentCategryID = parent }, "Insert"));
            // Without ParentCategoryID only the top category is listed. Its FolderCount of 2
            // counts Sports and Music.
            Assert.Equal(2, (int)Categories("").Single()["FolderCount"]);

            // Lists the subcategories of the parent, and each one names its parent "Events".
            var subs = Categories($"&ParentCategoryID={parent}");
            Assert.All(subs, s => Assert.Equal("Events", (string)s["ParentCategoryName"]));
            int music = (int)subs.Single(s => (string)s["category_name"] == "Music")["id"];
            Assert.Equal(Site.Done, Command(new { id = music, client_id = client, category_name = "Dance", ParentCategryID = parent }, "Update"));
            // Delete needs only the id.
            Assert.Equal(Site.Done, Command(new { id = (int)subs.Single(s => (string)s["category_name"] == "Sports")["id"] }, "Delete"));
            Assert.Equal("Dance", (string)Categories($"&ParentCategoryID={parent}").Single()["category_name"]);
            // After Sports is deleted and Music is renamed to Dance, the count drops from 2 to 1.
            Assert.Equal(1, (int)Categories("").Single()["FolderCount"]);
        }

        [Fact]
        public void GetGalleryImagesByFolder_AnswersThatCategorysPictures()
        {
            // Reads the seeded client 9200 and its folder 9201.
            var pictures = (JArray)Site.GetJson("GetGalleryImagesByFolder", "ClientID=9200&FolderID=9201")["message"];
            Assert.Equal("seed-in-folder.png", (string)pictures.Single()["ImageName"]);
            Assert.Equal("Seed Folder", (string)pictures.Single()["CategoryName"]);
        }
    }
}
