/*
 * Shows one Conteudo note on a page bound to it and lets the user restyle the body text, hear it
 * read aloud, or copy or share it. Copy and share join the title and body with a newline. The
 * theme buttons and the case buttons work as pairs: each handler disables the button just used and
 * enables its partner.
 */
using E_Notes.Modelo;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace E_Notes.Telas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Detalhes : ContentPage
    {
        public Detalhes(Conteudo conteudo)
        {
            InitializeComponent();
            BindingContext = conteudo;
            // The restore-theme and lowercase buttons start disabled because nothing has been
            // changed yet.
            BTretornar.IsEnabled = false;
            LetraM.IsEnabled = false;
        }

        async void MenuItem1_Clicked(System.Object sender, System.EventArgs e)
        {
            await Clipboard.SetTextAsync(TxtTitulo.Text + "\n" + Txt.Text);
            DependencyService.Get<IMessage>().Longtime("Texto: " + TxtTitulo.Text + "\n Foi copiado com sucesso!");
        }

        async void OuvirTxt_Clicked(System.Object sender, System.EventArgs e)
        {
            await TextToSpeech.SpeakAsync(Txt.Text);
        }

        void MySlider_ValueChanged(System.Object sender, Xamarin.Forms.ValueChangedEventArgs e)
        {
            // The font size follows the slider value directly, so its range is set by the slider's
            // limits.
            Txt.FontSize = e.NewValue;
        }

        void Centralizar_Clicked(System.Object sender, System.EventArgs e)
        {
            Txt.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
        }

        void FonteItalic_Clicked(System.Object sender, System.EventArgs e)
        {
            // Assigning FontAttributes replaces the previous value, so italic and bold do not
            // combine: choosing one clears the other.
            Txt.FontAttributes = FontAttributes.Italic;
        }

        void FonteBold_Clicked(System.Object sender, System.EventArgs e)
        {
            Txt.FontAttributes = FontAttributes.Bold;
        }

        async void Compartilhar_Clicked(System.Object sender, System.EventArgs e)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Text = TxtTitulo.Text + "\n" + Txt.Text,
                Title = "E-Notes"
            });
        }

        void TemaPreto_Clicked(System.Object sender, System.EventArgs e)
        {

            Tema01.BackgroundColor = Color.FromHex("#008B45");
            Txt.TextColor = Color.White;
            TemaPreto.IsEnabled = false;
            BTretornar.IsEnabled = true;
        }

        void BTretornar_Clicked(System.Object sender, System.EventArgs e)
        {
            Tema01.BackgroundColor = Color.Default;
            // Text is set to black rather than to whatever color it had before the theme was
            // applied.
            Txt.TextColor = Color.Black;
            TemaPreto.IsEnabled = true;
            BTretornar.IsEnabled = false;
        }

        void Letra_Clicked(System.Object sender, System.EventArgs e)
        {
            // This overwrites the text, so lowercasing later does not restore the original casing:
            // "Ana" becomes "ANA", then "ana".
            Txt.Text = Txt.Text.ToUpper();
           LetraM.IsEnabled = true;
            Letra.IsEnabled = false;
        }

        void LetraM_Clicked(System.Object sender, System.EventArgs e)
        {
            Txt.Text = Txt.Text.ToLower();
            LetraM.IsEnabled = false;
            Letra.IsEnabled = true;

        }
    }
}
