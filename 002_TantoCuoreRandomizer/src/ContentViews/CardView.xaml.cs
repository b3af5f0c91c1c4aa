/*
 * Shows a BaseCard set through the bindable Card property and tints the card by its set. Each new
 * Card value runs OnCardChanged, which copies the set's StyleClass onto the CardLeftSide and
 * CardTitle elements.
 */
using System.Collections.Generic;

using Prism.Events;

using TantoCuore.Entities;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TantoCuoreRandomizer.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardView : ContentView
    {
        /// <summary>
        /// Defaults to null and binds one-way, and OnCardChanged runs whenever the stored value
        /// changes.
        /// </summary>
        public static readonly BindableProperty CardProperty =
                                BindableProperty.Create("Card",
                                typeof(BaseCard),
                                typeof(CardView),
                                null,
                                BindingMode.OneWay,
                                null,
                                OnCardChanged);

        public BaseCard Card
        {
            get => (BaseCard)GetValue(CardProperty);
            set => SetValue(CardProperty, value);
        }

        public CardView()
        {
            // Builds the XAML-named CardLeftSide and CardTitle elements that OnCardChanged later
            // restyles.
            InitializeComponent();
        }

        private static void OnCardChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null card, or a MISSING card that has no set, leaves the previous style classes
            // in place.
            if (newValue is null || ((BaseCard)newValue).Set is null)
            {
                return;
            }
            CardView cardView = (CardView)bindable;
            string styleClass = ((BaseCard)newValue).Set.StyleClass;
            // Both elements get this one-entry list, so any classes they had before are replaced,
            // not merged.
            List<string> styleClasses = new List<string> { styleClass };
            cardView.CardLeftSide.StyleClass = styleClasses;
            cardView.CardTitle.StyleClass = styleClasses;
        }
    }
}
