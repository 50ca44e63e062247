/*
 * Starts the Android app by initialising the dialog library and Xamarin.Forms with this activity,
 * then hosts the shared App. Forms.Init has to run before App builds any Forms elements.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace UPCScanCheck.Droid
{
    [Activity(Label = "UPCScanCheck", Theme = "@style/MainTheme", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            UserDialogs.Init(this);
            Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
