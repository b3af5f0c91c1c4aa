// Stand-in for Prism's Prism.Navigation, which no registry here serves.
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Ioc;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        Task NavigateAsync(string uri, INavigationParameters parameters = null);
    }

    public interface INavigationParameters
    {
        object this[string key] { get; }

        void Add(string key, object value);
    }

    public class NavigationParameters : INavigationParameters
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string key] => values.TryGetValue(key, out var value) ? value : null;

        public void Add(string key, object value) => values.Add(key, value);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }

    public interface IDestructible
    {
        void Destroy();
    }

    /// <summary>
    /// Navigates from one page, or from the application when the page is null. A uri is page names
    /// separated by '/': a NavigationPage takes the next page as its root, a FlyoutPage as its
    /// Detail. The chain becomes the application's MainPage, the Detail of a FlyoutPage navigated
    /// from, or is pushed onto the NavigationPage that holds the page navigated from.
    /// </summary>
    internal class PageNavigationService : INavigationService
    {
        private readonly Container container;
        private readonly Page page;

        public PageNavigationService(Container container, Page page)
        {
            this.container = container;
            this.page = page;
        }

        public async Task NavigateAsync(string uri, INavigationParameters parameters = null)
        {
            parameters = parameters ?? new NavigationParameters();
            var created = new List<Page>();
            foreach (var name in uri.Split('/'))
            {
                var next = container.CreatePage(name);
                if (created.Count > 0)
                {
                    await Place(created[created.Count - 1], next);
                }
                created.Add(next);
            }

            var holder = page is FlyoutPage ? page : page?.Parent as NavigationPage;
            var left = holder is FlyoutPage flyout ? flyout.Detail : holder is NavigationPage navigation ? navigation.CurrentPage : Application.Current.MainPage;
            if (holder != null)
            {
                await Place(holder, created[0]);
            }
            else
            {
                Application.Current.MainPage = created[0];
            }

            ViewModelOf(left is NavigationPage leftNavigation ? leftNavigation.CurrentPage : left)?.OnNavigatedFrom(parameters);
            foreach (var createdPage in created)
            {
                ViewModelOf(createdPage)?.OnNavigatedTo(parameters);
            }
        }

        /// <summary>
        /// A NavigationPage pushes the next page; a FlyoutPage takes it as its Detail.
        /// </summary>
        private static async Task Place(Page holder, Page next)
        {
            if (holder is NavigationPage navigationPage)
            {
                await navigationPage.PushAsync(next);
            }
            else if (holder is FlyoutPage flyoutPage)
            {
                flyoutPage.Detail = next;
            }
        }

        /// <summary>
        /// The page's own view model; one inherited from a parent page is not the page's.
        /// </summary>
        private static INavigatedAware ViewModelOf(Page page)
        {
            return page != null && page.IsSet(BindableObject.BindingContextProperty) ? page.BindingContext as INavigatedAware : null;
        }
    }
}
