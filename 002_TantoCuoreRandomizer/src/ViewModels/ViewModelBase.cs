/*
 * Base view model for pages that use Prism navigation. BindableBase provides SetProperty, which
 * stores a value and raises a property change only when the value differs. The navigation and
 * destruction hooks are empty virtual methods for derived view models to override. The navigation
 * service given to the constructor is kept for subclasses.
 */
using Prism.Mvvm;
using Prism.Navigation;

namespace TantoCuoreRandomizer.ViewModels
{
    public class ViewModelBase : BindableBase, INavigationAware, IDestructible
    {
        protected INavigationService NavigationService { get; private set; }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public ViewModelBase(INavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {       
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {            
        }

        public virtual void OnNavigatingTo(INavigationParameters parameters)
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
