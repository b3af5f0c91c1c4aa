/*
 * Shows a generated game setup as stacks of card views. Assigning Game, directly or by binding,
 * runs GameChanged, which rebuilds three panels from the model: the chief pair, the general maids,
 * and a town panel. The town panel gets a styled section title for each enabled option, followed
 * by event, building or removed private maid cards where those options carry cards. The layout is
 * set separately: on every size allocation, the chief and maid/town stacks switch between
 * horizontal and vertical at a width of 575.
 */
using TantoCuore.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TantoCuore.Entities;

namespace TantoCuoreRandomizer.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GameView : ContentView
    {
        /// <summary>
        /// The default is null and the binding mode is one-way, so the view only reads the game and
        /// never writes back to the source; GameChanged runs whenever the stored value changes.
        /// </summary>
        public static readonly BindableProperty GameProperty = BindableProperty.Create(nameof(Game), typeof(TantoCuoreGame), typeof(GameView), defaultValue: null, defaultBindingMode: BindingMode.OneWay, propertyChanged: GameChanged);

        public TantoCuoreGame Game
        {
            get { return (TantoCuoreGame)GetValue(GameProperty); }
            set { SetValue(GameProperty, value); }
        }

        public GameView()
        {
            InitializeComponent();
        }

        static void GameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null game returns without clearing anything, so the cards from the previous game
            // stay on screen.
            if (newValue != null) {
                ((GameView)bindable).LoadTown((TantoCuoreGame)newValue);
            }
        }

        private void LoadTown(TantoCuoreGame model)
        {
            // Each section is cleared before it is refilled, so binding a new game replaces the
            // old cards instead of adding to them. Section titles stand outside what is cleared.
            Town.Children.Clear();
            // The chief and maid panels are cleared inside their own loaders, so all three panels
            // are rebuilt together for each non-null game.
            LoadChiefs(model.MaidChiefs);
            LoadMaids(model.GeneralMaids);
            // Each title looks up the "sectionTitle" entry in the application resources and casts
            // it to Style, so that key must hold a Style before a game is shown.
            if (model.Events)
            {
                Label label = new Label()
                {
                    Text = "- Events",
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);

                // Event cards are listed only when the Events flag is set; cards in EventCards are
                // ignored otherwise, and they appear in list order after their title.
                foreach (TownItem card in model.EventCards)
                {
                    CardView cardView = new CardView()
                    {
                        Card = card,
                    };
                    Town.Children.Add(cardView);
                }
            }
            if (model.Buildings)
            {
                Label label = new Label()
                {
                    Text = "- Buildings"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);

                foreach (TownItem card in model.BuildingCards)
                {
                    CardView cardView = new CardView()
                    {
                        Card = card,
                    };
                    Town.Children.Add(cardView);
                }
            }
            // Reminiscence, Beer, Drama, Friends and Social Bonus each add only a title, with no
            // cards beneath it.
            if (model.Reminiscence)
            {
                Label label = new Label()
                {
                    Text = "- Reminiscence"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);
            }
            if (model.Beer)
            {
                Label label = new Label()
                {
                    Text = "- Beer"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);
            }
            if (model.Drama)
            {
                Label label = new Label()
                {
                    Text = "- Drama"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);
            }
            if (model.Friends)
            {
                Label label = new Label()
                {
                    Text = "- Friends"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);
            }
            if (model.SocialBonus)
            {
                Label label = new Label()
                {
                    Text = "- Social Bonus"
                };
                label.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(label);
            }
            if (model.PrivateMaids)
            {
                Label labelTown = new Label()
                {
                    Text = "- Private Maids"
                };
                labelTown.Style = (Style)Application.Current.Resources["sectionTitle"];
                Town.Children.Add(labelTown);

                // When PrivateMaids is true, PrivateMaidsRemoved is read without a null check, so
                // it must hold a list; an empty list shows the section title alone.
                if (model.PrivateMaidsRemoved.Count > 0)
                {
                    Label labelRemove = new Label()
                    {
                        Text = "Remove the Following Private Maids:"
                    };
                    labelRemove.Style = (Style)Application.Current.Resources["sectionTitle"];
                    Town.Children.Add(labelRemove);

                    foreach (Maid card in model.PrivateMaidsRemoved)
                    {
                        CardView cardView = new CardView()
                        {
                            Card = card,
                        };
                        Town.Children.Add(cardView);
                    }
                }
            }
        }

        /// <summary>
        /// A null chief set leaves the chief panel empty. Otherwise it adds exactly two cards, the
        /// chief first and then the chambermaid chief.
        /// </summary>
        private void LoadChiefs(MaidChiefSet chiefs)
        {
            // Clearing comes before the null check, so a game with no chief set still removes the
            // previous game's chiefs.
            MaidChiefStack.Children.Clear();
            if (chiefs == null)
            {
                return;
            }
            CardView chiefView = new CardView()
            {
                Card = chiefs.Chief,
            };
            MaidChiefStack.Children.Add(chiefView);

            CardView chambermaidView = new CardView()
            {
                Card = chiefs.ChambermaidChief,
            };
            MaidChiefStack.Children.Add(chambermaidView);
        }

        private void LoadMaids(System.Collections.Generic.List<Maid> maids)
        {
            Maids.Children.Clear();
            // A null list leaves the maid panel empty rather than failing; otherwise each maid is
            // added in list order.
            if (maids != null)
            {
                foreach (Maid maid in maids)
                {
                    CardView cardView = new CardView()
                    {
                        Card = maid,
                    };
                    Maids.Children.Add(cardView);
                }
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The threshold is strict: a width of 600 lays both stacks out horizontally, while
            // exactly 575 keeps them vertical. Both stacks always switch together.
            if (width > 575)
            {
                MaidChiefStack.Orientation = StackOrientation.Horizontal;
                MaidTownStack.Orientation = StackOrientation.Horizontal;
            }
            else
            {
                MaidChiefStack.Orientation = StackOrientation.Vertical;
                MaidTownStack.Orientation = StackOrientation.Vertical;
            }
        }
    }
}
