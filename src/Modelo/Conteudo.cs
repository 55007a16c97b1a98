/*
 * Maps one note row of the Conteudo table; the database assigns Id on insert.
 */
using SQLite;


namespace E_Notes.Modelo
{
    [Table("Conteudo")]
    public class Conteudo
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Titulo { get; set; }
        public string Letra { get; set; }
        public string DataString { get; set; }

        /// <summary>
        /// Display label; for example, Titulo "Compras" gives "Titulo:  Compras".
        /// </summary>
        public string Tic
        {
            get { return $"Titulo:  {Titulo}"; }
        }
    }
}
