using System;
using System.Collections.Generic;
using System.IO;
using E_Notes.Modelo;
using Phone;
using SQLite;
using Xunit;

// Forms keeps its state in statics (Application.Current, DependencyService, MessagingCenter)
// and the app has one notes file, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E_Notes.Tests
{
    /// <summary>
    /// Starts each test on an empty notes file in a temporary home folder, away from the user's
    /// own notes, and collects what the stand-in phone prints.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        static readonly string Home = Path.Combine(Path.GetTempPath(), "E_Notes.Tests");
        static readonly string NotesFile = Path.Combine(Home, "database.sqlite");
        readonly TextWriter console = Console.Out;
        readonly StringWriter output = new StringWriter();
        Screen phone;

        protected PhoneTest()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            File.Delete(NotesFile);
            Console.SetOut(output);
        }

        protected string Start()
        {
            phone = Screen.Start();
            return Read();
        }

        /// <summary>
        /// Types the lines into the phone and returns all it printed for them.
        /// </summary>
        protected string Run(params string[] lines)
        {
            foreach (string line in lines)
                phone.Run(line);
            return Read();
        }

        string Read()
        {
            string text = output.ToString();
            output.GetStringBuilder().Clear();
            return text;
        }

        protected static List<Conteudo> Notes()
        {
            using (var conexao = new SQLiteConnection(NotesFile))
            {
                conexao.CreateTable<Conteudo>();
                return conexao.Table<Conteudo>().ToList();
            }
        }

        protected static void Add(params string[] titulos)
        {
            using (var conexao = new SQLiteConnection(NotesFile))
            {
                conexao.CreateTable<Conteudo>();
                foreach (string titulo in titulos)
                    conexao.Insert(new Conteudo { Titulo = titulo, Letra = "Texto de " + titulo, DataString = "01/02/2026  -  10:00" });
            }
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }
    }
}
