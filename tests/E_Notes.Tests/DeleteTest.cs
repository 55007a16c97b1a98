/*
 * Deletes notes from the manage page: Não on the confirmation keeps both, Sim removes one with a
 * toast, and deleting the last leads to the empty page.
 */
using System.Linq;
using Xunit;

namespace E_Notes.Tests
{
    public class DeleteTest : PhoneTest
    {
        [Fact]
        public void NaoKeepsSimDeletesDownToEmptyPage()
        {
            Add("Compras", "Trabalho");
            Start();
            Run("tap GERENCIAR");

            // The list puts the newest note first, so the second EXCLUIR belongs to Compras.
            Assert.Contains("Certeza que deseja excluir?", Run("tap EXCLUIR 2"));
            Assert.Contains("Total: 2", Run("Não"));
            Assert.Equal(2, Notes().Count);

            Run("tap EXCLUIR 2");
            string one = Run("Sim");
            Assert.Contains("toast: Anotação excluída com sucesso!", one);
            Assert.Contains("Total: 1", one);
            Assert.DoesNotContain("Titulo: Compras", one);
            Assert.Equal(new[] { "Trabalho" }, Notes().Select(note => note.Titulo));

            Run("tap EXCLUIR");
            Assert.Contains("== Vazio ==", Run("Sim"));
            Assert.Empty(Notes());
        }
    }
}
