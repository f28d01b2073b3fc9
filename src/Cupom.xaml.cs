/*
 * Page with two button handlers: one hands a store web address to the platform to open outside the
 * app, the other replaces the app's root page with a new Menu.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Camisa_Flamengo
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1416:Validar compatibilidade da plataforma", Justification = "<pendente>")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Cupom : ContentPage
    {
        public Cupom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marking the handler obsolete stops warnings about the obsolete Device.OpenUri call
        /// inside it.
        /// </summary>
        [Obsolete]
        private void Btn_Retro_Clicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://loja.lojaparceira.example/?utm_campaign=FLA_WPP"));
        }

        private void Btn_Voltar_Clicked(object sender, EventArgs e)
        {

            // Replacing MainPage discards this page rather than navigating, so no back stack leads
            // here.
            Application.Current.MainPage = new Menu();
        }
    }
}
