// Stands in for the phone: the platform project that hands App to LoadApplication, and Xamarin.Forms'
// renderer. No Xamarin.Forms platform runs on these machines, so this console program does the
// phone's part and no more: it starts the real App, writes the shown page's controls, and takes
// button presses and typed text from standard input, a line at a time.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MarcTron.Plugin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Camisa_Flamengo.Host
{
    public static class Phone
    {
        static readonly PlatformServices Services = new PlatformServices();

        static void Main()
        {
            App app = Start();
            Show(app.MainPage);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Input(app.MainPage, line);
                Show(app.MainPage);
            }
        }

        /// <summary>Does what the phone does before and at the app's start, and returns the started App.</summary>
        public static App Start()
        {
            Device.PlatformServices = Services;
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            // The alert dialog: it writes the alert and answers it with its one button.
            MessagingCenter.Unsubscribe<Page, AlertArguments>(Services, "Xamarin.SendAlert");
            MessagingCenter.Subscribe<Page, AlertArguments>(Services, "Xamarin.SendAlert", (page, alert) =>
            {
                Console.WriteLine($"[alert] {alert.Title}: {alert.Message} [{alert.Cancel}]");
                alert.SetResult(false);
            });

            var app = new App();
            app.MainPage.IsPlatformEnabled = true;
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    app.MainPage.IsPlatformEnabled = true;
            };
            return app;
        }

        /// <summary>A button's x:Name presses it; name=text types text into the entry of that name.</summary>
        public static void Input(Page page, string line)
        {
            int equals = line.IndexOf('=');
            string name = equals < 0 ? line : line.Substring(0, equals);
            object control = page.FindByName<object>(name);
            if (equals < 0 && control is Button button)
                ((IButtonController)button).SendClicked();
            else if (equals >= 0 && control is Entry entry)
                entry.Text = line.Substring(equals + 1);
            else
                Console.WriteLine($"{page.GetType().Name} has no {(equals < 0 ? "button" : "entry")} {name}");
        }

        static void Show(Page page)
        {
            Console.WriteLine(page.GetType().Name);
            ShowControls(page);
        }

        static void ShowControls(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            string text = element is Label label ? label.Text
                : element is Entry entry ? entry.Text
                : element is Button button ? button.Text
                : element is MTAdView banner ? banner.AdsId
                : null;
            if (text != null)
                Console.WriteLine($"  {element.GetType().Name}{(element.StyleId == null ? "" : " " + element.StyleId)}: {text}");
            foreach (Element child in ((IElementController)element).LogicalChildren)
                ShowControls(child);
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class PlatformServices : IPlatformServices
        {
            // The app was made for Android, so {OnPlatform} values take their Android branch.
            public string RuntimePlatform => Device.Android;

            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

            public void BeginInvokeOnMainThread(Action action) => action();

            // The browser: the address is written on a line.
            public void OpenUriAction(Uri uri) => Console.WriteLine($"[browser] {uri}");

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public Ticker CreateTicker() => throw new NotImplementedException();

            public string GetHash(string input) => throw new NotImplementedException();

            public string GetMD5Hash(string input) => throw new NotImplementedException();

            // A label's default font size is asked for when it is built; there is no screen to size for.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

            public Color GetNamedColor(string name) => throw new NotImplementedException();

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();

            public void QuitApplication() => throw new NotImplementedException();

            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        }
    }
}
