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
        private ExpanderHeader header;
        private View content;
        private bool isExpanded;

        public RadExpander()
        {
            Spacing = 0;
        }

        public ExpanderHeader Header
        {
            get => header;
            set
            {
                header = value;
                header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsExpanded = !IsExpanded) });
                Children.Insert(0, header);
            }
        }

        public View Content
        {
            get => content;
            set
            {
                content = value;
                content.IsVisible = isExpanded;
                Children.Add(content);
            }
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                if (content != null)
                {
                    content.IsVisible = value;
                }
            }
        }

        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }
    }
}
