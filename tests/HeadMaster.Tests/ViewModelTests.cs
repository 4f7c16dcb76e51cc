/*
 * Checks view models and app services against seeded data, one test at a time, since the assembly
 * turns parallel runs off. Tests that read stored data seed it first, so they do not depend on the
 * order in which tests run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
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

            // A blank or null balance counts as none, so with both school flags at 0, billing and
            // lunch both hide.
            sample.Balance[0].CurrentBalance = " ";
            sample.Balance[0].CafeteriaBalance = null;
            TestApp.Seed(sample);
            billing = new BillingViewModel();
            Assert.False(billing.HasBilling);
            Assert.False(billing.HasLunch);

            // A value of -1 turns each flag on, even though the balances are still empty.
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

            // January 2014 is before the sample's last upload (1410000000, in September 2014), so
            // the payment is not pending. A payment at the current time is later than the upload,
            // so it is.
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

            // Removed and restored in place: Billing comes back between Attendance and Account,
            // not at the end.
            menu.ShowBilling = true;
            Assert.Equal(new[] { "Feed", "Events", "Homework", "Academics", "Attendance", "Billing", "Account" }, captions());
        }

        class SlowList : BaseListViewModel
        {
            public readonly ManualResetEventSlim Loaded = new ManualResetEventSlim();

            protected override List<ListItemViewModel> LoadItems()
            {
                // The five-second cap stops the test from hanging if Set is never reached.
                Loaded.Wait(TimeSpan.FromSeconds(5));
                return new List<ListItemViewModel> { new ListItemViewModel { Key = "1" } };
            }
        }

        [Fact]
        public async Task ListLoadReturnsWhileItsItemsLoad()
        {
            TestApp.Seed(TestApp.Sample(), 1);
            var list = new SlowList();

            var load = list.ExecuteLoadItemsCommand();
            // The command's task is still running while LoadItems blocks, which shows that the
            // load returns without waiting for its items.
            Assert.False(load.IsCompleted);
            list.Loaded.Set();
            await load;
            Assert.Equal("1", list.Items.Single().Key);
        }

        [Fact]
        public void AMessageSubscriberCanUnsubscribe()
        {
            var calls = 0;
            var screen = new object();
            Messages.DataDidUpdate.Subscribe(screen, () => calls++);
            Messages.DataDidUpdate.Send();
            Messages.DataDidUpdate.Unsubscribe(screen);
            // After unsubscribing, this second Send reaches no handler, so calls stays at 1.
            Messages.DataDidUpdate.Send();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void OneButtonMessageIsShownOnTheMainPage()
        {
            TestApp.Start();
            var count = PhonePlatform.Log.Count;

            PhonePlatform.Ui.Invoke(() =>
            {
                var page = new ContentPage();
                // A new Application with this page as its MainPage gives MessageBox a main page to
                // show its alert on.
                new Application { MainPage = page };
                PhonePlatform.Render(page);
                MessageBox.Show("Saved");
            });

            // Only log lines written after the count taken above are searched, so alerts from
            // earlier tests cannot match.
            Assert.Contains("ALERT Information: Saved [OK]", PhonePlatform.Log.Skip(count));
        }
    }
}
