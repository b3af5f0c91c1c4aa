/*
 * Holds the state a game page binds to and, when the page is navigated to, takes the game passed
 * in the navigation parameters and announces it through the event aggregator. Every property
 * setter goes through Prism's SetProperty, so assigning a different value raises PropertyChanged
 * for bindings. Changes made inside the plain List properties or inside the game object raise
 * nothing. OnNavigatedTo sets Game first and publishes it second, so subscribers and the page's
 * bindings share the same instance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AutoMapper;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;
using TantoCuore.Entities;
using TantoCuore.Models;
using TantoCuoreRandomizer.Events;
using TantoCuoreRandomizer.Models;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.ViewModels
{
    public class GamePageViewModel : BindableBase, INavigatedAware
    {

        #region "Properties"
        /// <summary>
        /// Starts as an empty game so bindings have an object before any navigation, and
        /// OnNavigatedTo replaces it.
        /// </summary>
        private TantoCuoreGame game = new TantoCuoreGame();
        public TantoCuoreGame Game
        {
            get { return game; }
            set { SetProperty(ref game, value); }
        }

        /// <summary>
        /// A plain List, so adding or removing errors does not notify the view; assign a new list
        /// to refresh bindings.
        /// </summary>
        private List<string> errors = new List<string>();
        public List<string> Errors
        {
            get { return errors; }
            set { SetProperty(ref errors, value); }
        }


        /// <summary>
        /// ObservableCollection raises its own change notices on add and remove, so the setter is
        /// only needed to swap the whole collection.
        /// </summary>
        private ObservableCollection<Maid> generalMaids = new ObservableCollection<Maid>();
        public ObservableCollection<Maid> GeneralMaids
        {
            get { return generalMaids; }
            set { SetProperty(ref generalMaids, value); }
        }

        private MaidChiefSet maidChiefs = new MaidChiefSet();
        public MaidChiefSet MaidChiefs
        {
            get { return maidChiefs; }
            set { SetProperty(ref maidChiefs, value); }
        }

        /// <summary>
        /// The boolean option flags below all default to false until something sets them.
        /// </summary>
        private bool events;
        public bool Events
        {
            get { return events; }
            set { SetProperty(ref events, value); }
        }

        private bool privateMaids;
        public bool PrivateMaids
        {
            get { return privateMaids; }
            set { SetProperty(ref privateMaids, value); }
        }

        /// <summary>
        /// Like Errors, this is a plain List, so changes to its contents do not notify the view.
        /// </summary>
        private List<Maid> privateMaidsRemoved = new List<Maid>();
        public List<Maid> PrivateMaidsRemoved
        {
            get { return privateMaidsRemoved; }
            set { SetProperty(ref privateMaidsRemoved, value); }
        }

        private bool buildings;
        public bool Buildings
        {
            get { return buildings; }
            set { SetProperty(ref buildings, value); }
        }

        private bool reminiscence;
        public bool Reminiscence
        {
            get { return reminiscence; }
            set { SetProperty(ref reminiscence, value); }
        }

        private bool beer;
        public bool Beer
        {
            get { return beer; }
            set { SetProperty(ref beer, value); }
        }

        private bool drama;
        public bool Drama
        {
            get { return drama; }
            set { SetProperty(ref drama, value); }
        }

        private bool friends;
        public bool Friends
        {
            get { return friends; }
            set { SetProperty(ref friends, value); }
        }

        private bool socialBonus;
        public bool SocialBonus
        {
            get { return socialBonus; }
            set { SetProperty(ref socialBonus, value); }
        }


        /// <summary>
        /// EventCards and BuildingCards are plain Lists, so a new list must be assigned for
        /// bindings to see changes.
        /// </summary>
        private List<TownItem> eventCards = new List<TownItem>();
        public List<TownItem> EventCards {
            get { return eventCards; }
            set { SetProperty(ref eventCards, value); }
        }

        private List<TownItem> buildingCards = new List<TownItem>();
        public List<TownItem> BuildingCards
        {
            get { return buildingCards; }
            set { SetProperty(ref buildingCards, value); }
        }


        #endregion

        private IEventAggregator ea;

        /// <summary>
        /// The aggregator is kept so OnNavigatedTo can publish the loaded game.
        /// </summary>
        public GamePageViewModel(IEventAggregator eventAggregator)
        {
            ea = eventAggregator;
        }

        /// <summary>
        /// Nothing is saved or cleaned up when the page is left.
        /// </summary>
        void INavigatedAware.OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        void INavigatedAware.OnNavigatedTo(INavigationParameters parameters)
        {
            // The as cast gives null when the "Game" entry is not a TantoCuoreGame, and Game then
            // becomes null.
            Game = parameters["Game"] as TantoCuoreGame;
            // Publishes the value just assigned, so a null Game is published as is.
            ea.GetEvent<GameLoadedEvent>().Publish(Game);
        }
    }
}
