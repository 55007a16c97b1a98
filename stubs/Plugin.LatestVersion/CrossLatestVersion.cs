// Stand-in for the app store's version check, which this machine can't reach. The store's
// listed version comes from the environment variable E_NOTES_STORE_VERSION; unset, the store
// doesn't answer and the check throws.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Plugin.LatestVersion
{
    public static class CrossLatestVersion
    {
        public static LatestVersionImplementation Current { get; } = new LatestVersionImplementation();
    }

    public class LatestVersionImplementation
    {
        public Task<bool> IsUsingLatestVersion()
        {
            string listed = Environment.GetEnvironmentVariable("E_NOTES_STORE_VERSION");
            if (string.IsNullOrEmpty(listed))
                throw new InvalidOperationException("The store did not answer.");
            return Task.FromResult(AppInfo.Version >= Version.Parse(listed));
        }

        public Task OpenAppInStore(string appName)
        {
            Console.WriteLine("store: opens the page of " + appName);
            return Task.CompletedTask;
        }
    }
}
