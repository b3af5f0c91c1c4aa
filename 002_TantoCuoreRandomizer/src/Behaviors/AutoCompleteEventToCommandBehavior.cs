/*
 * Attaching hooks two events on the view, and detaching unhooks both. Once the behavior is
 * removed, token edits no longer reach the command. Command and Converter are read again at each
 * token change, so a command or converter that is rebound later applies from the next change.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Input;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.Behaviors
{
    /// <summary>
    /// Executes Command on each change of the autocomplete's Tokens, with the change's
    /// NotifyCollectionChangedEventArgs passed through Converter. A behavior doesn't inherit a
    /// BindingContext, so this one follows its view's.
    /// </summary>
    public class AutoCompleteEventToCommandBehavior : Behavior<RadAutoCompleteView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AutoCompleteEventToCommandBehavior));

        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(AutoCompleteEventToCommandBehavior));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public IValueConverter Converter
        {
            get { return (IValueConverter)GetValue(ConverterProperty); }
            set { SetValue(ConverterProperty, value); }
        }

        protected override void OnAttachedTo(RadAutoCompleteView view)
        {
            base.OnAttachedTo(view);
            // The context is copied before the handlers are added, so a Command binding resolves
            // at once rather than only after the view's context next changes.
            BindingContext = view.BindingContext;
            view.BindingContextChanged += OnViewBindingContextChanged;
            view.Tokens.CollectionChanged += OnTokensChanged;
        }

        protected override void OnDetachingFrom(RadAutoCompleteView view)
        {
            view.BindingContextChanged -= OnViewBindingContextChanged;
            view.Tokens.CollectionChanged -= OnTokensChanged;
            // Clearing the context detaches the Command and Converter bindings from the view model
            // that the view carried.
            BindingContext = null;
            base.OnDetachingFrom(view);
        }

        private void OnViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnTokensChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Without a Converter, the raw NotifyCollectionChangedEventArgs go to the command. The
            // converter is called with typeof(object) as the target type and a null parameter.
            var parameter = Converter == null ? e : Converter.Convert(e, typeof(object), null, CultureInfo.CurrentCulture);
            // If Command is null, or its CanExecute refuses the parameter, the token change passes
            // without effect.
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
