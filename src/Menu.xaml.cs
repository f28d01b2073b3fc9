/*
 * Menu page that preloads one interstitial ad and, on each button, replaces the app's root page,
 * showing the ad first on three of the four buttons.
 */
using MarcTron.Plugin;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Camisa_Flamengo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Menu : ContentPage
    {
        public Menu()
        {
            InitializeComponent();
            // The ad is loaded once here; the handlers below only show it.
            CrossMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");
        }
        private void Btn_1981_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            // Replacing MainPage discards this menu instead of stacking a page on it.
            Application.Current.MainPage = new Branca1981();
        }

        private void Btn_019_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new MainPage();
        }
        private void Btn_1981_rubro_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new RubroNegro81();
        }

        private void Btn_Cumpom_Clicked(object sender, EventArgs e)
        {
            // Unlike the other buttons, no ad is shown before this page.
            Application.Current.MainPage = new Cupom();
        }
    }
}
