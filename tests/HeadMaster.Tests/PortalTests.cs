/*
 * Drives the app through phone commands against a running portal: a sign-in that opens the feed
 * and keeps credentials, portal error messages shown as alerts, the site-number retry for a
 * username at two schools, a failed download, refresh by upload stamp, and the billing nonce. Each
 * test opens its own TestPortal in a using block, so it is disposed when the test ends.
 * SignInScreen puts each flow on the sign-in form first.
 */
using System.Linq;
using Common;
using Xunit;

namespace HeadMaster.Tests
{
    /// <summary>Sign-in, download and billing against the portal stand-in, from the start command.</summary>
    public class PortalTests
    {
        static SettingsService Settings => Resolver.Resolve<SettingsService>();

        /// <summary>
        /// Clears the app's data and the saved username and site number and sets RememberMe before
        /// the phone starts, so the phone opens on an empty sign-in form. No command is run here.
        /// </summary>
        static TestPhone SignInScreen(bool rememberMe)
        {
            TestApp.Start();
            TestApp.Data.ClearAll();
            Settings.Username = "";
            Settings.SiteNumber = "";
            Settings.RememberMe = rememberMe;
            return TestPhone.Start();
        }

        /// <summary>
        /// Signs in from a fresh form with RememberMe on. Callers expect this to land on the feed.
        /// </summary>
        static TestPhone SignedIn(TestPortal portal)
        {
            var phone = SignInScreen(true);
            phone.Run("type Enter Username parent1", "type Enter Password apple42", "tap Sign In");
            return phone;
        }

        [Fact]
        public void SignInOpensThePortalsFeedAndRemembersTheUser()
        {
            using var portal = new TestPortal();
            var feed = SignedIn(portal).Text;

            Assert.StartsWith("== Emily Carver ==", feed);
            Assert.Single(feed.Split('\n'), i => i.Contains("Solving for x"));
            // A second phone start goes straight to a signed-in menu, which shows the site name
            // the portal returned at sign-in.
            Assert.Contains("Example Preparatory School", TestPhone.Start().Run("menu"));
            // With RememberMe on, both the username and the password are stored.
            Assert.Equal("parent1", Settings.Username);
            Assert.Equal("apple42", Settings.Password);
        }

        [Fact]
        public void WrongPasswordShowsThePortalsMessageAndKeepsTheForm()
        {
            using var portal = new TestPortal();
            var phone = SignInScreen(true);
            var form = phone.Run("type Enter Username parent1", "type Enter Password wrong", "tap Sign In");

            // The alert shows the portal's 401 message as it was sent.
            Assert.Contains("ALERT Information: The username, password or site number is not correct. [OK]", phone.Events("ALERT"));
            Assert.StartsWith("== Sign In ==", form);
            // After the failure the form is enabled again, so the user can retry at once, as the
            // next line does by typing into entry 2.
            Assert.DoesNotContain("(disabled)", form);
            Assert.StartsWith("== Emily Carver ==", phone.Run("type 2 apple42", "tap Sign In"));

            // A server without the API answers 404 with no body: its reason phrase is the message.
            phone = SignInScreen(true);
            // An extra path segment on the API root points the sign-in request at a route the
            // portal does not map.
            System.Environment.SetEnvironmentVariable("HEADMASTER_API_ROOT", System.Environment.GetEnvironmentVariable("HEADMASTER_API_ROOT") + "/none");
            form = phone.Run("type Enter Username parent1", "type Enter Password apple42", "tap Sign In");
            Assert.Contains("ALERT Information: Not Found [OK]", phone.Events("ALERT"));
            Assert.DoesNotContain("(disabled)", form);
        }

        [Fact]
        public void AUsernameAtTwoSitesNeedsTheSiteNumber()
        {
            using var portal = new TestPortal();
            var phone = SignInScreen(false);
            var form = phone.Run("type Enter Username shared", "type Enter Password pear17", "tap Sign In");

            // When the username and password match accounts at more than one site, the portal
            // answers 409, and the form then offers the site number entry.
            Assert.Contains("ALERT Information: This username is used at more than one school. Please enter your site number. [OK]", phone.Events("ALERT"));
            Assert.Contains("Enter Site Number", form);
            Assert.StartsWith("== Maya Lee ==", phone.Run("type Enter Site Number 202", "tap Sign In"));
            Assert.Contains("Riverside Academy", phone.Run("menu"));
            // RememberMe is off here, so only the username is kept and the password and site
            // number end up empty.
            Assert.Equal("shared", Settings.Username);
            Assert.Equal("", Settings.Password);
            Assert.Equal("", Settings.SiteNumber);
        }

        [Fact]
        public void AFailedDownloadSaysSoAndAsksForSignInAgain()
        {
            using var portal = new TestPortal();
            // The portal reads the data file on each request, so deleting it makes the download
            // fail after a sign-in that worked.
            System.IO.File.Delete(System.IO.Path.Combine(portal.Folder, "data", "prep.json"));
            var phone = SignedIn(portal);

            Assert.Contains("ALERT Information: Unable to download the school's data. Please sign in again. [OK]", phone.Events("ALERT"));
            Assert.StartsWith("== Sign In ==", phone.Text);
            // No partial data is kept after the failed download.
            Assert.False(TestApp.Data.HasData);
        }

        [Fact]
        public void RefreshKeepsUnchangedDataAndShowsANewUpload()
        {
            using var portal = new TestPortal();
            var phone = SignedIn(portal);

            // Same upload stamp: the portal answers 304 and the stored data stays.
            portal.Edit("prep.json", json => json.Replace("\"Open House\"", "\"Open House Night\""));
            var kept = phone.Run("tap refresh");
            Assert.Contains("| Open House |", kept);
            // A 304 answer still dismisses the progress HUD.
            Assert.Contains("HUD dismissed", phone.Events("HUD"));

            // The file's stamp becomes 1796169600, which is greater than the 1796083200 the app
            // sends, so the portal returns the full body and the edited title appears.
            portal.Edit("prep.json", json => json.Replace("1796083200", "1796169600"));
            Assert.Contains("| Open House Night |", phone.Run("tap refresh"));
            Assert.Equal(1796169600, TestApp.Data.LastUploadedDate);
        }

        [Fact]
        public void MakePaymentOpensTheBillingSiteWithANonce()
        {
            using (var portal = new TestPortal())
            {
                var phone = SignedIn(portal);
                phone.Run("menu", "tap Billing", "tap Make Payment");

                var opened = phone.Events("OPEN").Single();
                // The nonce is 16 random bytes written in lowercase hex, which makes 32 characters
                // from 0-9 and a-f.
                Assert.Matches("^OPEN https://secure.schoolportal.example/web/login.aspx\\?token=[0-9a-f]{32}$", opened);
                // After the billing site has opened, returning to the app shows the payment as
                // pending.
                Assert.Contains("Payment Pending", phone.Run("resume", "menu", "tap Billing"));
            }

            using (new TestPortal())
            {
                // A restarted portal knows no token.
                var phone = TestPhone.Start();
                phone.Run("menu", "tap Billing", "tap Make Payment");
                Assert.Contains("ALERT Information: Your session has ended. Please sign in again. [OK]", phone.Events("ALERT"));
                Assert.Empty(phone.Events("OPEN"));
            }
        }
    }
}
