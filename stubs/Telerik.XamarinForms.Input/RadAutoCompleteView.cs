// Stand-in for Telerik UI for Xamarin's RadAutoCompleteView, which no registry here serves: the
// members the app's XAML and behavior use, and the typing and completing a user does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum AutoCompleteDisplayMode
    {
        Plain,
        Tokens
    }

    public enum AutoCompleteCompletionMode
    {
        StartsWith,
        Contains
    }

    /// <summary>
    /// Typed Text finds the items whose TextSearchPath property contains it (begins with it, for
    /// StartsWith), ignoring case; Complete takes the first item found into Tokens and clears Text.
    /// </summary>
    public class RadAutoCompleteView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadAutoCompleteView));

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadAutoCompleteView), string.Empty);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string TextSearchPath { get; set; }

        public AutoCompleteDisplayMode DisplayMode { get; set; }

        public AutoCompleteCompletionMode CompletionMode { get; set; }

        public ObservableCollection<object> Tokens { get; } = new ObservableCollection<object>();

        public IEnumerable<object> FilteredItems
        {
            get
            {
                var text = Text ?? string.Empty;
                return (ItemsSource ?? new object[0]).Cast<object>().Where(item =>
                {
                    var itemText = GetItemText(item);
                    return CompletionMode == AutoCompleteCompletionMode.StartsWith
                        ? itemText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                        : itemText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
                });
            }
        }

        public string GetItemText(object item)
        {
            var text = string.IsNullOrEmpty(TextSearchPath) ? item : item.GetType().GetProperty(TextSearchPath).GetValue(item);
            return text?.ToString() ?? string.Empty;
        }

        public void Complete()
        {
            var found = FilteredItems.FirstOrDefault();
            if (found != null)
            {
                Tokens.Add(found);
                Text = string.Empty;
            }
        }
    }
}
