/*
 * Runs the Calverix endpoints for registration, login, FAQs, content lists, user administration
 * and teacher schedules against the shared site. Some checks rest on seeded rows: user 9401 is the
 * teacher "seed-teacher" with password tp, 9402 is "seed-bare" with bp, and 9403 is a user left
 * out of the active list. Rows the tests add carry a Guid in the phone, question or student name,
 * so a test can find its own row among those from other runs. The two helpers post a registration
 * with password pw and ask for a login, giving back the raw JSON answer.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SoltaTo.Tests
{
    [Collection("Site")]
    public class CalverixTests
    {

        private static JToken Register(string phone, int registeredFor)
        {
            return Site.Post("Calverix_UserRegistration", new { Obj = new { User_PhoneNo = phone, UserPassword = "pw", RegisteredFor = registeredFor } });
        }

        private static JToken Authenticate(string phone, string password)
        {
            return Site.GetJson("Calverix_UserAuthentication", $"UserName={phone}&Password={password}");
        }

        [Fact]
        public void VerifyUser_AnswersTheIdOfARegisteredPhone()
        {
            // The user id comes back in "message", and 0 means the phone is not registered.
            Assert.Equal(9401, (int)Site.GetJson("Calverix_VerifyUser", "UserPhoneNo=seed-teacher")["message"]);
            Assert.Equal(0, (int)Site.GetJson("Calverix_VerifyUser", "UserPhoneNo=unknown-" + Guid.NewGuid())["message"]);
        }

        [Fact]
        public void UserRegistration_StudentTeacherAndTakenPhone()
        {
            var student = Register("s-" + Guid.NewGuid(), 1);
            Assert.StartsWith("You are registered successfully as a Student", (string)student["Message"]);
            Assert.Equal(1, (int)student["Status"]);

            string phone = "t-" + Guid.NewGuid();
            var teacher = Register(phone, 2);
            Assert.StartsWith("You are registered successfully as a Teacher", (string)teacher["Message"]);
            Assert.Equal(phone, (string)teacher["Result"]["User_PhoneNo"]);
            // A teacher registration reports Status true in its Result, whereas the student
            // registered in the next test is still inactive.
            Assert.True((bool)teacher["Result"]["Status"]);
            Assert.Equal((int)teacher["Result"]["id"], (int)Site.GetJson("Calverix_VerifyUser", "UserPhoneNo=" + phone)["message"]);

            Assert.Equal(3, (int)Register(phone, 2)["Status"]);
        }

        [Fact]
        public void UserAuthentication_ActiveInactiveAndWrongPassword()
        {
            var teacher = Authenticate("seed-teacher", "tp");
            Assert.Equal(9401, (int)teacher["Result"]["id"]);
            // UserFoundIncomplete is 1 for the seeded teacher and 0 for seed-bare. AptutudeFound,
            // spelled as the answer spells it, is 1 for the teacher.
            Assert.Equal(1, (int)teacher["UserFoundIncomplete"]);
            Assert.Equal(1, (int)teacher["AptutudeFound"]);
            var bare = Authenticate("seed-bare", "bp");
            Assert.Equal(9402, (int)bare["Result"]["id"]);
            Assert.Equal(0, (int)bare["UserFoundIncomplete"]);

            string phone = "s-" + Guid.NewGuid();
            Register(phone, 1);
            // A student registration stays inactive until an admin activates it (see
            // Admin_ListsActivatesAndDeletesUsers), so its login gets this message instead of a
            // Result.
            Assert.Equal($"Your account {phone} is currently inactive, kindly contact website admin", (string)Authenticate(phone, "pw")["Message"]);
            Assert.Equal("Username or Password is incorrect", (string)Authenticate("seed-teacher", "wrong")["Message"]);
        }

        [Fact]
        public void Faq_InsertUpdateDeleteAndActiveForTheWeb()
        {
            string tag = Guid.NewGuid().ToString();
            string Command(object faq, string command) => Site.PostText("Calverix_InsertUpdateDeleteFAQ", new { Obj = faq, CommandName = command });
            // SingleOrDefault gives null when the question is absent and throws on two matches,
            // which the Guid tag rules out.
            JToken Find(string query, string question) => Site.GetJson("Calverix_FAQ", query)["message"].SingleOrDefault(f => (string)f["FAQ_Question"] == question);

            Assert.Equal(Site.Done, Command(new { FAQ_Type = 1, FAQ_Question = "on " + tag, FAQ_Answer = "a", Status = true }, "Insert"));
            Assert.Equal(Site.Done, Command(new { FAQ_Type = 1, FAQ_Question = "off " + tag, FAQ_Answer = "a", Status = false }, "Insert"));
            Assert.NotNull(Find("", "off " + tag));
            // Without IsWebRequest every FAQ is listed. With IsWebRequest=1 the inactive one drops
            // out, so its id is taken from the active one.
            Assert.Null(Find("IsWebRequest=1", "off " + tag));
            int id = (int)Find("IsWebRequest=1", "on " + tag)["id"];

            Assert.Equal(Site.Done, Command(new { id, FAQ_Type = 2, FAQ_Question = "changed " + tag, FAQ_Answer = "b", Status = true }, "Update"));
            Assert.Equal("b", (string)Find("", "changed " + tag)["FAQ_Answer"]);
            // Delete needs only the id.
            Assert.Equal(Site.Done, Command(new { id }, "Delete"));
            Assert.Null(Find("", "changed " + tag));
        }

        [Theory]
        [InlineData("GetCalverixCourses", 9411, true)]
        [InlineData("GetCalverixBlogs", 9411, true)]
        [InlineData("GetCalverixAptitude", 9401, false)]
        public void Content_AllActiveTakeAndDetails(string method, int first, bool takes)
        {
            // Each list is passed its first seeded id and a flag. GetCalverixAptitude is the one
            // case passed false.
            Site.AssertListBranches(method, first, takes);
        }

        [Fact]
        public void Users_ActiveListProfileAndAptitudeTest()
        {
            var active = Site.GetJson("Calverix_GetActiveUserList", "RegisterFor=2")["message"];
            Assert.Equal("Seed Teacher", (string)active.Single(u => (int)u["id"] == 9401)["Full_Name"]);
            // The inactive seeded user 9403 is left out of the active list.
            Assert.DoesNotContain(active, u => (int)u["id"] == 9403);

            var profile = Site.GetJson("Calverix_GetUserProfileByUserID", "UserID=9401");
            Assert.Equal("seed-teacher", (string)profile["message"]["User_PhoneNo"]);
            // The profile answer splits into "message" for the account and "Details" for the
            // personal data.
            Assert.Equal("Seed Teacher", (string)profile["Details"]["Full_Name"]);

            var test = Site.GetJson("Get_TeacherAptitudeTest", "UserID=9401")["message"].Single();
            Assert.Equal("Seed question 1", (string)test["AptitudeQuestion"]);
            Assert.Equal("Seed answer", (string)test["Answer"]);
        }

        [Fact]
        public void Admin_ListsActivatesAndDeletesUsers()
        {
            string phone = "s-" + Guid.NewGuid();
            Register(phone, 1);
            var user = Site.GetJson("Calverix_GetUsersList_Admin")["message"].Single(u => (string)u["User_PhoneNo"] == phone);
            Assert.False((bool)user["Status"]);
            // The admin list leaves out UserPassword.
            Assert.Null(user["UserPassword"]);

            Assert.Equal(Site.Done, (string)Site.Post("Calverix_UpdateUser_Admin", new { Obj = new { id = (int)user["id"], Status = true } })["message"]);
            // After activation the same phone and pw log in and give this user's id.
            Assert.Equal((int)user["id"], (int)Authenticate(phone, "pw")["Result"]["id"]);
            Assert.Equal(Site.Done, (string)Site.Post("Calverix_DeleteUser_Admin", new { Obj = new { id = (int)user["id"] } })["message"]);
            // After deletion VerifyUser answers 0, as for a phone never registered.
            Assert.Equal(0, (int)Site.GetJson("Calverix_VerifyUser", "UserPhoneNo=" + phone)["message"]);
        }

        [Fact]
        public void TeacherSchedule_InsertUpdateDetailsOrFlagsAndDelete()
        {
            string student = "Student " + Guid.NewGuid();
            string Command(object batch, string command, int updateType = 0) =>
                (string)Site.Post("Calverix_InsertUpdateDelete_TeacherSchedule", new { Obj = batch, Command = command, UpdateType = updateType })["message"];
            // EndsWith keeps finding the batch after the update renames it to "New " + student.
            JToken Batch() => Site.GetJson("Get_CalverixTeacherSchedule", "UserID=9401")["message"].SingleOrDefault(b => ((string)b["Batch_Student_Name"]).EndsWith(student));

            Assert.Equal(Site.Done, Command(new { UserID = 9401, Batch_Schedule_Date = "2026-12-20", Batch_Timings = "10-11", Batch_Student_Name = student, Batch_Place_Address = "Home" }, "Insert"));
            var batch = Batch();
            // The name and email come from the teacher's profile, since the insert sent only
            // UserID 9401.
            Assert.Equal("Seed Teacher", (string)batch["Full_Name"]);
            Assert.Equal("seed.teacher@example.com", (string)batch["EmailID"]);
            int id = (int)batch["id"];

            Assert.Equal(Site.Done, Command(new { id, Batch_Schedule_Date = "2026-12-21", Batch_Timings = "11-12", Batch_Student_Name = "New " + student, Batch_Place_Address = "School", IsBatchAttained = true }, "Update"));
            batch = Batch();
            Assert.Equal("11-12", (string)batch["Batch_Timings"]);
            // A full update (UpdateType 0) rewrote the date, timings, name and place, but
            // IsBatchAttained stayed false although true was sent.
            Assert.False((bool)batch["IsBatchAttained"]);

            // UpdateType 1 writes only the flags. So "ignored" never reaches Batch_Timings, the
            // two flags sent become true, and IsPaymentReceived_By_Teacher, which was not sent,
            // stays false.
            Assert.Equal(Site.Done, Command(new { id, Batch_Timings = "ignored", IsBatchAttained = true, IsPaymentCleared = true }, "Update", 1));
            batch = Batch();
            Assert.Equal("11-12", (string)batch["Batch_Timings"]);
            Assert.True((bool)batch["IsBatchAttained"]);
            Assert.True((bool)batch["IsPaymentCleared"]);
            Assert.False((bool)batch["IsPaymentReceived_By_Teacher"]);

            Assert.Equal(Site.Done, Command(new { id }, "Delete"));
            Assert.Null(Batch());
        }
    }
}
