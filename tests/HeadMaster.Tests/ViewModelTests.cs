using System;
using System.Linq;
using Common;
using HeadMaster.ViewModels;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace HeadMaster.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void BillingAndLunchShowForAFlagOrABalance()
        {
            var sample = TestApp.Sample();
            TestApp.Seed(sample);
            var billing = new BillingViewModel();
            Assert.True(billing.HasBilling);
            Assert.True(billing.HasLunch);

            sample.Balance[0].CurrentBalance = " ";
            sample.Balance[0].CafeteriaBalance = null;
            TestApp.Seed(sample);
            billing = new BillingViewModel();
            Assert.False(billing.HasBilling);
            Assert.False(billing.HasLunch);

            sample.School[0].HasBilling = -1;
            sample.School[0].HasHMLunch = -1;
            TestApp.Seed(sample);
            billing = new BillingViewModel();
            Assert.True(billing.HasBilling);
            Assert.True(billing.HasLunch);
        }

        [Fact]
        public void PaymentIsPendingOnlyWhenLaterThanTheLastUpload()
        {
            TestApp.Seed(TestApp.Sample());
            Assert.False(new BillingViewModel().IsPaymentPending);

            new Payment { LastPaymentDate = new DateTime(2014, 1, 1, 0, 0, 0, DateTimeKind.Utc) }.Save();
            Assert.False(new BillingViewModel().IsPaymentPending);

            new Payment { LastPaymentDate = DateTime.UtcNow }.Save();
            Assert.True(new BillingViewModel().IsPaymentPending);
        }

        [Fact]
        public void ShowBillingRemovesAndRestoresBillingInPlace()
        {
            var menu = new MenuViewModel();
            Func<string[]> captions = () => menu.MenuSections.SelectMany(i => i).Select(i => i.Caption).ToArray();

            menu.ShowBilling = false;
            Assert.DoesNotContain("Billing", captions());

            menu.ShowBilling = true;
            Assert.Equal(new[] { "Feed", "Events", "Homework", "Academics", "Attendance", "Billing", "Account" }, captions());
        }

        [Fact]
        public void OneButtonMessageIsShownOnTheMainPage()
        {
            TestApp.Start();
            var count = PhonePlatform.Log.Count;

            PhonePlatform.Ui.Invoke(() =>
            {
                var page = new ContentPage();
                new Application { MainPage = page };
                PhonePlatform.Render(page);
                MessageBox.Show("Saved");
            });

            Assert.Contains("ALERT Information: Saved [OK]", PhonePlatform.Log.Skip(count));
        }
    }
}
