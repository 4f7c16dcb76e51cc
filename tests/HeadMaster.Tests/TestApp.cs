/*
 * Gives the tests one app per process. A module initializer moves the app's data folder to a new
 * temporary folder before any test runs. Start then brings up the phone platform and the app, and
 * Seed writes the session, the downloaded payload and the selected student into that shared
 * storage. Data and Students look their services up in the app's resolver, so they only work after
 * Start. Sample builds the small payload most tests seed, and the Seed overload turns it into the
 * JSON text a download would leave behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Common;
using HeadMaster;
using HeadMaster.Core.Services;
using HeadMaster.Models;
using Newtonsoft.Json;
using Phone;
using Xamarin.Forms;
using Xunit;

// The app's services are process-wide singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeadMaster.Tests
{
    /// <summary>
    /// Starts the stand-in platform once, with the app's data folder in a temporary folder, and
    /// seeds the stored session and data as a download stores them.
    /// </summary>
    public static class TestApp
    {
        /// <summary>
        /// Runs once when the test assembly loads, before any test. A new GUID for each run keeps
        /// files stored by earlier runs out of this one.
        /// </summary>
        [ModuleInitializer]
        internal static void MoveDataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "headmaster-tests-" + Guid.NewGuid().ToString("N"));
            // Set before any app code runs, so the data folder is already in place when the app
            // first reads it.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            // The portal and the app share this process's thread pool; a starved pool would hold
            // replies back past the screen's quiet time.
            System.Threading.ThreadPool.SetMinThreads(16, 16);
        }

        /// <summary>
        /// Called by every Seed and by TestPhone.Start, so it can run many times in one process.
        /// The platform comes up first, and the app is then initialized from its own assembly.
        /// </summary>
        public static void Start()
        {
            PhonePlatform.Init();
            App.Init(typeof(App).Assembly);
        }

        /// <summary>
        /// Resolved anew on each read, since nothing is cached here. It only works once Start has
        /// run.
        /// </summary>
        public static DataContext Data => Resolver.Resolve<DataContext>();

        public static StudentService Students => Resolver.Resolve<StudentService>();

        /// <summary>Stores a session and the given payload, and selects the given student.</summary>
        public static void Seed(string json, int selectedStudentID = 0)
        {
            // Start comes first so that the resolver can hand out the DataContext and the settings
            // service used below.
            Start();
            Data.SetSession(new MobileSession { Token = "token", SiteName = "Test Site" });
            // Stored under the same file name on every call, so this replaces the payload seeded
            // by the previous test.
            DependencyService.Get<ISaveAndLoad>().SaveText("HeadMaster_MobileData.json", json);
            // Clears any payment saved by an earlier test. Storage is shared across the process,
            // so a leftover payment could turn IsPaymentPending on in a later test.
            Payment.Delete();
            // Stored as text, so the default 0 is saved as "0". The sample's students are 1 and 2.
            Resolver.Resolve<SettingsService>().Set("previousselectedstudentid", selectedStudentID.ToString());
        }

        /// <summary>
        /// Serialized with Json.NET's default settings and then stored through the string overload
        /// above.
        /// </summary>
        public static void Seed(MobileData data, int selectedStudentID = 0) =>
            Seed(JsonConvert.SerializeObject(data), selectedStudentID);

        /// <summary>
        /// Two children: Ann (1) in Math (class 10, section 100) and Art (class 20, section 200),
        /// Bob (2) in Math (class 10, section 101). Dates are Unix seconds in September 2014.
        /// </summary>
        public static MobileData Sample()
        {
            // Bob is listed before Ann, out of ID order, and lesson plan 300 appears twice with
            // identical fields. The Picture Day announcement has ClassID -1, while the Art
            // supplies one has 20, Ann's Art class. The billing test sets HasBilling and
            // HasHMLunch to -1 to turn them on. Here they start at 0, so in this sample only the
            // Balance row makes billing and lunch show.
            return new MobileData
            {
                Info = new List<Info> { new Info { LastUploaded = 1410000000 } },
                School = new List<School> { new School { SchoolName = "Test School", ShowClassAttendance = -1, HasBilling = 0, HasHMLunch = 0 } },
                ColorThemes = new List<ColorTheme> { new ColorTheme() },
                Students = new List<Student>
                {
                    new Student { StudentID = 2, FirstName = "Bob", LastName = "Lee" },
                    new Student { StudentID = 1, FirstName = "Annabel", LastName = "Lee", Preferred = "Ann" },
                },
                Sections = new List<Section>
                {
                    new Section { StudentID = 1, ClassID = 10, SectionID = 100, ClassName = "Math 8", SubjectName = "Math", SectionName = "8th Math", TeacherName = "Walsh, Nora", PeriodGrade = "91", EmailAddress = "walsh@school.example" },
                    new Section { StudentID = 1, ClassID = 20, SectionID = 200, ClassName = "Art 8", SubjectName = "Art", SectionName = "8th Art", TeacherName = "Hayes, Lydia", PeriodGrade = "88" },
                    new Section { StudentID = 2, ClassID = 10, SectionID = 101, ClassName = "Math 6", SubjectName = "Math", SectionName = "6th Math", TeacherName = "Walsh, Nora", PeriodGrade = "77" },
                },
                PeriodGrades = new List<PeriodGrade>
                {
                    new PeriodGrade { StudentID = 1, SectionID = 100, PeriodID = 5, PeriodName = "1st 9 Weeks", Grade = "91" },
                },
                Assignments = new List<Assignment>
                {
                    new Assignment { AssignmentID = 900, StudentID = 1, SectionID = 100, ClassID = 10, PeriodID = 5, AssignmentName = "Fractions quiz", AssignmentType = "Quiz", Grade = "95", DueDate = 1409702400 },
                },
                LessonPlans = new List<LessonPlan>
                {
                    new LessonPlan { LessonPlanID = 300, SectionID = 100, Date = 1409616000, Title = "Fractions", HomeWork = "Page 12", URL = "http://school.example/fractions" },
                    new LessonPlan { LessonPlanID = 300, SectionID = 100, Date = 1409616000, Title = "Fractions", HomeWork = "Page 12", URL = "http://school.example/fractions" },
                    new LessonPlan { LessonPlanID = 301, SectionID = 101, Date = 1409702400, Title = "Decimals", HomeWork = "Page 30" },
                },
                Announcements = new List<Announcement>
                {
                    new Announcement { AnnouncementID = 500, ClassID = -1, PublishedDate = 1409529600, Title = "Picture Day", Description = "Smile" },
                    new Announcement { AnnouncementID = 501, ClassID = 20, StudentID = 1, PublishedDate = 1409788800, Title = "Art supplies", Description = "Bring brushes" },
                },
                Events = new List<Event>
                {
                    new Event { EventID = 700, EventDate = 1409875200, Title = "Open House", Category = "School", Description = "All welcome", URL = "http://school.example/open", ContactName = "Office", ContactEMail = "office@school.example", ContactPhone = "5551234" },
                },
                DailyAttend = new List<DailyAttend>
                {
                    new DailyAttend { StudentID = 1, Date = 1409616000, Mark = "Absent Excused", Notes = "Sick" },
                    new DailyAttend { StudentID = 1, Date = 1412208000, Mark = "Tardy", Notes = "Bus" },
                },
                ClassAttend = new List<ClassAttend>
                {
                    new ClassAttend { StudentID = 1, ClassID = 20, Date = 1409702400, Mark = "ABSENT", Notes = "" },
                },
                Mint = new List<Mint> { new Mint { isMintActive = 1, isVanco = 1 } },
                Balance = new List<Balance> { new Balance { UserID = 9, CurrentBalance = "12.5", CafeteriaBalance = "3" } },
                ParentInfo = new List<ParentInfo> { new ParentInfo { ParentID = 9, FirstName = "Pat", LastName = "Lee" } },
            };
        }
    }
}
