// Stand-in for Prism's PrismApplication and Prism.Ioc container, which no registry here serves.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism
{
    /// <summary>
    /// Registers the app's types, then calls OnInitialized, where the app navigates to its first page.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        private readonly Container container = new Container();

        protected PrismApplication()
        {
            ViewModelLocator.Factory = (view, viewModelType) => container.Create(viewModelType, view as Page);
            NavigationService = new PageNavigationService(container, null);
            RegisterTypes(container);
            OnInitialized();
        }

        protected INavigationService NavigationService { get; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        void RegisterForNavigation<TView>() where TView : Page;

        void RegisterForNavigation<TView, TViewModel>() where TView : Page;
    }

    /// <summary>
    /// Builds pages and view models through the constructor with the most parameters it can fill:
    /// one IEventAggregator for all, and an INavigationService bound to the view model's own page.
    /// </summary>
    internal class Container : IContainerRegistry
    {
        private readonly Dictionary<string, Type> pages = new Dictionary<string, Type>();
        private readonly IEventAggregator eventAggregator = new EventAggregator();

        public void RegisterForNavigation<TView>() where TView : Page
        {
            pages[typeof(TView).Name] = typeof(TView);
        }

        public void RegisterForNavigation<TView, TViewModel>() where TView : Page
        {
            RegisterForNavigation<TView>();
            ViewModelLocator.Register(typeof(TView), typeof(TViewModel));
        }

        public Page CreatePage(string name)
        {
            var page = (Page)Create(pages[name], null);
            if (!page.IsSet(ViewModelLocator.AutowireViewModelProperty))
            {
                ViewModelLocator.Autowire(page);
            }
            return page;
        }

        public object Create(Type type, Page page)
        {
            var constructor = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => p.ParameterType == typeof(IEventAggregator) || p.ParameterType == typeof(INavigationService)))
                .OrderByDescending(c => c.GetParameters().Length)
                .First();
            var arguments = constructor.GetParameters()
                .Select(p => p.ParameterType == typeof(IEventAggregator) ? eventAggregator : (object)new PageNavigationService(this, page))
                .ToArray();
            return constructor.Invoke(arguments);
        }
    }
}
