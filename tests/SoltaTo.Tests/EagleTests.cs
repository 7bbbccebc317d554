/*
 * Drives the site's Eagle service methods through the shared Site fixture and checks what each one
 * stores and answers. Each test keys its rows by a fresh number, a GUID name or a GUID email, so
 * it finds only its own rows. The blog test reads rows that Site loads from seed.sql before the
 * first test. Writes go through Site.Post or PostText, and reads go through Site.GetJson. These
 * helpers take the "d" string out of the service answer and, where asked, parse it as JSON.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    [Collection("Site")]
    public class EagleTests
    {
        /// <summary>
        /// The collection fixture. This class uses it only for its Mail sink, because every other
        /// Site member is static.
        /// </summary>
        private readonly Site _site;

        /// <summary>
        /// xUnit passes in the single Site instance of the "Site" collection, so the seed load and
        /// the SMTP sink start once for all tests.
        /// </summary>
        public EagleTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void ClientEnquiries_AddAndListOneClients()
        {
            // A fresh client id makes the later ClientID read hold just this enquiry, so Single()
            // holds.
            int client = Site.NewNumber();
            var enquiry = new { ClientID = client, FullName = "Asker", EmailID = "asker@example.com", Contact = "1", LookingFor = "Website" };
            Assert.Equal(Site.Done, (string)Site.Post("AddClientEnquiries", new { Obj = enquiry })["message"]);
            var stored = ((JArray)Site.GetJson("GetClientEnquiries", $"ClientID={client}")).Single();
            Assert.Equal("Website", (string)stored["LookingFor"]);
            Assert.Equal("asker@example.com", (string)stored["EmailID"]);
        }

        [Fact]
        public void SendPabalaMail_StoresAndMailsTheAttachmentOnlyWithAnEmail()
        {
            // A GUID address makes Mail.To match only the mail from this run.
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            Assert.Equal("1", (string)Site.GetJson("SendPabalaMail", $"Name=Pat&Email={email}&Phone=123"));
            string mail = _site.Mail.To(email).Single();
            Assert.Contains("Subject: LanleDor PA-BA-LA Formula", mail);
            Assert.Contains("filename=PABALA-Formula.txt", mail);
            // The enquiry made by SendPabalaMail is listed under ClientID 0.
            Assert.Contains((JArray)Site.GetJson("GetClientEnquiries", "ClientID=0"), e => (string)e["EmailID"] == email);

            // To("") matches every kept mail that contains "To: ", so it counts all mails so far.
            // The call with an empty Email must still answer "1" and leave that count unchanged.
            int sent = _site.Mail.To("").Length;
            Assert.Equal("1", (string)Site.GetJson("SendPabalaMail", "Name=Pat&Email=&Phone=123"));
            Assert.Equal(sent, _site.Mail.To("").Length);
        }

        [Fact]
        public void Packages_AddUpdateListWithFeaturesAndDelete()
        {
            string name = "Package " + Guid.NewGuid();
            // Posts the package with its feature list. Id 0 inserts a package, and an existing id
            // updates it. The answer is the bare "d" text.
            string Save(int id, string packageName, params string[] features) => Site.PostText("AddUpdateEaglePackages", new
            {
                Obj = new { id, PackageName = packageName, PackagePrice = 999.5 },
                Lstobj = features.Select(f => new { ItemType = "web", FeatureName = f }),
            });
            // Matches by suffix, because the update below renames the package to "Gold " plus the
            // name.
            JToken Find() => ((JArray)Site.GetJson("GetEaglePackages")).SingleOrDefault(p => ((string)p["PackageName"]).EndsWith(name));

            Assert.Equal(Site.Done, Save(0, name, "5 pages", "Basic SEO"));
            int id = (int)Find()["id"];
            Assert.Equal(999.5m, (decimal)Find()["PackagePrice"]);
            // The features come back in the order they were saved.
            Assert.Equal(new[] { "5 pages", "Basic SEO" }, ((JArray)Site.GetJson("GetEaglePackagesByID", $"PackageID={id}")).Select(f => (string)f["FeatureName"]));

            // Saving with one feature replaces the list, so the web view then shows only "10
            // pages".
            Assert.Equal(Site.Done, Save(id, "Gold " + name, "10 pages"));
            var package = ((JArray)Site.GetJson("GetNtEaglePacakgeForWebView")).Single(p => (int)p["id"] == id);
            Assert.Equal("Gold " + name, (string)package["PackageName"]);
            Assert.Equal("10 pages", (string)package["Features"].Single()["FeatureName"]);
            // An id with no row answers NotDone instead of inserting.
            Assert.Equal(Site.NotDone, Save(int.MaxValue, name, "x"));

            Assert.Equal(Site.Done, Site.PostText("DeleteEaglePackage", new { Obj = new { id } }));
            Assert.Null(Find());
            // A second delete of the same id finds no row and answers NotDone.
            Assert.Equal(Site.NotDone, Site.PostText("DeleteEaglePackage", new { Obj = new { id } }));
        }

        [Fact]
        public void Blogs_NewestOfTheClientAndByLink()
        {
            // Count=2 gives seeded client 9500's two newest blogs, newest first.
            var blogs = (JArray)Site.GetJson("GetEagleBlogs", "ClientID=9500&Count=2")["message"];
            Assert.Equal(new[] { "Seed Eagle New", "Seed Eagle Mid" }, blogs.Select(b => (string)b["Blog_Subject"]));

            var blog = Site.GetJson("GetEagleBlogsByLinkName", "Area=eagle&ArticleName=seed-eagle-mid&PostType=blog&ClientID=9500")["message"].Single();
            Assert.Equal(9502, (int)blog["id"]);
            Assert.Equal("Seed Eagle Title", (string)blog["page_title"]);
            Assert.Equal("eagle,seed", (string)blog["meta_keywords"]);
            Assert.Equal("seed-eagle-new", (string)Site.GetJson("GetSeoLink", "SeoID=9503&SeoSubject=blog&SeoTableName=Eagles_Blog"));
        }

        [Fact]
        public void Registrations_InsertUpdateDeleteAndList()
        {
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            // CommandName picks insert, update or delete on the one service method.
            string Command(object registration, string command) => Site.PostText("AddUpdateDeleteEagleRegistration", new { Obj = registration, CommandName = command });
            JToken Find() => Site.GetJson("GetEagleRegDetails")["message"].SingleOrDefault(r => (string)r["Email"] == email);

            Assert.Equal(Site.Done, Command(new { FullName = "Reg One", Gender = "F", DOB = "1990-01-01", Email = email, PAN = "ABCDE1234F", Nominee_Name = "N", Nominee_Age = 30 }, "Insert"));
            int id = (int)Find()["id"];
            Assert.Equal("ABCDE1234F", (string)Find()["PAN"]);
            // The update changes FullName and Nominee_Age, and both are read back below.
            Assert.Equal(Site.Done, Command(new { id, FullName = "Reg Two", Gender = "F", DOB = "1990-01-02", Email = email, Nominee_Age = 31 }, "Update"));
            Assert.Equal("Reg Two", (string)Find()["FullName"]);
            Assert.Equal(31, (int)Find()["Nominee_Age"]);
            Assert.Equal(Site.Done, Command(new { id }, "Delete"));
            Assert.Null(Find());
        }
    }
}
