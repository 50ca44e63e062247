/*
 * Checks that two scanned 12-digit UPC codes are identical. App makes MainPage its root page.
 * MainPage validates whichever entry field the user completes. If the other field already holds
 * text, the two strings are compared: a match shows a green status and a mismatch a red one.
 * Either way both fields are cleared and focus returns to the first field. If the other field is
 * still empty, focus moves there to wait for the second scan.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UPCScanCheck
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // Creating MainPage here makes the scanning page the root from startup.
            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }

    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            txtUPC.Focus();
        }

        protected override void OnAppearing()
        {
            // Focus is set again each time the page appears, so scanning can start in the first
            // field without a tap.
            txtUPC.Focus();
            base.OnAppearing();
        }

        private void txtUPC_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void txtUPC2_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// Input whose length is not 12, including null text, is ignored and left in the field.
        /// </summary>
        private async void txtUPC_Completed(object sender, EventArgs e)
        {
            if (txtUPC.Text?.Length == 12)
            {
                string pattern = "^[0-9]*$";
                // Digits only: "036000291452" passes, while "03600029145A" (also 12 characters)
                // brings up the alert.
                if (System.Text.RegularExpressions.Regex.Match(txtUPC.Text, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
                {
                    // The second field's content is compared as-is, without the length and digit
                    // checks applied to this field.
                    if (!string.IsNullOrEmpty(txtUPC2.Text))
                    {
                        // Exact string comparison, so "036000291452" against "036000291453" takes
                        // the red branch.
                        if (txtUPC.Text == txtUPC2.Text)
                        {
                            frStatus.BackgroundColor = Color.Green;
                            lbStatus.Text = "UPC Codes Match";
                            // Clearing both fields readies the next pair, while the status colour
                            // and text remain until the next comparison.
                            txtUPC.Text = "";
                            txtUPC2.Text = "";
                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            txtUPC.Focus();
                        }
                        else
                        {
                            frStatus.BackgroundColor = Color.Red;
                            lbStatus.Text = "UPC Codes Do Not Match";
                            txtUPC.Text = "";
                            txtUPC2.Text = "";
                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            txtUPC.Focus();
                        }
                    }
                    else
                        txtUPC2.Focus();
                }
                else
                {
                    // Awaiting the alert delays clearing and refocusing until the user dismisses
                    // it.
                    await DisplayAlert("ERROR", "Numeric Value Only", "OK");
                    txtUPC.Text = "";
                    txtUPC.Focus();
                }
            }
        }

        /// <summary>
        /// Mirrors txtUPC_Completed with the fields swapped, but after a verdict focus still
        /// returns to the first field.
        /// </summary>
        private async void txtUPC2_Completed(object sender, EventArgs e)
        {
            if (txtUPC2.Text?.Length == 12)
            {
                string pattern = "^[0-9]*$";
                if (System.Text.RegularExpressions.Regex.Match(txtUPC2.Text, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
                {
                    if (!string.IsNullOrEmpty(txtUPC.Text))
                    {
                        if (txtUPC.Text == txtUPC2.Text)
                        {
                            frStatus.BackgroundColor = Color.Green;
                            lbStatus.Text = "UPC Codes Match";
                            txtUPC.Text = "";
                            txtUPC2.Text = "";
                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            txtUPC.Focus();
                        }
                        else
                        {
                            frStatus.BackgroundColor = Color.Red;
                            lbStatus.Text = "UPC Codes Do Not Match";
                            txtUPC.Text = "";
                            txtUPC2.Text = "";
                            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                            txtUPC.Focus();
                        }
                    }
                    else
                        txtUPC.Focus();
                }
                else
                {
                    await DisplayAlert("ERROR", "Numeric Value Only", "OK");
                    txtUPC2.Text = "";
                    txtUPC2.Focus();
                }
            }
        }
    }
}
