// Stand-in for the phone's Xamarin.Forms platform: the services a platform's start hands to
// Forms, and the platform implementations the app asks DependencyService for.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using E_Notes;
using E_Notes.Banco;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(Phone.Platform))]
[assembly: Dependency(typeof(Phone.Caminho))]
[assembly: Dependency(typeof(Phone.Message))]

namespace Phone
{
    public class Platform : IPlatformServices, ISystemResourcesProvider
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => "Phone";

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        /// <summary>
        /// Runs the action at once on the calling thread, while a phone's platform queues it for
        /// its UI thread, so code after the call already sees its effects.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: case NamedSize.Body: return 16;
                case NamedSize.Subtitle: return 18;
                case NamedSize.Large: return 20;
                case NamedSize.Title: return 22;
                case NamedSize.Header: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public void OpenUriAction(Uri uri) => Console.WriteLine("open: " + uri);

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        /// <summary>
        /// Throws, while a phone's platform returns a working ticker, so any Forms animation fails
        /// here.
        /// </summary>
        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }

    public class Caminho : ICaminho
    {
        public string ObterCaminho(string NomeArquivoBanco)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), NomeArquivoBanco);
        }
    }

    public class Message : IMessage
    {
        public void Longtime(string message) => Console.WriteLine("toast: " + message);

        public void Shorttime(string message) => Console.WriteLine("toast: " + message);
    }
}
