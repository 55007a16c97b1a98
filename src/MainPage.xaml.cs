/*
 * Shows how many notes the local database holds, a time-of-day greeting, and links to the add,
 * list and about pages. Condicao re-reads the database into Lista and rewrites the count and
 * version labels; it runs at construction, on each OnAppearing and after each tap. Carregar sets
 * the greeting once, at construction.
 */
using System;
using System.Collections.Generic;
using E_Notes.Banco;
using E_Notes.Modelo;
using Xamarin.Forms;
using Plugin.LatestVersion;
using E_Notes.Telas;
using Xamarin.Essentials;

namespace E_Notes 
{
    public partial class MainPage : ContentPage
    {
        
        /// <summary>
        /// Replaced on every Condicao call; only its Count is read.
        /// </summary>
        List<Conteudo> Lista { get; set; }

        public MainPage()
        {
            InitializeComponent();

            

            Condicao();
            Carregar();
        }

        /// <summary>
        /// This also runs when a pushed page is popped, so the count updates after notes are added.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Condicao();
        }

        void Condicao()
        {
            Database db = new Database();
            Lista = db.Consultar();

            // With no notes, the version label shows a fixed text instead.
            if(Lista.Count == 0)
            {
                Txt01.Text = "Vazio :-(";
                TxtSobre.Text = "Informações";
            }

            else
            {
                Txt01.Text = "Textos: " + Lista.Count;

                TxtSobre.Text = $"Versão: {AppInfo.Version}";
            }
        }

        void Carregar()
        {
            DateTime Data = DateTime.Now;
            // Hours 7 to 11 get the first greeting and 12 to 17 the second; at 6:30 or 20:00
            // neither branch runs and Txt02 keeps its XAML text.
            if (Data.Hour > 6 && Data.Hour < 12)
            {
                Txt02.Text = "\n\nBEM VINDO (A) \n\nAplicação simples para quem deseja criar suas anotações rápidas ! \n✍";
                Cor01();
                Condicao();
            }

            else if (Data.Hour >= 12 && Data.Hour < 18)
            {
                Txt02.Text = "\n\nBEM VINDO (A) \n\nArmazene suas anotações  de modo rápido e fácil ! \n👍 ";
                Cor02();
                Condicao();
            }
        }

        void Cor01()
        {
            Txt02.TextColor = Color.Black;
        }

        void Cor02()
        {
            Txt02.TextColor = Color.FromHex("#8B0A50");
        }

        void Cor03()
        {
            Txt02.TextColor = Color.Blue;
        }

        void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AdicionarTela());
            Condicao();
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ConsultarTela());
            Condicao();
        }

      
        void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Sobre());
            Condicao();
        }
    }
}
