/*
 * Loads the app's XAML, then opens the main page inside a navigation stack for later pages.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace E_Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
