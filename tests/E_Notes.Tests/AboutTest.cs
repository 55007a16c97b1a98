/*
 * Checks the page opened by SOBRE: it shows the program's version and a playing animation, its
 * Admin Hall link opens a store address, and its version check follows the listing in
 * E_NOTES_STORE_VERSION, which the second test puts back in finally.
 */
using System;
using Xamarin.Essentials;
using Xunit;

namespace E_Notes.Tests
{
    public class AboutTest : PhoneTest
    {
        [Fact]
        public void ShowsVersionAndAdminHallOpensStoreAddress()
        {
            Start();
            string page = Run("tap SOBRE");
            Assert.Contains("Versão da aplicação: " + AppInfo.Version, page);
            Assert.Contains("animation pc.json: playing, started by Play()", page);
            Assert.Contains("open: https://play.google.com/store/apps/details?id=com.company.AdminHall", Run("tap Admin Hall"));
        }

        [Fact]
        public void VersionCheckFollowsStoreListing()
        {
            string listing = Environment.GetEnvironmentVariable("E_NOTES_STORE_VERSION");
            try
            {
                Start();
                Run("tap SOBRE");
                // With the listing unset the store check throws, and the page must report that
                // Google Play gave no answer; OK closes that alert.
                Environment.SetEnvironmentVariable("E_NOTES_STORE_VERSION", null);
                Assert.Contains("Sem resposta da Google Play", Run("menu Verificar versão"));
                Run("OK");

                Environment.SetEnvironmentVariable("E_NOTES_STORE_VERSION", new Version(AppInfo.Version.Major + 1, 0).ToString());
                Assert.Contains("Nova versão disponível", Run("menu Verificar versão"));
                string kept = Run("Não");
                Assert.DoesNotContain("store:", kept);
                Assert.DoesNotContain("-- alert", kept);
                Run("menu Verificar versão");
                Assert.Contains("store: opens the page of E-Notes", Run("Sim"));

                Environment.SetEnvironmentVariable("E_NOTES_STORE_VERSION", AppInfo.Version.ToString());
                Assert.DoesNotContain("-- alert", Run("menu Verificar versão"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("E_NOTES_STORE_VERSION", listing);
            }
        }
    }
}
