using System.Linq;
using Xunit;

namespace E_Notes.Tests
{
    public class DeleteTest : PhoneTest
    {
        [Fact]
        public void NaoKeepsSimDeletesDownToEmptyPage()
        {
            Add("Compras", "Trabalho", "Escola");
            Start();
            Run("tap GERENCIAR");

            Assert.Contains("Certeza que deseja excluir?", Run("tap EXCLUIR 3"));
            Assert.Contains("Total: 3", Run("Não"));
            Assert.Equal(3, Notes().Count);

            Run("tap EXCLUIR 3");
            string two = Run("Sim");
            Assert.Contains("toast: Anotação excluída com sucesso!", two);
            Assert.Contains("Total: 2", two);
            Assert.DoesNotContain("Titulo: Compras", two);
            Assert.DoesNotContain("(Digite para pesquisar)", two);
            Assert.Equal(new[] { "Trabalho", "Escola" }, Notes().Select(note => note.Titulo));

            Run("tap EXCLUIR", "Sim", "tap EXCLUIR");
            Assert.Contains("== Vazio ==", Run("Sim"));
            Assert.Empty(Notes());
        }
    }
}
