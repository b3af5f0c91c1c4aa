// Stand-in for Telerik UI for Xamarin's RadBorder, RadExpander and ExpanderHeader, which no
// registry here serves: the members the app's XAML sets.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    /// <summary>
    /// Shows its content; the border is kept for a renderer to draw.
    /// </summary>
    public class RadBorder : ContentView
    {
        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }

        public Thickness CornerRadius { get; set; }
    }

    /// <summary>
    /// Shows its content under a border.
    /// </summary>
    public class ExpanderHeader : ContentView
    {
        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }
    }

    /// <summary>
    /// Shows the header, and the content only while expanded; a tap on the header toggles it.
    /// </summary>
    public class RadExpander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(ExpanderHeader), typeof(RadExpander), null, propertyChanged: OnPartChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(RadExpander), null, propertyChanged: OnPartChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(RadExpander), false, propertyChanged: OnPartChanged);

        public RadExpander()
        {
            Spacing = 0;
        }

        public ExpanderHeader Header
        {
            get => (ExpanderHeader)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }

        private static void OnPartChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (RadExpander)bindable;
            if (oldValue is View oldView)
            {
                expander.Children.Remove(oldView);
            }
            if (newValue is ExpanderHeader header)
            {
                header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => expander.IsExpanded = !expander.IsExpanded) });
                expander.Children.Insert(0, header);
            }
            else if (newValue is View content)
            {
                expander.Children.Add(content);
            }
            if (expander.Content != null)
            {
                expander.Content.IsVisible = expander.IsExpanded;
            }
        }
    }
}
