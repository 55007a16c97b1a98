/*
 * Keeps Conteudo notes in a local SQLite file. The constructor gets the file path from the
 * platform's ICaminho service, opens one connection and creates the table if it is absent. Each
 * read or write then runs on that connection inside a using block, which disposes the connection
 * when the call ends.
 */
using E_Notes.Modelo;
using SQLite;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;


namespace E_Notes.Banco
{
    class Database
    {
        private SQLiteConnection _conexao;

        public Database()
        {
            string caminho_pasta = DependencyService.Get<ICaminho>().ObterCaminho("database.sqlite");
            _conexao = new SQLiteConnection(caminho_pasta, true);
            _conexao.CreateTable<Conteudo>();
        }

        public List<Conteudo> Consultar()
        {
            using (_conexao)
            {
                // Sorting by descending Id lists the most recently inserted notes first.
                return _conexao.Table<Conteudo>().OrderByDescending(x => x.Id).ToList();
            }
        }
     
        public void Adicionar(Conteudo conteudo)
        {
            using (_conexao)
            {
                _conexao.Insert(conteudo);
            }
        }

        public void Update(Conteudo conteudo)
        {
            using (_conexao)
            {
                _conexao.Update(conteudo);
            }
        }

        public void Exclusao(Conteudo conteudo)
        {
            using (_conexao)
            {
                _conexao.Delete(conteudo);
            }
        }
    }
}
