/*
 * Code-behind that builds the page from its XAML through InitializeComponent.
 */
using TantoCuoreRandomizer.ViewModels;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.Views
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
