/*
 * Edits an existing note: the constructor copies the given note's title and text into the fields
 * and stamps the date field with the current time. Typing in the text field refreshes a status
 * label that flags an empty body. Saving refuses an empty body, fills in a default title, writes
 * the fields back into the same note object, updates it through Database, and replaces the app's
 * main page. Three keyboard buttons switch the text field's keyboard, each disabling itself and
 * enabling the other two.
 */
using System;
using E_Notes.Banco;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace E_Notes.Telas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Editar : ContentPage
    {
        private Modelo.Conteudo conteudo { get; set; }

        public Editar(Modelo.Conteudo conteudo)
        {
            InitializeComponent();
            this.conteudo = conteudo;
            InserirTitulo.Text = conteudo.Titulo;
            TxtLetra.Text = conteudo.Letra;
            // This value is overwritten on the next line, so a saved note carries the edit time
            // rather than its stored date.
            TxtData.Text = conteudo.DataString;
            SalvarDataHora();
            // The text keyboard is active at start, so its button begins disabled.
            MudarTeclado.IsEnabled = false;
        }

        private void SalvarDataHora()
        {
            // Day-first, 24-hour format, e.g. ten past two in the afternoon shows as 14:10.
            TxtData.Text = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm");
        }

        private void Limpar()
        {
            InserirTitulo.Text = "";
            TxtData.Text = "";
            TxtLetra.Text = "";
        }

        private void VerificarTxt()
        {
            // Null or empty titles both become the default before saving.
            if (string.IsNullOrEmpty(InserirTitulo.Text))
                { InserirTitulo.Text = "Sem título"; } 
        }

        private void VerificarOnFF()
        {
            try
            { 
                if (string.IsNullOrEmpty(TxtLetra.Text))
                { TxtStatus01.Text = "Campo vazio 😶"; }
                else { TxtStatus01.Text = ""; } 
            }
            catch { TxtStatus01.Text = ""; }
        }

        private void Salva_Clicked(object sender, EventArgs args)
        {
            try 
            {
                // An empty body stops the save, so nothing reaches the database.
                if (string.IsNullOrEmpty(TxtLetra.Text))
                {
                    DisplayAlert("Atenção",
                    "Parece que há algo vazio, verifique!", "OK Entendi");
                }
                else
                {
                    VerificarTxt();
                    conteudo.Titulo = InserirTitulo.Text;
                    conteudo.Letra = TxtLetra.Text;
                    conteudo.DataString = TxtData.Text;
                    Database db = new Database();
                    db.Update(conteudo);
                    // Setting a new MainPage drops the whole navigation stack, so back cannot
                    // return to this page.
                    App.Current.MainPage = new NavigationPage(new MainPage());

                    DependencyService.Get<IMessage>().Longtime("Editado com sucesso!");
                }
            }
            catch (Exception)
            {
                // Any exception from the update or page switch lands here.
                DisplayAlert("Atenção",
                    "Parece que há algo errado, verifique!", "OK Entendi");
            }
        }

        private void TxtLetra_TextChanged(object sender, TextChangedEventArgs e)
        {
            VerificarOnFF();
        }

        private void TecladoNumerico_Clicked(object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Numeric;
            MudarTeclado.IsEnabled = true;
            TecladoNumerico.IsEnabled = false;
            TecladoEmail.IsEnabled = true;
        }

        private void MudarTeclado_Clicked(object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Text;
            MudarTeclado.IsEnabled = false;
            TecladoNumerico.IsEnabled = true;
            TecladoEmail.IsEnabled = true;
        }

        private void TecladoEmail_Clicked(object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Email;
            MudarTeclado.IsEnabled = true;
            TecladoEmail.IsEnabled = false;
            TecladoNumerico.IsEnabled = true;
        }
    }
}
