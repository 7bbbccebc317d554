/*
 * Checks the read-only content endpoints of several client sites against seeded rows, plus the SEO
 * keyword tool, which writes and then removes its own rows. The module endpoints for the Lantavio
 * and Political sites share one shape, so AssertModules builds each method name from the site name
 * and is given the seeded id of an active row and of a hidden one. A unwraps answers whose rows
 * sit under the "a" key, while the other endpoints put theirs under "message".
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    [Collection("Site")]
    public class ContentTests
    {
        private static JArray A(string method, string query)
        {
            return (JArray)Site.GetJson(method, query)["a"];
        }

        private static void AssertModules(string site, int active, int hidden)
        {
            var activities = A($"GetActivities{site}Modules", "action_type=activities");
            Assert.Contains(activities, a => (int)a["id"] == active);
            // List endpoints leave out the hidden row, but the details call for its id below still
            // answers it.
            Assert.DoesNotContain(activities, a => (int)a["id"] == hidden);
            Assert.Equal($"Seed {site} Campaign", (string)A($"GetCampaigns{site}Modules", "action_type=campaigns").Single()["Campaign_Name"]);
            Assert.Equal($"seed-{site.ToLower()}.png", (string)A($"GetGallery{site}Modules", "action_type=gallery").Single()["ImageName"]);

            string details = $"Get{site}ModulesDetails";
            Assert.Equal($"Seed {site} Hidden", (string)A(details, $"action_type=activities&id={hidden}").Single()["Activity_Name"]);
            Assert.Equal(active, (int)A(details, $"action_type=campaigns&id={active}").Single()["id"]);
            Assert.Equal(active, (int)A(details, $"action_type=gallery&id={active}").Single()["id"]);
            // Site.Get gives the raw body, and an action_type other than the three known ones
            // answers an empty body.
            Assert.Equal("", Site.Get(details, $"action_type=other&id={active}"));
        }

        [Fact]
        public void LantavioModules_AnswerActiveRowsAndOneRowByType()
        {
            AssertModules("Lantavio", 9301, 9302);
        }

        [Fact]
        public void PoliticalModules_AnswerActiveRowsAndOneRowByType()
        {
            AssertModules("Political", 9311, 9312);
        }

        [Fact]
        public void MatrixCms_AnswersItsContentAndABlogByLink()
        {
            // The about content arrives as a JSON string inside "message", so it is parsed again.
            Assert.Equal("Seed about", (string)JObject.Parse((string)Site.GetJson("GetMatrixAboutContent")["message"])["About_Content"]);
            Assert.Equal("Seed Service", (string)Site.GetJson("GetMatrixServices")["message"].Single()["ServiceName"]);
            Assert.Equal("Seed Project", (string)Site.GetJson("GetMatrixPortfolio")["message"].Single()["ProjectName"]);
            Assert.Equal("Seed question?", (string)Site.GetJson("GetMatrixFAQ")["message"].Single()["FAQ_Ques"]);
            Assert.Equal("seed-matrix-blog", (string)Site.GetJson("GetMatrixBlogs")["message"].Single()["BlogSeoLink"]);

            // The blog is found by its SEO link name together with area, post type and client, and
            // comes with its page title and meta fields.
            var blog = Site.GetJson("GetMatrixBlogsByLinkName", "Area=matrix&ArticleName=seed-matrix-blog&PostType=blog&ClientID=9320")["message"].Single();
            Assert.Equal("Seed Matrix Blog", (string)blog["Blog_Subject"]);
            Assert.Equal("Seed Page Title", (string)blog["page_title"]);
            Assert.Equal("Seed description", (string)blog["meta_description"]);
            Assert.Equal("seed,keywords", (string)blog["meta_keywords"]);
        }

        [Fact]
        public void SeoTool_InsertUpdateDeleteAndLinks()
        {
            // A fresh client number keeps this test's SEO rows apart, so Single and Empty see only
            // them.
            int client = Site.NewNumber();
            JArray Keywords() => (JArray)Site.GetJson("GetSeoKeywords", $"SeoSub=page&ClientID={client}")["message"];
            string Command(object seo, string command) => Site.PostText("InsertUpdateDeleteSEO", new { Obj = seo, CommandName = command });

            Assert.Equal("Records Updated Successfully", Command(new { Client_Id = client, Seo_id = 1, Seo_subject = "page", AreaName = "home", Page_title = "First" }, "Insert"));
            int id = (int)Keywords().Single()["id"];
            Assert.Equal("Records Updated Successfully", Command(new { id, Client_Id = client, Seo_id = 1, Seo_subject = "page", AreaName = "home", Page_title = "Second" }, "Update"));
            Assert.Equal("Second", (string)Keywords().Single()["Page_title"]);
            // Keywords are filtered by subject as well as client, so "other" finds nothing.
            Assert.Empty((JArray)Site.GetJson("GetSeoKeywords", $"SeoSub=other&ClientID={client}")["message"]);
            Assert.Equal("Records Updated Successfully", Command(new { id }, "Delete"));
            Assert.Empty(Keywords());

            // GetSeoLink looks up the link of row 9321 in the named table, and an unknown table
            // answers an empty string.
            Assert.Equal("seed-matrix-blog", (string)Site.GetJson("GetSeoLink", "SeoID=9321&SeoSubject=blog&SeoTableName=Matrix_Blogs"));
            Assert.Equal("", (string)Site.GetJson("GetSeoLink", "SeoID=9321&SeoSubject=blog&SeoTableName=NoSuchTable"));
        }

        [Theory]
        [InlineData("GetEvvemexCourses", 9331)]
        [InlineData("GetExcellentCourses", 9341)]
        [InlineData("GetExcellentTeacherDetails", 9341)]
        [InlineData("GetExcellentTutorials", 9341)]
        public void Courses_AllActiveTakeAndDetails(string method, int first)
        {
            // Every course list here is passed true for the flag.
            Site.AssertListBranches(method, first, true);
        }

        [Fact]
        public void GetClientTestimonials_AnswersOneClients()
        {
            var testimonials = (JArray)Site.GetJson("GetClientTestimonials", "ClientID=9350")["message"];
            Assert.Equal("Seed Testimonial", (string)testimonials.Single()["TestimonialName"]);
        }
    }
}
