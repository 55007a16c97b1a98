/*
 * Lets each platform give the full path for a database file name.
 */
namespace E_Notes.Banco
{
    public interface ICaminho
    {
        string ObterCaminho(string NomeArquivoBanco);
    }
}
