/*
 * Opens a note through ABRIR on the manage page and checks its details page: title, date and body
 * are shown, and the menu copies title and body, reads the body aloud, shares both under the title
 * E-Notes and swaps text case and theme.
 */
using Xunit;

namespace E_Notes.Tests
{
    public class ReadTest : PhoneTest
    {
        [Fact]
        public void ShowsNoteAndCopiesSpeaksAndShares()
        {
            Add("Compras");
            Start();
            Run("tap GERENCIAR");

            string page = Run("tap ABRIR");
            Assert.Contains("== Detalhes ==", page);
            // The title, the Data label and the stored date print as consecutive labels.
            Assert.Contains("Compras\nData\n01/02/2026  -  10:00", page);
            Assert.Contains("Texto de Compras", page);

            string copied = Run("menu Copiar");
            Assert.Contains("clipboard: Compras\nTexto de Compras", copied);
            Assert.Contains("toast: Texto: Compras\n Foi copiado com sucesso!", copied);
            Assert.Contains("speak: Texto de Compras", Run("menu Ouvir Texto"));
            Assert.Contains("share (E-Notes): Compras\nTexto de Compras", Run("menu Compartilhar"));
        }

        [Fact]
        public void CaseAndThemeItemsSwap()
        {
            Add("Compras");
            Start();
            Run("tap GERENCIAR");
            // In each pair of menu items only the one that would change something is enabled, and
            // choosing it swaps which one is enabled.
            Assert.Contains("Letra maiúscula | Letra minúscula (disabled) | Tema verde | Retornar tema (disabled)", Run("tap ABRIR"));

            string upper = Run("menu Letra maiúscula");
            Assert.Contains("TEXTO DE COMPRAS", upper);
            Assert.Contains("Letra maiúscula (disabled) | Letra minúscula |", upper);
            string lower = Run("menu Letra minúscula");
            Assert.Contains("texto de compras", lower);
            Assert.Contains("Letra maiúscula | Letra minúscula (disabled) |", lower);

            Assert.Contains("Tema verde (disabled) | Retornar tema", Run("menu Tema verde"));
            Assert.Contains("Tema verde | Retornar tema (disabled)", Run("menu Retornar tema"));
        }
    }
}
