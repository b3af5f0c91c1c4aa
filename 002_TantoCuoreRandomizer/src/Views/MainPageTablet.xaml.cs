/*
 * Code-behind for the tablet master-detail page; its layout is defined in XAML compiled at build
 * time.
 */
using TantoCuoreRandomizer.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TantoCuoreRandomizer.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageTablet : MasterDetailPage
    {
        public MainPageTablet()
        {
            InitializeComponent();
        }
    }
}
