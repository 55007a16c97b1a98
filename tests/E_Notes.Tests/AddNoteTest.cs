/*
 * Drives the add page opened by ADICIONAR: saving stores one note with the date the page showed
 * and offers another, an empty body is refused while an empty title becomes SEM TÍTULO, and the
 * keyboard items, typing hints and Limpar change the page.
 */
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xunit;

namespace E_Notes.Tests
{
    public class AddNoteTest : PhoneTest
    {
        [Fact]
        public void SavesNoteWithShownDateAndNaoReturnsToCountedMenu()
        {
            Start();
            string page = Run("tap ADICIONAR");
            // The date is two digits each for day and month, four for the year, then two spaces, a
            // dash and two spaces before hours and minutes; the saved note must carry exactly this
            // text.
            string shownDate = Regex.Match(page, @"\d\d/\d\d/\d{4}  -  \d\d:\d\d").Value;

            Assert.Contains("Deseja criar outra?", Run("type 1 Compras", "type 2 leite e pão", "menu Salvar"));
            string menu = Run("Não");

            Assert.Contains("== MainPage ==", menu);
            Assert.Contains("Textos: 1", menu);
            var note = Assert.Single(Notes());
            Assert.Equal("Compras", note.Titulo);
            Assert.Equal("leite e pão", note.Letra);
            Assert.Equal(shownDate, note.DataString);
        }

        [Fact]
        public void EmptyBodyIsRefusedEmptyTitleIsSemTituloAndSimClears()
        {
            Start();
            Run("tap ADICIONAR");

            Assert.Contains("Parece que há algo vazio, verifique!", Run("type 1 Compras", "menu Salvar"));
            Assert.Empty(Notes());

            // OK Entendi closes the refusal; then an empty title with a body is saved, and Sim
            // keeps the add page open with both fields emptied.
            Run("OK Entendi", "type 1", "type 2 texto", "menu Salvar");
            string page = Run("Sim");

            Assert.Contains("== Adicionar ==", page);
            Assert.Contains("[1] (Título aqui)", page);
            Assert.Contains("[2] (Digite aqui seu texto!)", page);
            Assert.Equal("SEM TÍTULO", Assert.Single(Notes()).Titulo);
        }

        [Fact]
        public void KeyboardItemsHintAndLimpar()
        {
            Start();
            Run("tap ADICIONAR");
            var editor = ((NavigationPage)Application.Current.MainPage).CurrentPage.FindByName<Editor>("TxtLetra");

            // Each keyboard item is disabled while its keyboard is chosen; the Editor is read
            // directly because the screen does not print its keyboard.
            Assert.Contains("menu: Salvar | Digitar números (disabled) | Digitar email | Retornar teclado |", Run("menu Digitar números"));
            Assert.Equal(Keyboard.Numeric, editor.Keyboard);
            Assert.Contains("Digitar números | Digitar email (disabled) | Retornar teclado |", Run("menu Digitar email"));
            Assert.Equal(Keyboard.Email, editor.Keyboard);
            Assert.Contains("Digitar números | Digitar email | Retornar teclado (disabled) |", Run("menu Retornar teclado"));
            Assert.Equal(Keyboard.Text, editor.Keyboard);

            Assert.Contains("Opção para teclado númerico ❗", Run("type 2 9 ovos"));
            Assert.Contains("Disponível opção de teclado para email ❗", Run("type 2 ovos"));
            string cleared = Run("type 1 Compras", "menu Limpar");
            Assert.Contains("[1] (Título aqui)", cleared);
            Assert.Contains("[2] (Digite aqui seu texto!)", cleared);
            // Only the screen after Limpar is searched, as earlier screens in this output still
            // carry the hints.
            Assert.DoesNotContain("❗", cleared.Substring(cleared.LastIndexOf("== Adicionar ==")));
        }
    }
}
