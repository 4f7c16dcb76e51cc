/*
 * Runs the app's screens on seeded data through TestPhone commands such as tap, menu, back, pick
 * and show, and checks the text each screen renders and the ALERT and OPEN events it raises.
 * SignedIn seeds either sample data or a given MobileData with a stored student and starts the
 * phone already signed in, with no portal involved. Some checks go past the commands: they run on
 * the UI thread through PhonePlatform.Ui.Invoke to read Xamarin.Forms pages, set a list's
 * selection, change the culture or push pages that no tap opens.
 */
using System.Globalization;
using System.Linq;
using Common;
using HeadMaster.Models;
using HeadMaster.Pages;
using HeadMaster.ViewModels;
using HeadMaster.Views;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace HeadMaster.Tests
{
    /// <summary>The jobs run from the start command, on seeded data.</summary>
    public class ScreenTests
    {
        /// <summary>
        /// Seeding before the phone starts makes it open signed in. The data defaults to a fresh
        /// sample and the stored student to 1.
        /// </summary>
        static TestPhone SignedIn(MobileData data = null, int student = 1)
        {
            TestApp.Seed(data ?? TestApp.Sample(), student);
            return TestPhone.Start();
        }

        [Fact]
        public void NotSignedInShowsSignInOverTheLoadingPage()
        {
            // Clearing the data after start leaves nobody signed in, so the sign-in form covers
            // the loading page.
            TestApp.Start();
            TestApp.Data.ClearAll();
            var phone = TestPhone.Start();

            Assert.StartsWith("== Sign In ==", phone.Text);
            // Pages belong to the UI thread, so they are read inside Invoke.
            var root = PhonePlatform.Ui.Invoke(() => (RootPage)Application.Current.MainPage);
            var loading = Assert.IsType<LoadingPage>(((NavigationPage)root.Detail).CurrentPage);
            // The first child of the loading page is an activity indicator, and it is still
            // running under the sign-in form.
            Assert.True(((ActivityIndicator)((StackLayout)loading.Content).Children[0]).IsRunning);
        }

        [Fact]
        public void FeedRowsOpenTheirDetailPages()
        {
            var phone = SignedIn();
            Assert.Contains("== Ann Lee ==", phone.Text);
            // Feed rows are grouped under day headings.
            Assert.Contains("-- Tue - Sep 2, 2014", phone.Text);

            Assert.Contains("== Event ==", phone.Run("tap Open House"));
            Assert.Contains("== Ann Lee ==", phone.Run("back"));
            // A lesson plan row opens the Homework page, which lists its teacher.
            Assert.Contains("teacher | Walsh, Nora", phone.Run("tap Fractions"));
            Assert.Contains("== Homework ==", phone.Text);
            phone.Run("back");
            Assert.Contains("== School Announcement ==", phone.Run("tap Picture Day"));
            phone.Run("back");
            Assert.Contains("section | 8th Art", phone.Run("tap Art supplies"));
            Assert.Contains("== Class Announcement ==", phone.Text);
        }

        [Fact]
        public void MenuOpensEachScreenAndBillingNeedsParentInfo()
        {
            var phone = SignedIn();
            // Each pair is a menu item and a text its screen must show. The menu is opened again
            // before each tap.
            foreach (var (item, shows) in new[] { ("Events", "Open House"), ("Homework", "Fractions"), ("Academics", "8th Math | 91"),
                ("Attendance", "Daily | Absences: 1"), ("Billing", "== Billing =="), ("Account", "== Account =="), ("Feed", "Picture Day") })
            {
                Assert.Contains("== Menu ==", phone.Run("menu"));
                Assert.Contains(shows, phone.Run("tap " + item));
            }

            var sample = TestApp.Sample();
            // With no parent info the menu leaves out Billing, and Account takes number 6.
            sample.ParentInfo.Clear();
            phone = SignedIn(sample);
            var menu = phone.Run("menu");
            Assert.Contains("[6] Account", menu);
            Assert.DoesNotContain("Billing", menu);
        }

        [Fact]
        public void PickedStudentReloadsTheListAndIsKept()
        {
            var phone = SignedIn();
            // The user icon opens the student picker. Tapping a name selects that student and
            // shows a feed reloaded for them.
            var picker = phone.Run("tap (user.png)");
            Assert.Contains("== Select Student ==", picker);
            Assert.Contains("[1] Ann", picker);
            Assert.Contains("[2] Bob", picker);

            var feed = phone.Run("tap Bob");
            Assert.Contains("== Bob Lee ==", feed);
            Assert.Contains("Decimals", feed);
            Assert.DoesNotContain("Fractions", feed);

            // The pick carries over to other screens and to the stored selection.
            Assert.Contains("6th Math | 77", phone.Run("menu", "tap Academics"));
            Assert.Equal(2, TestApp.Students.SelectedStudentID);

            // A second tap, or a cleared selection, while the picker closes leaves the first pick.
            phone.Run("tap (user.png)");
            // Setting SelectedItem directly stands in for quick taps. The test expects only the
            // first pick to count while the picker closes: the later pick and the cleared
            // selection change nothing, so student 1 stays selected.
            PhonePlatform.Ui.Invoke(() =>
            {
                var list = ((PickStudentView)Screen.Current).ListView;
                var students = list.ItemsSource.Cast<Student>().ToList();
                list.SelectedItem = students.Single(i => i.StudentID == 1);
                list.SelectedItem = students.Single(i => i.StudentID == 2);
                list.SelectedItem = null;
            });
            Assert.Contains("8th Math | 91", phone.Run("show"));
            Assert.Equal(1, TestApp.Students.SelectedStudentID);
        }

        [Fact]
        public void AcademicsAndAttendanceRowsOpenTheirDetails()
        {
            var phone = SignedIn();
            var section = phone.Run("menu", "tap Academics", "tap 8th Math");
            Assert.Contains("teacher | Walsh, Nora", section);
            Assert.Contains("E-Mail | walsh@school.example", section);
            // The section page heads each term's grades with the grade for that term.
            Assert.Contains("-- 1st 9 Weeks: 91", section);
            Assert.Contains("Sep 03 | Fractions quiz | 95", section);

            var markings = phone.Run("menu", "tap Attendance", "tap Daily");
            Assert.Contains("-- October 2014", markings);
            Assert.Contains("Tardy | Thu Oct 2, 2014 Bus", markings);

            // Student 2 has no attendance, so the list shows only the placeholder row. Tapping it
            // opens no marking list, and a detail page built for student 2 has no items.
            Assert.Contains("No Information to Display", phone.Run("back", "tap (user.png)", "tap Bob"));
            Assert.Contains("== Bob Lee ==", phone.Run("tap No Information"));
            Assert.Empty(PhonePlatform.Ui.Invoke(() => new AttendanceDetailPage(2)).ViewModel.Items);
        }

        [Fact]
        public void BillingShowsBalancesAndPaymentPending()
        {
            var phone = SignedIn();
            var billing = phone.Run("menu", "tap Billing");
            Assert.Contains("12.50", billing);
            Assert.Contains("3.00", billing);
            Assert.Contains("Make Payment", billing);
            Assert.DoesNotContain("Payment Pending", billing);

            // Saving a payment dated now makes Billing show Payment Pending on the next visit.
            new Payment { LastPaymentDate = System.DateTime.UtcNow }.Save();
            Assert.Contains("Payment Pending", phone.Run("menu", "tap Billing"));

            // The server's balances use a dot, whatever the phone's culture.
            var culture = PhonePlatform.Ui.Invoke(() => CultureInfo.CurrentCulture);
            // CurrentCulture belongs to each thread, so it is set and restored on the UI thread
            // where the page formats. Under de-DE, a balance sent as 12.50 shows as 12,50.
            PhonePlatform.Ui.Invoke(() => CultureInfo.CurrentCulture = new CultureInfo("de-DE"));
            try
            {
                Assert.Contains("12,50", phone.Run("menu", "tap Billing"));
            }
            finally
            {
                // This runs in finally, so a failed assert does not leave later tests formatting
                // numbers with a comma.
                PhonePlatform.Ui.Invoke(() => CultureInfo.CurrentCulture = culture);
            }
        }

        [Fact]
        public void SignOutClearsDataAndKeepsTheUsernameOnlyWithRememberMe()
        {
            var settings = Resolver.Resolve<SettingsService>();
            // Both passes start with the same stored username. Only the pass with RememberMe on
            // keeps it on the sign-in form as entry 1 after sign out.
            foreach (var remember in new[] { true, false })
            {
                settings.Username = "parent1";
                settings.RememberMe = remember;
                var phone = SignedIn();
                var account = phone.Run("menu", "tap Account");
                Assert.Contains("Test Site", account);
                Assert.Contains("parent1", account);

                var signIn = phone.Run("tap Sign Out");
                Assert.StartsWith("== Sign In ==", signIn);
                Assert.False(TestApp.Data.HasData);
                Assert.Equal(remember, signIn.Contains("[1] parent1"));
            }
        }

        [Fact]
        public void FiveTapsOnTheVersionShowTheServerPicker()
        {
            var settings = Resolver.Resolve<SettingsService>();
            TestApp.Start();
            TestApp.Data.ClearAll();
            var phone = TestPhone.Start();
            Assert.DoesNotContain("Server", phone.Run("tap Version", "tap Version", "tap Version", "tap Version"));
            Assert.Contains("Server (Testing | Production)", phone.Run("tap Version"));
            // Picking a server saves it at once, then asks the user to sign out and in again.
            phone.Run("pick Server Testing");
            Assert.Equal("Testing", settings.Server);
            Assert.Contains("ALERT Confirm: Server set to Testing sign out and sign in to complete the switch [OK/Cancel]", phone.Events("ALERT"));

            phone = SignedIn();
            // The same five taps on the version work from the Account screen once signed in.
            phone.Run("menu", "tap Account", "tap Version", "tap Version", "tap Version", "tap Version", "tap Version", "pick Server Production");
            Assert.Equal("Production", settings.Server);
            Assert.Contains("ALERT Confirm: Server set to Production sign out and sign in to complete the switch [OK/Cancel]", phone.Events("ALERT"));
        }

        [Fact]
        public void UrlEmailAndPhoneRowsOpenTheirAddresses()
        {
            var phone = SignedIn();
            phone.Run("tap Open House", "tap url", "tap email", "tap phone");
            Assert.Equal(new[] { "OPEN http://school.example/open", "OPEN mailto:office@school.example", "OPEN tel:5551234" }, phone.Events("OPEN"));

            var sample = TestApp.Sample();
            // Without the colon after http the address is not opened, so no OPEN event is raised.
            sample.Events[0].URL = "http//school.example/open";
            phone = SignedIn(sample);
            phone.Run("tap Open House", "tap url");
            Assert.Empty(phone.Events("OPEN"));
        }

        [Fact]
        public void PagesWithoutARouteShowTheirRows()
        {
            var phone = SignedIn();
            // No tap in these tests opens AssignmentPage or DetailPage2, so they are pushed as
            // modal pages on the UI thread and read back with show.
            PhonePlatform.Ui.Invoke(() => Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPage(new AssignmentPage(900))));
            var assignment = phone.Run("show");
            Assert.Contains("== Assignment ==", assignment);
            Assert.Contains("type | Quiz", assignment);
            Assert.Contains("due | Wed Sep 3, 2014", assignment);

            // A DetailPage2 built on a lesson plan view model shows that plan's class and notes
            // rows.
            PhonePlatform.Ui.Invoke(() => Application.Current.MainPage.Navigation.PushModalAsync(new DetailPage2(new LessonPlanViewModel(300))));
            var lessonPlan = phone.Run("show");
            Assert.Contains("== Fractions ==", lessonPlan);
            Assert.Contains("class | Math 8", lessonPlan);
            Assert.Contains("notes | Page 12", lessonPlan);
        }
    }
}
