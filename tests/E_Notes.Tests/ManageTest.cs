/*
 * Checks the manage page: notes are listed newest first with their stored date, the search field
 * filters by title without regard to case, and the page changes with the count, showing an empty
 * page for none and no search field for two.
 */
using Xunit;

namespace E_Notes.Tests
{
    public class ManageTest : PhoneTest
    {
        [Fact]
        public void ListsNewestFirstAndSearchFiltersByTitleIgnoringCase()
        {
            Add("Compras", "Trabalho", "compras do mês");
            Start();

            string list = Run("tap GERENCIAR");
            Assert.Contains("Total: 3", list);
            Assert.Contains("[1] (Digite para pesquisar)", list);
            // Add inserts in the order given, so compras do mês is newest and must print before
            // Trabalho, which prints before Compras.
            int newest = list.IndexOf("Titulo: compras do mês"), middle = list.IndexOf("Titulo: Trabalho"), oldest = list.IndexOf("Titulo: Compras");
            Assert.True(newest < middle && middle < oldest);
            Assert.Contains("Data: 01/02/2026  -  10:00", list);

            // COMP matches both Compras and compras do mês.
            string found = Run("type 1 COMP");
            Assert.Contains("Titulo: Compras", found);
            Assert.Contains("Titulo: compras do mês", found);
            Assert.DoesNotContain("Trabalho", found);
            Assert.Contains("Titulo: Trabalho", Run("type 1"));
        }

        [Fact]
        public void EmptyStoreShowsHintAndFewNotesHideSearch()
        {
            Start();
            string empty = Run("tap GERENCIAR");
            Assert.Contains("== Vazio ==", empty);
            Assert.Contains("Adicione sua primeira anotação na página inicial", empty);
            Assert.DoesNotContain("Total:", empty);
            Assert.DoesNotContain("[1]", empty);

            Add("Compras", "Trabalho");
            Start();
            string two = Run("tap GERENCIAR");
            Assert.Contains("== Gerenciar ==", two);
            Assert.Contains("Total: 2", two);
            Assert.DoesNotContain("[1]", two);
        }
    }
}
