/*
 * A page for composing a note: it stamps the current date and time into a label, lets the user
 * switch the body field between text, numeric and email keyboards, and on save builds a Conteudo
 * from the title, body and date and passes it to Database.Adicionar. An empty body is refused with
 * an alert, and an empty title becomes "SEM TÍTULO". After saving, a dialog either returns to a
 * new MainPage or clears the fields for another note. While the user types, a status label
 * suggests a keyboard based on the first character.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using E_Notes.Modelo;
using E_Notes.Banco;
using System.Text.RegularExpressions;

namespace E_Notes.Telas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdicionarTela : ContentPage
    {
        public AdicionarTela()
        {
            InitializeComponent();
            SalvarDataHora();
            // The text keyboard is the starting one, so its button begins disabled; each keyboard
            // handler then disables only the button for the keyboard it selects and enables the
            // other two.
            MudarTeclado.IsEnabled = false;
        }
        void SalvarDataHora()
        {
            TxtData.Text = DateTime.Now.ToString("dd/MM/yyyy  -  HH:mm");
        }
        void Limpar()
        {
            AdicionarTitulo.Text = "";
            // TxtData is left untouched, so later notes keep the timestamp from when the page was
            // created.
            TxtLetra.Text = "";
        }
        void VerificarTxt()
        {
            if (string.IsNullOrEmpty(AdicionarTitulo.Text))
            {
                AdicionarTitulo.Text = "SEM TÍTULO";
            }
        }
        void Salva_Clicked(Object sender, EventArgs args)
        {
            try
            {
                if (string.IsNullOrEmpty(TxtLetra.Text))
                {
                    DisplayAlert("Atenção", "Parece que há algo vazio, verifique!", "OK Entendi");
                }
                else
                {
                    VerificarTxt();
                    var content = new Conteudo()
                    {
                        Titulo = AdicionarTitulo.Text,
                        Letra = TxtLetra.Text,
                        DataString = TxtData.Text
                    };
                    var data = new Database();
                    data.Adicionar(content);
                    // Pergunta is async void and not awaited, so this method returns at its first
                    // await and the catch below never sees errors raised after the dialog opens.
                    Pergunta();
                }
            }
            catch (Exception)
            {
                DisplayAlert("Atenção", "Parece que há algo errado, verifique!", "OK Entendi");
            }
        }
        async void Pergunta()
        {
            AdicionarTitulo.Text = AdicionarTitulo.Text.ToUpper();
            // The accept button is labelled "Não", so result is true when the user declines
            // another note, which leads to navigation away.
            bool result = await DisplayAlert("ATENÇÃO!", AdicionarTitulo.Text + "\nFoi salva com sucesso!\nDeseja criar outra?", "Não", "Sim");
            if (result)
            {
                Application.Current.MainPage = new NavigationPage(new MainPage());
            }
            else
            {
                Limpar();
            }
        }
        void TecladoNumerico_Clicked(Object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Numeric;
            MudarTeclado.IsEnabled = true;
            TecladoNumerico.IsEnabled = false;
            TecladoEmail.IsEnabled = true;
        }
        void MudarTeclado_Clicked(Object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Text;
            MudarTeclado.IsEnabled = false;
            TecladoNumerico.IsEnabled = true;
            TecladoEmail.IsEnabled = true;
        }
        void TecladoEmail_Clicked(Object sender, EventArgs e)
        {
            TxtLetra.Keyboard = Keyboard.Email;
            MudarTeclado.IsEnabled = true;
            TecladoEmail.IsEnabled = false;
            TecladoNumerico.IsEnabled = true;
        }
        void Apagar_Clicked(Object sender, EventArgs e)
        {
            Limpar();
        }

        void TxtLetra_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            VerificarOn();
        }
        void VerificarOn()
        {
            try
            {
                // Substring throws on empty text and the Text access throws on null; the catch
                // turns both into an empty status, for example right after Limpar clears the
                // field.
                if (Regex.IsMatch(TxtLetra.Text.Substring(0, 1), "^[0-9]"))
                {
                    Statuslbl.Text = "Opção para teclado númerico ❗";
                }
                else
                {
                    Statuslbl.Text = "Disponível opção de teclado para email ❗";
                }
            }
            catch
            {
                Statuslbl.Text = "";
            }
        }
    }
}
