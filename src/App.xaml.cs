using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Camisa_Flamengo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // Every page's Voltar returns here by setting MainPage again.
            MainPage = new Menu();
        }
    }
}
