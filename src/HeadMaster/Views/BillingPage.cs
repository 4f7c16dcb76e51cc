/*
 * Shows the account's billing balances and payment state as a property list and, where payments
 * are enabled, a button that opens a web payment page. The billing view model is created in the
 * constructor, and only the rows its flags allow are added. Tapping the button fetches a nonce,
 * records a pending payment, signals other parts of the app and then opens the payment address.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using HeadMaster.ViewModels;
using HeadMaster.Models;
using Common;

namespace HeadMaster.Views
{
    public class BillingPage : BasePage
    {
		BillingViewModel ViewModel
		{
			get { return BindingContext as BillingViewModel; }
		}

        public BillingPage()
        {
            Title = "Billing";

            var layout = new PropertyView();

			BindingContext = new BillingViewModel();

            if (Device.RuntimePlatform == Device.Android)
            {
                BackgroundColor = Color.Black;
            }

            if (ViewModel.HasBilling)
            {
                string balance = string.Empty;
                decimal amount;
                // A balance that does not parse as a decimal shows as an empty value instead of
                // raw text; for example "12.5" (the server's dot) shows as 12.50 in the current
                // culture's currency format.
                if (Decimal.TryParse(ViewModel.CurrentBalance, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                {
                    balance = string.Format("{0:C}", amount);
                }
                layout.Add("current", balance);
            }

            // The cafeteria balance follows the same parsing and formatting as the current
            // balance.
            if (ViewModel.HasLunch)
            {
                string cafeteria = string.Empty;
                decimal amount;
                if (Decimal.TryParse(ViewModel.CafeteriaBalance, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                {
                    cafeteria = string.Format("{0:C}", amount);
                }
                layout.Add("cafeteria", cafeteria);
            }

            if (ViewModel.IsPaymentPending)
            {
                // The blank label leaves only the pending text on this row.
                layout.Add(string.Empty, "Payment Pending");
            }

            // Both flags must be set for the button to appear; it sits below the rows with a
            // 10-unit top gap.
            if (ViewModel.IsMintActive && ViewModel.IsVanco)
            {
                Button button = new Button { Text = "Make Payment" };
                button.Clicked += MakePaymentClicked;
                layout.Add(new StackLayout { Padding = new Thickness(0, 10, 0, 0), Children = { button } }); 
            }

            Content = layout;
        } //end BillingPage
        
               
        public async void MakePaymentClicked(object sender, EventArgs e)
        {
            string nonce = await ViewModel.GetBillingNonce();

            // An empty or whitespace nonce stops here, so no URL is built and no pending payment
            // is saved.
            if (string.IsNullOrWhiteSpace(nonce)) 
            {
                return;
            }

            string url = Config.GetHeadMasterBillingUri(nonce);

            // Recorded before leaving the app, so Billing shows Payment Pending until new data.
            new Payment { LastPaymentDate = DateTime.UtcNow }.Save();

            // Android clears a shared instance while other platforms switch to the feed; both then
            // open the payment URL through Device.OpenUri.
            if (Device.RuntimePlatform == Device.Android)
            {
                Messages.ClearSharedInstance.Send();
            }
            else
            {
                Messages.ShowFeed.Send();
            }

            if (Device.RuntimePlatform == Device.Android)
            {
                Device.OpenUri(new Uri(url));
            }
            else
            {
                Device.OpenUri(new Uri(url));
            }
        
        }//end MakePaymentClicked

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

    }//end BillingPage
}
