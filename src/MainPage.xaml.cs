/*
 * Lets the user put a name and number on a shirt image, save it to the gallery as a screenshot,
 * and then share it. Saving hides the entries, titles, back button, banner and save button. It
 * copies the typed text into labels, captures the screen and shows an alert and an interstitial
 * ad. It then reveals the share button. Sharing captures the screen again, hands that file to the
 * share sheet, and restores the editing controls with default text. The interstitial event
 * handlers are attached and detached in pairs through a shared flag.
 */
using System;
using System.ComponentModel;
using MarcTron.Plugin;
using Plugin.Screenshot;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Camisa_Flamengo
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// True while the interstitial handlers are not attached; SetEvents clears it and
        /// DisableEvents sets it again, so repeated SetEvents calls attach each handler only once.
        /// </summary>
        private bool _shouldSetEvents = true;

        public MainPage()
        {
            // Starts loading an interstitial when the page is built; the save and back handlers
            // later call ShowInterstitial.
            CrossMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");
            InitializeComponent();
        }
        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
        }

        void SetEvents()
        {
            // Skips subscribing if it was already done, which would otherwise add each handler a
            // second time.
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

        private async void btn_salvar_Clicked(object sender, EventArgs e)
        {
            // Input controls are hidden and the text is moved into plain labels so the capture
            // below shows only the finished shirt.
            entry_nome.IsVisible = false;//desabilitar os paineis de digitacao
            entry_nro.IsVisible = false;
            Label_titulo.IsVisible = false;
            Label_titulo2.IsVisible = false;
            btn_voltar.IsVisible = false;

            Label_nome.Text = entry_nome.Text;//diplay do nro e nome
            Label_nro.Text = entry_nro.Text;
            Label_nome.IsVisible = true;
            Label_nro.IsVisible = true;

            btn_salvar.IsVisible = false;   //esconder botões
            admob.IsVisible = false;

            // The capture runs only after every visibility change above, and the alert waits for
            // the save to finish.
            await CrossScreenshot.Current.CaptureAndSaveAsync();//salvar imagem na galeria

            await DisplayAlert("Camisa Flamengo", "O papel de parede foi salvo na sua galeria", "OK");//Alert dialog

            CrossMTAdmob.Current.ShowInterstitial();//mostra o ads

            // The share button appears only after a successful save path, so sharing always
            // follows a first capture.
            btn_compartilhar.IsVisible = true;//mostrar botao

            btn_voltar.IsVisible = true;
            admob.IsVisible = true;

        }




        private async void btn_compartilhar_Clicked(object sender, EventArgs e)
        {
            btn_compartilhar.IsVisible = false;//desativa botão e admob
            btn_voltar.IsVisible = false;
            admob.IsVisible = false;

            // A second capture is taken here instead of reusing the first image; the share button,
            // back button and banner are hidden first so they stay out of it.
            string path = await CrossScreenshot.Current.CaptureAndSaveAsync();//faz uma captura da tela e armazena na variavel path

            await Share.RequestAsync(new ShareFileRequest
            {
                Title = "Compartilhar camisa",
                File = new ShareFile(path)
            });


            // Editing state is restored only after the share request completes.
            entry_nome.IsVisible = true;
            entry_nro.IsVisible = true;
            Label_titulo.IsVisible = true;
            Label_titulo2.IsVisible = true;
            // Resetting the entries means the next design starts from the defaults rather than
            // from the last name and number.
            entry_nome.Text = "DIGITE SEU NOME AQUI";
            entry_nro.Text = "20";
            Label_nome.IsVisible = false;
            Label_nro.IsVisible = false;
            admob.IsVisible = true;
            btn_salvar.IsVisible = true;
            btn_voltar.IsVisible = true;
        }

        void DisableEvents()
        {
            // Resetting the flag lets a later SetEvents call attach the handlers again.
            _shouldSetEvents = true;

            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialOpened -= Current_OnInterstitialOpened;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
        }

        private void btn_voltar_Clicked(object sender, EventArgs e)
        {
            // Shows an interstitial, then replaces the app's root page with a new Menu, so this
            // page and its state are dropped.
            CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu();
        }
    }
}
