// Stand-in for Prism's Prism.Mvvm (BindableBase, ViewModelLocator), which no registry here serves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            // The event is raised directly. Prism's BindableBase routes it through its virtual
            // RaisePropertyChanged and OnPropertyChanged, which this stub lacks.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }

    /// <summary>
    /// AutowireViewModel set true gives a view its view model: the one registered for the view's
    /// type, else Views.XPage's ViewModels.XPageViewModel from the view's assembly, built by Factory.
    /// </summary>
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false,
                propertyChanged: (view, oldValue, newValue) => { if ((bool)newValue) Autowire(view); });

        private static readonly Dictionary<Type, Type> registered = new Dictionary<Type, Type>();

        internal static Func<BindableObject, Type, object> Factory { get; set; }

        public static bool GetAutowireViewModel(BindableObject view) => (bool)view.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject view, bool value) => view.SetValue(AutowireViewModelProperty, value);

        internal static void Register(Type viewType, Type viewModelType) => registered[viewType] = viewModelType;

        internal static void Autowire(BindableObject view)
        {
            var viewType = view.GetType();
            if (!registered.TryGetValue(viewType, out var viewModelType))
            {
                // This stub always appends ViewModel. Prism's default convention appends only
                // Model when the view name already ends in View.
                viewModelType = viewType.Assembly.GetType(viewType.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel");
            }
            if (viewModelType != null)
            {
                view.BindingContext = Factory(view, viewModelType);
            }
        }
    }
}
