/*
 * View model for the form page: passes the navigation service to ViewModelBase and sets the
 * inherited Title.
 */
using Prism.Navigation;
using TantoCuoreRandomizer.Views;

namespace TantoCuoreRandomizer.ViewModels
{
    public class FormViewModel : ViewModelBase
    {
        public FormViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Tanto Cuore Randmoizer";
        }
    }
}
