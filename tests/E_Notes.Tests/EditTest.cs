/*
 * Edits a stored note through EDITAR on the manage page: the fields start with its title and body,
 * Salvar stores the new text with the date the page shows and returns to the main menu, an empty
 * body is refused, and an empty title is saved as Sem título.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace E_Notes.Tests
{
    public class EditTest : PhoneTest
    {
        [Fact]
        public void SavesNewTitleAndBodyWithCurrentDate()
        {
            Add("Compras");
            Start();
            Run("tap GERENCIAR");

            string page = Run("tap EDITAR");
            Assert.Contains("[1] Compras", page);
            Assert.Contains("[2] Texto de Compras", page);
            // Here the date has one space between day and time, unlike the spaced dash of the
            // stored date, and saving replaces the stored date with this text.
            string shownDate = Regex.Match(page, @"\d\d/\d\d/\d{4} \d\d:\d\d").Value;

            string saved = Run("type 1 Mercado", "type 2 pão", "menu Salvar");
            Assert.Contains("toast: Editado com sucesso!", saved);
            Assert.Contains("== MainPage ==", saved);
            var note = Assert.Single(Notes());
            Assert.Equal("Mercado", note.Titulo);
            Assert.Equal("pão", note.Letra);
            Assert.Equal(shownDate, note.DataString);
        }

        [Fact]
        public void EmptyBodyIsRefusedAndEmptyTitleIsSemTitulo()
        {
            Add("Compras");
            Start();
            Run("tap GERENCIAR", "tap EDITAR");

            Assert.Contains("Campo vazio 😶", Run("type 2"));
            Assert.Contains("Parece que há algo vazio, verifique!", Run("menu Salvar"));
            Assert.Equal("Texto de Compras", Assert.Single(Notes()).Letra);

            Run("OK Entendi", "type 1");
            Assert.DoesNotContain("Campo vazio", Run("type 2 novo"));
            Run("menu Salvar");
            Assert.Equal("Sem título", Assert.Single(Notes()).Titulo);
        }
    }
}
