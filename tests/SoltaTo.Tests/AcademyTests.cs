/*
 * Runs the academy endpoints end to end against the running site shared through the "Site"
 * collection. Each test writes rows with Site.Post, reads them back with Site.GetJson, and for
 * registrations and password recovery also checks the mails the fixture captured. Rows stay in the
 * database between tests, so each test marks its own data with a fresh Guid or Site.NewNumber and
 * picks its row out of lists that may hold others. Register is the common first step: it posts a
 * registration with its details and takes the last row of GetLantaTra as the one just added.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, and Register relies on that when it reads
    /// back the last row.
    /// </summary>
    [Collection("Site")]
    public class AcademyTests
    {
        private readonly Site _site;

        public AcademyTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// The post must answer Site.Done before the list is read. The last row is only the new one
        /// if no other registration lands in between.
        /// </summary>
        private static JObject Register(object registration, object details)
        {
            Assert.Equal(Site.Done, (string)Site.Post("AddLantaTra", new { Obj = registration, DetailsObj = details }));
            return (JObject)((JArray)Site.GetJson("GetLantaTra")).Last;
        }

        [Fact]
        public void AddLantaTra_SubmittedGetsCredentialsIsActiveAndMailed()
        {
            string tag = Guid.NewGuid().ToString("N");
            var added = Register(
                new { Reg_Type = 1, Name = "Student " + tag, Email = $"s{tag}@example.com", DOB = "2010-05-01", IsSubmitted = true },
                new { FatherName = "Father " + tag, FatherEmail = $"f{tag}@example.com" });
            Assert.Equal("Student " + tag, (string)added["Name"]);
            Assert.True((bool)added["IsActive"]);
            // No user name was sent, so this 7-character value is one the site generated.
            Assert.Equal(7, ((string)added["UserName"]).Length);
            // The list answer leaves out the password, although the mail checked below carries it.
            Assert.Null(added["Password"]);
            // PersonalDetailsJSON holds the details object as a JSON string, so it is parsed a
            // second time.
            Assert.Equal("Father " + tag, (string)JObject.Parse((string)added["PersonalDetailsJSON"])["FatherName"]);

            foreach (string to in new[] { $"s{tag}@example.com", $"f{tag}@example.com" })
            {
                string mail = _site.Mail.To(to).Single();
                Assert.Contains("Subject: Academy Registration", mail);
                // The label and value are joined by &nbsp; in the mail body. The password must be
                // exactly seven word characters followed by whitespace, and {{7}} is the
                // interpolated-string escape for the regex quantifier {7}.
                Assert.Matches($"Username:-&nbsp;{added["UserName"]}&nbsp;Password:-&nbsp;\\w{{7}}\\s", mail);
            }
        }

        [Fact]
        public void LantaTraLogin_AnswersAnActiveRegistrationOnly()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            var added = Register(new { Reg_Type = 2, Name = "Pending", Email = $"p{tag}@example.com", UserName = "u" + tag, Password = "pw", IsSubmitted = false }, new { });
            // With IsSubmitted false the row starts inactive, so the login below must answer null.
            Assert.False((bool)added["IsActive"]);
            string login = $"Username=u{tag}&Password=pw&UserType=2";
            Assert.Equal(JValue.CreateNull(), Site.GetJson("LantaTraLogin", login));

            // The password is sent empty, yet the login with pw still works afterwards. So the
            // test expects an empty password to keep the stored one.
            var update = new { id = (int)added["id"], Reg_Type = 2, Name = "Active", Email = $"p{tag}@example.com", UserName = "u" + tag, Password = "", IsActive = true };
            Assert.Equal(Site.Done, (string)Site.Post("UpdateLantaTra", new { Obj = update }));
            var user = Site.GetJson("LantaTraLogin", login);
            Assert.Equal((int)added["id"], (int)user["id"]);
            Assert.Equal("Active", (string)user["Name"]);
            Assert.Equal(JValue.CreateNull(), Site.GetJson("LantaTraLogin", $"Username=u{tag}&Password=wrong&UserType=2"));

            Assert.Equal($"p{tag}@example.com", (string)Site.GetJson("GetBelnezoUserByIdandType", $"UserId={added["id"]}&UserType=2")["Email"]);
            // The same id with UserType 3 answers null, so the lookup matches on both id and type.
            Assert.Equal(JValue.CreateNull(), Site.GetJson("GetBelnezoUserByIdandType", $"UserId={added["id"]}&UserType=3"));

            var forgot = Site.GetJson("ForgotPassword", $"Username=u{tag}&Reg_Type=2");
            Assert.Null(forgot["Password"]);
            // By now this address holds two mails, and the last one is the recovery mail with the
            // stored password.
            Assert.Equal(2, _site.Mail.To($"p{tag}@example.com").Length);
            Assert.Contains("Password:-&nbsp;pw", _site.Mail.To($"p{tag}@example.com").Last());
            // The Username field also accepts the email address, and an unknown name answers null.
            Assert.Equal("u" + tag, (string)Site.GetJson("ForgotPassword", $"Username=p{tag}@example.com&Reg_Type=2")["UserName"]);
            Assert.Equal(JValue.CreateNull(), Site.GetJson("ForgotPassword", $"Username=nobody{tag}&Reg_Type=2"));
        }

        [Fact]
        public void Attendance_MarksTodayOnceAndLists()
        {
            int student = (int)Register(new { Reg_Type = 1, Name = "Marked " + Guid.NewGuid(), IsSubmitted = true }, new { })["id"];
            var row = ((JArray)Site.GetJson("GetStudentsForAttendance")).Single(s => (int)s["StudentID"] == student);
            // A newly registered student starts with a DayCount of 0.
            Assert.Equal(0, (int)row["DayCount"]);

            Assert.Equal(Site.Done, (string)Site.Post("AddStudentsAttendance", new { Obj = new { StudentID = student } }));
            // A second mark on the same day is refused with the generic error text.
            Assert.Equal("Error Occured, Parameters are not Valid or Data are Already Exists", (string)Site.Post("AddStudentsAttendance", new { Obj = new { StudentID = student } }));

            row = ((JArray)Site.GetJson("GetStudentsForAttendance")).Single(s => (int)s["StudentID"] == student);
            Assert.Equal(1, (int)row["DayCount"]);
            Assert.Equal(DateTime.Now.Date, (DateTime)row["Attendance_On"]);
            var days = (JArray)Site.GetJson("GetAttendanceByStudentsID", $"StudentID={student}");
            Assert.Equal(DateTime.Now.Date, (DateTime)days.Single()["Attendance_On"]);
        }

        [Fact]
        public void Reviews_AddAndListForOneStudent()
        {
            // A fresh number serves as the student id, since a review needs no registration first.
            int student = Site.NewNumber();
            Assert.Equal(Site.Done, (string)Site.Post("AddStudentsReview", new { Obj = new { StudentID = student, Rating = 4, Review = "Good" } }));
            var review = ((JArray)Site.GetJson("GetReviewByStudentID", $"Id={student}")).Single();
            Assert.Equal(4, (int)review["Rating"]);
            Assert.Equal("Good", (string)review["Review"]);
            // Id=0 lists the reviews of every student, so the new one must be among them.
            Assert.Contains((JArray)Site.GetJson("GetReviewByStudentID", "Id=0"), r => (int)r["StudentID"] == student);
        }

        [Fact]
        public void Enquiries_AddAndList()
        {
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            var enquiry = new { FullName = "Asker", EmailID = email, Contact = "1", Age = 12, LookingFor = "Math" };
            Assert.Equal(Site.Done, (string)Site.Post("AddEnquiries", new { Obj = enquiry }));
            // The Guid-built email picks this enquiry out of all stored enquiries.
            var stored = ((JArray)Site.GetJson("GetStudentsEnquiries")).Single(e => (string)e["EmailID"] == email);
            Assert.Equal("Asker", (string)stored["FullName"]);
            Assert.Equal(12, (int)stored["Age"]);
            Assert.Equal("Math", (string)stored["LookingFor"]);
        }

        [Fact]
        public void GetLatestAdvertisements_AnswersTheNewestActivePicture()
        {
            int client = Site.NewNumber();
            // The upload carries the result of Site.Login(client), because SavePhotos checks a
            // login kept in the session.
            Site.Upload(Site.Root + "/api/WebApi/SavePhotos", Site.Login(client));
            var picture = ((JArray)Site.GetJson("GetGalleryPictures", $"ClientID={client}")).Single();
            Assert.Equal((int)picture["id"], (int)Site.GetJson("GetLatestAdvertisements")["id"]);

            Site.Post("UpdateGalleryPictures", new { Obj = new { id = (int)picture["id"], IsActive = false } });
            // Once deactivated, the picture no longer counts as the newest active one, so a
            // different id is answered.
            Assert.NotEqual((int)picture["id"], (int)Site.GetJson("GetLatestAdvertisements")["id"]);
        }
    }
}
