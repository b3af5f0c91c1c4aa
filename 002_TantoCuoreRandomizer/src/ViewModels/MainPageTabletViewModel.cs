/*
 * View model for the tablet main page; it holds no state or behaviour.
 */
using Prism.Mvvm;

namespace TantoCuoreRandomizer.ViewModels
{
    public class MainPageTabletViewModel : BindableBase
    {
        public MainPageTabletViewModel()
        {
        }
    }
}
