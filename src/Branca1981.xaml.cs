/*
 * A page where the user types a name and number onto a shirt, saves the screen as a wallpaper
 * image and can then share it. Save copies the typed text into labels and hides every control so
 * the screenshot shows only the shirt, then shows an interstitial ad and reveals Share and Back.
 * Share hides the controls again, takes a second capture, copies it into the cache directory and
 * opens the system share sheet. It then restores the editing layout with default text.
 */
using System;
using System.IO;
using MarcTron.Plugin;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Camisa_Flamengo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Branca1981 : ContentPage
	{
		/// <summary>
		/// Guards SetEvents so each ad handler is attached only once. DisableEvents sets it back to
		/// true so a later SetEvents attaches them again.
		/// </summary>
		private bool _shouldSetEvents = true;

		/// <summary>
		/// The interstitial is requested when the page is built. Save and Back later call
		/// ShowInterstitial on it.
		/// </summary>
		public Branca1981 ()
		{
		    /////////ANUNCIO
			CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			/////////ANUNCIO

			InitializeComponent ();
		}

	     /////////ANUNCIO
        void Current_OnInterstitialLoaded(object sender, EventArgs e)      
        {

        }
        private void SetEvents()
        {
            // Repeated calls do nothing while the flag is false, so no handler is subscribed
            // twice.
            if (_shouldSetEvents)
            {
                _shouldSetEvents = false;
                CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
                CrossMTAdmob.Current.OnInterstitialOpened += Current_OnInterstitialOpened;
                CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
            }
        }
        void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
        }

        void Current_OnInterstitialOpened(object sender, EventArgs e)
        {

        }
        void DisableEvents()
        {
            _shouldSetEvents = true;
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialOpened -= Current_OnInterstitialOpened;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;

        }
        /////////ANUNCIO

        async void btn_salvar_Clicked(object sender, EventArgs e)
        {
            // Editing controls are hidden before the capture so the saved image holds only the
            // shirt and its labels.
            entry_nome.IsVisible = false;
            entry_nro.IsVisible = false;
            Label_titulo.IsVisible = false;
            Label_titulo2.IsVisible = false;
            btn_voltar.IsVisible = false;

            // The labels, not the entries, carry the text into the image.
            Label_nome.Text = entry_nome.Text;
            Label_nro.Text = entry_nro.Text;

            Label_nome.IsVisible = true;
            Label_nro.IsVisible = true;
            btn_salvar.IsVisible = false;
            // The banner is hidden too, or it would appear in the wallpaper.
            admob.IsVisible = false;

         
            /////////IMAGEM
            await Plugin.Screenshot.CrossScreenshot.Current.CaptureAndSaveAsync();
            /////////IMAGEM

            await DisplayAlert(
      "Camisa Flamengo", "O papel de parede foi salvo na sua galeria", "OK"
                );

            /////////ANUNCIO
               CrossMTAdmob.Current.ShowInterstitial();
            /////////ANUNCIO

            btn_compartilhar.IsVisible = true;
            // The entries stay hidden, so the share capture shows the same labels that Save
            // captured.
            btn_voltar.IsVisible = true;
            admob.IsVisible = true;

        }



        async void btn_compartilhar_Clicked(object sender, EventArgs e)
        {

            // The share capture is taken a second time, from the same labels Save showed, with the
            // share button, back button and banner hidden.
            btn_compartilhar.IsVisible = false;
            btn_voltar.IsVisible = false;
            admob.IsVisible = false;
         



               //////////////COMPARTILhAR

            var screenshot = await Plugin.Screenshot.CrossScreenshot.Current.CaptureAndSaveAsync();

           
            // With a fixed name and overwrite set to true, each share replaces the previous cached
            // copy.
            string fileName = "Manto.png";

          
            string path = Path.Combine(FileSystem.CacheDirectory, fileName);

            File.Copy(screenshot, path, true);

            await Xamarin.Essentials.Share.RequestAsync(new ShareFileRequest
            {
                Title = "Compartilhar camisa",
                File = new ShareFile(path)
            });

            //////////////COMPARTILhAR



            entry_nome.IsVisible = true;
            entry_nro.IsVisible = true;
            Label_titulo.IsVisible = true;
            Label_titulo2.IsVisible = true;

            // Defaults are restored only after sharing, so the next Save starts from the
            // placeholder text.
            entry_nome.Text = "DIGITE SEU NOME AQUI";
            entry_nro.Text = "20";

            Label_nome.IsVisible = false;
            Label_nro.IsVisible = false;
        
       
            admob.IsVisible = true;
            btn_salvar.IsVisible = true;
            btn_voltar.IsVisible = true;


        }

        /// <summary>
        /// Replacing MainPage with Menu discards this page after the interstitial is requested.
        /// </summary>
        void btn_voltar_Clicked(object sender, EventArgs e)
        {

            /////////ANUNCIO
               CrossMTAdmob.Current.ShowInterstitial();
            /////////ANUNCIO


            Application.Current.MainPage = new Menu();
        }
    }
}
