/*
 * Turns a shirt page into a saved wallpaper: the user types a name and number, and saving swaps
 * the entries for labels, hides the other controls, screenshots the page to the gallery and then
 * shows an interstitial ad. Sharing takes a second screenshot, hands its file path to the system
 * share sheet and returns the page to its editing state. An interstitial is requested when the
 * page is built, and both saving and going back show it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Screenshot;
using Xamarin.Essentials;
using MarcTron.Plugin;

namespace Camisa_Flamengo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RubroNegro81 : ContentPage
    {

        /// <summary>
        /// Guards SetEvents so the three interstitial handlers are attached at most once until
        /// DisableEvents resets it; a repeated += would make each handler run once more per event.
        /// </summary>
        private bool _shouldSetEvents = true;

        public RubroNegro81()
        {

            // Requests the interstitial when the page is built, so it can load while the user
            // edits; the ShowInterstitial calls in the save and back handlers use this load.
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
            InitializeComponent();

        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {

        }

        private void SetEvents()

        {
            if (_shouldSetEvents)

            {
                _shouldSetEvents = false;
                CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
                CrossMTAdmob.Current.OnInterstitialOpened += Current_OnInterstitialOpened;
                CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
            }
        }
        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {

        }

        private void Current_OnInterstitialOpened(object sender, EventArgs e)
        {

        }

        private void DisableEvents()
        {
            // Resetting the flag lets a later SetEvents call subscribe again after the handlers
            // are removed.
            _shouldSetEvents = true;
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialOpened -= Current_OnInterstitialOpened;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
        }


        private async void btn_salvar_Clicked(object sender, EventArgs e)
        {
            // Hides the entries, titles, buttons and banner and shows the typed text as labels, so
            // the screenshot holds only the finished shirt.
            entry_nome.IsVisible = false;
            entry_nro.IsVisible = false;
            Label_titulo.IsVisible = false;
            Label_titulo2.IsVisible = false;
            btn_voltar.IsVisible = false;
            Label_nome.Text = entry_nome.Text;
            Label_nro.Text = entry_nro.Text;
            Label_nome.IsVisible = true;
            Label_nro.IsVisible = true;
            btn_salvar.IsVisible = false;
            admob.IsVisible = false; await CrossScreenshot.Current.CaptureAndSaveAsync();
         

            // Awaiting the alert means the interstitial only appears after the user dismisses it.
            await this.DisplayAlert("Camisa Flamengo", "O papel de parede foi salvo na sua galeria", "OK");

            CrossMTAdmob.Current.ShowInterstitial();
            // The save button stays hidden, so the page remains in preview until sharing resets
            // it.
            btn_compartilhar.IsVisible = true;
            btn_voltar.IsVisible = true;
            admob.IsVisible = true;
        }

        private void btn_voltar_Clicked(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.ShowInterstitial();
            // Replaces the whole main page with the menu right after asking for the ad.
            App.Current.MainPage = new Menu();
        }

        private async void btn_compartilhar_Clicked(object sender, EventArgs e)
        {
            btn_compartilhar.IsVisible = false;
            btn_voltar.IsVisible = false;
            admob.IsVisible = false;

            // Saves a second screenshot to get a file path to share; the share button, back button
            // and banner are hidden first so they stay out of the image.
            var path = await CrossScreenshot.Current.CaptureAndSaveAsync();


            await Share.RequestAsync(new ShareFileRequest
            {
                Title = "Compartilhar camisa",
                File = new ShareFile(path)
            });



            // Restores the editing state with default texts; the share button stays hidden, so
            // another save is needed before sharing again.
            entry_nome.IsVisible = true;
            entry_nro.IsVisible = true;
            Label_titulo.IsVisible = true;
            Label_titulo2.IsVisible = true;
            entry_nome.Text = "DIGITE SEU NOME AQUI";
            entry_nro.Text = "20";
            Label_nome.IsVisible = false;
            Label_nro.IsVisible = false;
            admob.IsVisible = true;
            btn_salvar.IsVisible = true;
            btn_voltar.IsVisible = true;

        }

      
    }
}
