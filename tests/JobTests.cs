/*
 * Drives the real App through the console host's Start and Input, then checks the shown page,
 * control texts and visibility, and the lines the stubs write. The constructor swaps standard
 * output for a buffer, so alert, share and browser lines land there and can be matched; Dispose
 * puts the console back. Input lines go one at a time to whatever page is current, so a button
 * that changes MainPage makes the following lines act on the new page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Camisa_Flamengo.Host;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps the current Application and the platform services in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Camisa_Flamengo.Tests
{
    /// <summary>Each test starts the app as stubs/Host does, and presses and types as its input lines do.</summary>
    public class JobTests : IDisposable
    {
        readonly TextWriter console = Console.Out;
        /// <summary>
        /// Collects all that the host and stubs write during one test; xUnit builds a new instance
        /// per test, so each test starts with an empty buffer.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        readonly App app;

        public JobTests()
        {
            Console.SetOut(output);
            app = Phone.Start();
        }

        public void Dispose() => Console.SetOut(console);

        void Input(params string[] lines)
        {
            foreach (string line in lines)
                Phone.Input(app.MainPage, line);
        }

        T Find<T>(string name) => app.MainPage.FindByName<T>(name);

        static string[] Gallery()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify);
            // The capture stub saves into this same folder, which may not exist yet, so a missing
            // folder counts as no files.
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }

        /// <summary>
        /// Reads the path from the last share line only, so a test that shares twice gets the newer
        /// one; Last throws if nothing was shared.
        /// </summary>
        string Shared() => Regex.Matches(output.ToString(), @"\[share\] Compartilhar camisa: (.*)").Last().Groups[1].Value.Trim();

        [Fact]
        public void Start_shows_Menu()
        {
            Assert.IsType<Menu>(app.MainPage);
        }

        [Theory]
        [InlineData("Btn_1981_branca", typeof(Branca1981))]
        [InlineData("Btn_1981_rubro", typeof(RubroNegro81))]
        [InlineData("Btn_019", typeof(MainPage))]
        [InlineData("Btn_Cumpom", typeof(Cupom))]
        public void Menu_opens_the_chosen_page(string button, Type page)
        {
            Input(button);

            Assert.IsType(page, app.MainPage);
        }

        [Theory]
        [InlineData("Btn_1981_branca")]
        [InlineData("Btn_1981_rubro")]
        [InlineData("Btn_019")]
        public void Shirt_page_saves_shares_and_goes_back(string shirt)
        {
            Input(shirt, "entry_nome=ZICO", "entry_nro=10");
            // Taken after the typing so that only the save press is measured; Single below then
            // requires exactly one new file.
            string[] before = Gallery();

            Input("btn_salvar");

            Assert.Equal("ZICO", Find<Label>("Label_nome").Text);
            Assert.Equal("10", Find<Label>("Label_nro").Text);
            Assert.True(Find<Label>("Label_nome").IsVisible && Find<Label>("Label_nro").IsVisible);
            foreach (string hidden in new[] { "entry_nome", "entry_nro", "Label_titulo", "Label_titulo2", "btn_salvar" })
                Assert.False(Find<VisualElement>(hidden).IsVisible, hidden);
            Assert.True(Find<Button>("btn_compartilhar").IsVisible);
            Assert.Single(Gallery().Except(before));
            Assert.Contains("[alert] Camisa Flamengo: O papel de parede foi salvo na sua galeria", output.ToString());
            // Voltar's visibility changes are written into the same buffer, so the regex below can
            // check their order around the share line.
            Find<Button>("btn_voltar").PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(VisualElement.IsVisible))
                    output.WriteLine($"btn_voltar IsVisible={((Button)sender).IsVisible}");
            };

            Input("btn_compartilhar");

            // The share capture leaves Voltar out, as the saved one does, and the form brings it back.
            Assert.Matches(@"btn_voltar IsVisible=False\s+\[share\][^\n]*\s+btn_voltar IsVisible=True", output.ToString());

            string shared = Shared();
            Assert.True(File.Exists(shared));
            // Only the Branca1981 page is expected to share under the fixed name Manto.png in the
            // cache folder, which the stub maps to the temp path.
            if (shirt == "Btn_1981_branca")
                Assert.Equal(Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory, "Manto.png"), shared);
            Assert.Equal("DIGITE SEU NOME AQUI", Find<Entry>("entry_nome").Text);
            Assert.Equal("20", Find<Entry>("entry_nro").Text);
            Assert.True(Find<Button>("btn_salvar").IsVisible);

            Input("btn_voltar");

            Assert.IsType<Menu>(app.MainPage);
        }

        [Fact]
        public void Branca1981_shares_again_over_the_last_Manto_png()
        {
            // Two save-and-share rounds with a changed name; both share lines must name Manto.png,
            // so the second reuses the first's file name.
            Input("Btn_1981_branca", "btn_salvar", "btn_compartilhar", "entry_nome=ADILIO", "btn_salvar", "btn_compartilhar");

            Assert.Equal(2, Regex.Matches(output.ToString(), @"\[share\] .*Manto\.png").Count);
        }

        [Fact]
        public void Coupon_opens_the_store_and_goes_back()
        {
            Input("Btn_Cumpom", "Btn_Retro");

            Assert.Matches(@"\[browser\] https://\S+utm_campaign=FLA_WPP", output.ToString());

            Input("Btn_Voltar");

            Assert.IsType<Menu>(app.MainPage);
        }
    }
}
