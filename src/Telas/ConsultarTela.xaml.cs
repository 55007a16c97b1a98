/*
 * Loads the stored notes (Conteudo) from Database, lists them with a total count, and lets the
 * user filter them by title, open them, edit them or delete them. The constructor calls
 * Consultarlista first so that Lista is filled before VerificarBD and QtdadeList read its count to
 * set the empty-state text, the page title and whether the search box shows. A deletion reloads
 * Lista and reruns both checks, so the count and visibility follow the new size. Each tap handler
 * gets its note from the CommandParameter of the label's first gesture recognizer.
 */
using E_Notes.Banco;
using E_Notes.Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace E_Notes.Telas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultarTela : ContentPage
    {
        /// <summary>
        /// Holds the full result of the last query, and searching filters from it without replacing
        /// it.
        /// </summary>
        private List<Conteudo> Lista { get; set; }
        public ConsultarTela()
        {
            InitializeComponent();
            Consultarlista();
            VerificarBD();
            QtdadeList();
        }

        private void QtdadeList()
        {
            try
            {
                // The search box shows only with three or more notes, so with 2 notes it stays
                // hidden.
                if (Lista.Count >= 3)
                {
                    Buscar.IsVisible = true;
                }
                else
                {
                    Buscar.IsVisible = false;
                }
            }
            catch
            {
            }
        }

        private void VerificarBD()
        {
            try
            {
                // With no notes, the count label becomes a centered hint and the list and search
                // box are hidden.
                if (Lista.Count == 0)
                {
                    lblCount.Text = "\n\n\nAdicione sua primeira anotação na página inicial \n\nSimples e fácil !";
                    lblCount.VerticalOptions = LayoutOptions.Center;
                    lblCount.FontSize = 20;
                    Buscar.IsVisible = false;
                    Listaconteudo.IsVisible = false;
                    Title = "Vazio";
                }
                else
                {
                    lblCount.Text = "Total: " + Lista.Count.ToString();
                    Listaconteudo.IsVisible = true;
                    lblCount.FontSize = 12;
                    Title = "Gerenciar";
                }

            }
            catch
            {
            }
        }

        private void Consultarlista()
        {
            Database data = new Database();
            Lista = data.Consultar();
            Listaconteudo.ItemsSource = Lista;
            lblCount.Text = "Total: " + Lista.Count.ToString();
        }

        public void MaisDetalheAction(object sender, EventArgs args)
        {
            var label = (Label)sender;
            // Uses index 0, so the note must sit on the label's first recognizer; `as` gives null
            // if the parameter is not a Conteudo.
            var tapGestureRecognizer = (TapGestureRecognizer)label.GestureRecognizers[0];
            var conteudo = tapGestureRecognizer.CommandParameter as Conteudo;
            Navigation.PushAsync(new Editar(conteudo));
        }

        private async void Excluir_Clicked(object sender, EventArgs e)
        {
            try
            {
                // DisplayAlert returns true for its accept button, which is "Não" here, so false
                // means the user chose "Sim".
                bool answer = await DisplayAlert("ATENÇÃO!", "Certeza que deseja excluir?", "Não", "Sim");
                if (answer == false)
                {
                    var label = (Label)sender;
                    var tapGestureRecognizer = (TapGestureRecognizer)label.GestureRecognizers[0];
                    var conteudo = tapGestureRecognizer.CommandParameter as Conteudo;

                    Database excluir = new Database();
                    excluir.Exclusao(conteudo);
                    // Reloads before VerificarBD and QtdadeList so that they count the list
                    // without the removed note.
                    Consultarlista();

                    DependencyService.Get<IMessage>().Longtime("Anotação excluída com sucesso!");

                    VerificarBD();
                    QtdadeList();

                }
            }
            catch (Exception)
            {
                Mensagem();
            }
        }

        void Mensagem()
        {
            DisplayAlert("ATENÇÃO", "Houve um erro inesperado, entre em contato com o desenvolvedor!", "OK");
        }

        private void Buscar_TextChanged(object sender, TextChangedEventArgs e)
        {
            string filter = Buscar.Text;
            Listaconteudo.BeginRefresh();
            // An empty or whitespace filter restores the whole list.
            if (string.IsNullOrWhiteSpace(filter))
            {
                Listaconteudo.ItemsSource = Lista;
            }
            else
            {
                // Lowercasing both sides makes the match case-insensitive, so "com" matches the
                // title "Compras".
                Listaconteudo.ItemsSource = Lista.Where(x => x.Titulo.ToLower().Contains(filter.ToLower()));
            }
            Listaconteudo.EndRefresh();
        }

        private void AbrirTexto_Tapped(object sender, EventArgs e)
        {
            var label = (Label)sender;
            var tapGestureRecognizer = (TapGestureRecognizer)label.GestureRecognizers[0];
            var conteudo = tapGestureRecognizer.CommandParameter as Conteudo;
            Navigation.PushAsync(new Detalhes(conteudo));
            // Reassigning ItemsSource here also drops any active search filter.
            Consultarlista();
        }

        private void Listaconteudo_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            Listaconteudo.SelectedItem = null;
        }
    }
}
