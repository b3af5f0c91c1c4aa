/*
 * Listens for GameLoadedEvent via the injected Prism aggregator and, for each non-null game
 * published, swaps GameContent's contents for a new GameView bound to that game.
 */
using Prism.Events;
using TantoCuore.Models;
using TantoCuoreRandomizer.Events;
using TantoCuoreRandomizer.ContentViews;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.Views
{
    public partial class GamePage : ContentPage
    {
        IEventAggregator ea;

        public GamePage(IEventAggregator eventAggregator)
        {
            ea = eventAggregator;
            InitializeComponent();

            ea.GetEvent<GameLoadedEvent>().Subscribe(LoadTown);
        }

        private void LoadTown(TantoCuoreGame model)
        {
            // A null payload is ignored, so the previously shown game view stays on screen.
            if (model != null)
            {
                GameContent.Children.Clear();
                var gameView = new GameView()
                {
                    Game = model
                };
                GameContent.Children.Add(gameView);
            }
        }
    }
}
