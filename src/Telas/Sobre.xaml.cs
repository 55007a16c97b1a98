/*
 * Builds the about page. The constructor starts the Lottie animation and fills in the description
 * and the installed version. One button asks the store whether a newer version exists and offers
 * to open the store listing. Another button opens a fixed store page.
 */
using Lottie.Forms;
using Plugin.LatestVersion;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace E_Notes.Telas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Sobre : ContentPage
    {
        public Sobre()
        {
            InitializeComponent();
            Animacao();
            TxtDes.Text= "Aplicação para Salão de Beleza/Autonômos \nManeira simples e eficaz. \nCom gerenciar seus serviços, com agendamentos \nAplicação conta com serviços mais populares da área \nveja soma total se seus trabalhos, comissão de ganho.";
            TxtVersao.Text = $"Versão da aplicação: {AppInfo.Version}";
        }



        private void Animacao()
        {
            animationView.Play();
        }

        async void VerificarVersao_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the version lookup or the store launch lands in the catch.
                // There it shows a generic alert rather than escaping the async void handler.
                bool isLatest = await CrossLatestVersion.Current.IsUsingLatestVersion();
                if (!isLatest)
                {
                    bool Sim = await DisplayAlert("Nova versão disponível", "Existe uma nova versão deste app,deseja atualizar?", "Sim", "Não");
                    // The store opens only on a "Sim" answer.
                    if (Sim)
                        await CrossLatestVersion.Current.OpenAppInStore("E-Notes");
                }
            }
            catch
            {
                MsgErro();
            }


        }

        void MsgErro()
        {
            // The alert's task is not awaited, so this method returns before the user dismisses
            // it.
            DisplayAlert("Atenção", "Sem resposta da Google Play sobre atualização, tente novamente mais tarde!", "OK");
        }

        [Obsolete]
        private void GVeicular_Clicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.company.AdminHall"));
        }
    }
}
