// Stand-in for the Android platform of Xamarin.Forms, which is not served here: it shows a page
// headless, answers alerts on standard output, gives the focus and types what a barcode scanner scans.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Entry FocusedEntry { get; private set; }

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"{alert.Title} / {alert.Message} / {alert.Cancel}");
                // Every alert is printed and answered at once with false, unlike Android, which
                // shows a dialog and waits for a tap.
                alert.SetResult(false);
            });
        }

        public static void Show(Application application)
        {
            var page = application.MainPage;
            foreach (var entry in page.Descendants().OfType<Entry>())
                entry.FocusChangeRequested += (sender, args) =>
                {
                    if (args.Focus)
                        FocusedEntry = entry;
                    args.Result = true;
                };
            page.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        public static void Scan(string line)
        {
            var entry = FocusedEntry;
            var text = entry.Text + line;
            entry.Text = text.Length > entry.MaxLength ? text.Substring(0, entry.MaxLength) : text;
            entry.SendCompleted();
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        // Only the members that Forms calls here do their work; the rest are never called.
        class PlatformServices : IPlatformServices
        {
            /// <summary>
            /// Always Unspecified here, unlike Android, which reports the device's light or dark
            /// mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
                size switch { NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Large => 22, NamedSize.Title => 24, _ => 16 };
            /// <summary>
            /// Each member from here down throws, unlike Android, where they marshal to the UI
            /// thread, run timers, fetch streams and so on.
            /// </summary>
            public bool IsInvokeRequired => throw new NotSupportedException();
            public string RuntimePlatform => throw new NotSupportedException();
            public void BeginInvokeOnMainThread(Action action) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
        }
    }
}
