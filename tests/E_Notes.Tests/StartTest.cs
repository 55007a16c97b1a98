/*
 * Checks the main menu: with no notes it shows Vazio :-(, and with two it shows their count and
 * the program's version.
 */
using Xamarin.Essentials;
using Xunit;

namespace E_Notes.Tests
{
    public class StartTest : PhoneTest
    {
        [Fact]
        public void MainMenuShowsEmptyStoreThenCountAndVersion()
        {
            string empty = Start();
            Assert.Contains("== MainPage ==", empty);
            Assert.Contains("Vazio :-(", empty);
            Assert.Contains("Informações", empty);

            Add("Compras", "Trabalho");
            // Start builds a new App, which reads the notes added since.
            string screen = Start();
            Assert.Contains("Textos: 2", screen);
            Assert.Contains("Versão: " + AppInfo.Version, screen);
            Assert.DoesNotContain("Vazio :-(", screen);
        }
    }
}
