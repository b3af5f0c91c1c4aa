/*
 * Holds every randomizer option the main page binds to, builds a game from them on request and
 * opens the game page with it. Each option is a field-backed property whose setter goes through
 * SetProperty, so the bound view is told about changes. BuildTownCommand maps the whole view model
 * to TantoCuoreGameSettings with AutoMapper, passes the settings to the domain randomizer, stores
 * the result in Game and sends it as a navigation parameter. Maid inclusion and exclusion arrive
 * as added and removed item lists through two commands, which keep lists of maid names in step
 * with the view's selections.
 */
using AutoMapper;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using TantoCuore.Domain;
using TantoCuore.Entities;
using TantoCuore.Models;
using TantoCuore.Repositories;
using TantoCuoreRandomizer.Converters;
using TantoCuoreRandomizer.Events;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {

        /// <summary>
        /// Creates its own TantoCuoreRepository and loads MaidList from it once, so the general
        /// maid list is fixed when the page is built.
        /// </summary>
        public MainPageViewModel(INavigationService navigationService,
            IEventAggregator ea) : base(navigationService)
        {
            _navigationService = navigationService;
            Title = "Tanto Cuore Randomizer";
            eventAggregator = ea;
            repository = new TantoCuoreRepository();
            MaidList = repository.GetGeneralMaids();
            IncludeMaidsCommand = new DelegateCommand<CollectionChangedItems>(OnIncludeMaidsChanged);
            ExcludeMaidsCommand = new DelegateCommand<CollectionChangedItems>(OnExcludeMaidsChanged);
            BuildTownCommand = new DelegateCommand(BuildTown);
        }
        /// <summary>
        /// Starts as an empty game, so Game is not null before the first build.
        /// </summary>
        private TantoCuoreGame game = new TantoCuoreGame();
        private TantoCuoreRepository repository;
        public IEventAggregator eventAggregator;
        public INavigationService _navigationService;

        public DelegateCommand BuildTownCommand { get; private set; }

        public TantoCuoreGame Game
        {
            get
            {
                return game;
            }
            set
            {
                SetProperty(ref game, value);
            }
        }
        
        /// <summary>
        /// Uses the static AutoMapper Mapper, so a mapping from MainPageViewModel to
        /// TantoCuoreGameSettings must be configured before this command runs. The settings capture
        /// the option values at the moment of the call.
        /// </summary>
        private void BuildTown()
        {
            var randomizer = new TantoCuore.Domain.TantoCuoreRandomizer();
            var gameSettings = Mapper.Map<TantoCuoreGameSettings>(this);

            Game = randomizer.BuildGame(gameSettings);

            // The game is sent under the key "Game", and the receiving page must read it with that
            // same key.
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("Game", Game);
            // Tablets and desktops open the game page inside a new NavigationPage. Phones push it
            // relative to the current page.
            if(Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
            {
                _navigationService.NavigateAsync("NavigationPage/GamePage", navigationParameters);
            }
            else
            {
                _navigationService.NavigateAsync("GamePage", navigationParameters);
            }
        }
        /// <summary>
        /// The base game and all four expansion flags default to true, so every set starts
        /// selected.
        /// </summary>
        private bool baseGame = true;

        public bool BaseGame
        {
            get { return baseGame; }
            set {
                SetProperty(ref baseGame, value); 
            }
        }

        private bool expanding = true;

        public bool Expanding
        {
            get { return expanding; }
            set {
                SetProperty(ref expanding, value); 
            }
        }

        private bool vacation = true;

        public bool Vacation
        {
            get { return vacation; }
            set { SetProperty(ref vacation, value); }
        }

        private bool oktoberfest = true;

        public bool Oktoberfest
        {
            get { return oktoberfest; }
            set { SetProperty(ref oktoberfest, value); }
        }

        private bool winterRomance = true;

        public bool WinterRomance
        {
            get { return winterRomance; }
            set { SetProperty(ref winterRomance, value); }
        }

        /// <summary>
        /// The exclusion filters default to false, so nothing is excluded until the user turns one
        /// on.
        /// </summary>
        private bool excludeAttackCards;

        public bool ExcludeAttackCards
        {
            get { return excludeAttackCards; }
            set { SetProperty(ref excludeAttackCards, value); }
        }

        private bool excludeEvents;

        public bool ExcludeEvents
        {
            get { return excludeEvents; }
            set { SetProperty(ref excludeEvents, value); }
        }

        private bool excludeBuildings;

        public bool ExcludeBuildings
        {
            get { return excludeBuildings; }
            set { SetProperty(ref excludeBuildings, value); }
        }

        private bool excludeReminiscence;

        public bool ExcludeReminiscence
        {
            get { return excludeReminiscence; }
            set { SetProperty(ref excludeReminiscence, value); }
        }

        private bool excludeBeer;

        public bool ExcludeBeer
        {
            get { return excludeBeer; }
            set { SetProperty(ref excludeBeer, value); }
        }

        private bool excludeRelationship;
        public bool ExcludeRelationship
        {
            get { return excludeRelationship; }
            set { SetProperty(ref excludeRelationship, value); }
        }

        private bool excludePrivateMaids;

        public bool ExcludePrivateMaids
        {
            get { return excludePrivateMaids; }
            set { SetProperty(ref excludePrivateMaids, value); }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so bindings and the mapping get a string
        /// before any choice is made.
        /// </summary>
        private string attackChoice = string.Empty;

        public string AttackChoice
        {
            get { return attackChoice; }
            set { SetProperty(ref attackChoice, value); }
        }

        /// <summary>
        /// There is one flag for each maid cost from 2 through 8, and all of them start false.
        /// </summary>
        private bool maidCost2;

        public bool MaidCost2
        {
            get { return maidCost2; }
            set { SetProperty(ref maidCost2, value); }
        }

        private bool maidCost3;

        public bool MaidCost3
        {
            get { return maidCost3; }
            set { SetProperty(ref maidCost3, value); }
        }

        private bool maidCost4;

        public bool MaidCost4
        {
            get { return maidCost4; }
            set { SetProperty(ref maidCost4, value); }
        }

        private bool maidCost5;

        public bool MaidCost5
        {
            get { return maidCost5; }
            set { SetProperty(ref maidCost5, value); }
        }

        private bool maidCost6;

        public bool MaidCost6
        {
            get { return maidCost6; }
            set { SetProperty(ref maidCost6, value); }
        }

        private bool maidCost7;

        public bool MaidCost7
        {
            get { return maidCost7; }
            set { SetProperty(ref maidCost7, value); }
        }

        private bool maidCost8;

        public bool MaidCost8
        {
            get { return maidCost8; }
            set { SetProperty(ref maidCost8, value); }
        }

        private bool reminiscenceSpread;

        public bool ReminiscenceSpread
        {
            get { return reminiscenceSpread; }
            set { SetProperty(ref reminiscenceSpread, value); }
        }

        /// <summary>
        /// These numeric options start at zero until the view sets them.
        /// </summary>
        private int maidsLove;

        public int MaidsLove
        {
            get { return maidsLove; }
            set { SetProperty(ref maidsLove, value); }
        }

        private int maidsEmploy;

        public int MaidsEmploy
        {
            get { return maidsEmploy; }
            set { SetProperty(ref maidsEmploy, value); }
        }

        private int maidsServings;

        public int MaidsServings
        {
            get { return maidsServings; }
            set { SetProperty(ref maidsServings, value); }
        }

        private int maidsDraw;

        public int MaidsDraw
        {
            get { return maidsDraw; }
            set { SetProperty(ref maidsDraw, value); }
        }

        private int maidsChambermaid;

        public int MaidsChambermaid
        {
            get { return maidsChambermaid; }
            set { SetProperty(ref maidsChambermaid, value); }
        }

        private int crescentSisters;

        public int CrescentSisters
        {
            get { return crescentSisters; }
            set { SetProperty(ref crescentSisters, value); }
        }

        /// <summary>
        /// Ten general maids by default.
        /// </summary>
        private int numberGeneralMaids = 10;

        public int NumberGeneralMaids
        {
            get { return numberGeneralMaids; }
            set { SetProperty(ref numberGeneralMaids, value); }
        }

        /// <summary>
        /// Holds the Value of the MaidChiefList entry chosen through SelectedMaidChiefs, for
        /// example "BaseGame". It stays empty until a selection is made.
        /// </summary>
        private string maidChiefSet = string.Empty;

        public string MaidChiefSet
        {
            get { return maidChiefSet; }
            set { SetProperty(ref maidChiefSet, value); }
        }

        private int selectedMaidChiefs;

        public int SelectedMaidChiefs
        {
            get { return selectedMaidChiefs; }
            set { 
                // The index is stored first and then used to look up MaidChiefList, so it must be
                // 0 to 5. For example, 3 sets MaidChiefSet to "Vacation", while -1 or 6 throws
                // ArgumentOutOfRangeException after the index has already changed.
                SetProperty(ref selectedMaidChiefs, value);
                MaidChiefSet = MaidChiefList[value].Value;
            }
        }

        /// <summary>
        /// The command handlers change this list in place through the backing field. The list
        /// reference stays the same, and no property change is raised for additions or removals.
        /// </summary>
        private List<string> excludedMaids = new List<string>();

        public List<string> ExcludedMaids
        {
            get { return excludedMaids; }
            set { SetProperty(ref excludedMaids, value); }
        }

        private List<string> includedMaids = new List<string>();

        public List<string> IncludedMaids
        {
            get { return includedMaids; }
            set { SetProperty(ref includedMaids, value); }
        }

        public DelegateCommand<CollectionChangedItems> IncludeMaidsCommand
        {
            get;
        }
        /// <summary>
        /// Applies a selection change: names of newly selected maids are appended first, then names
        /// of deselected ones are removed. For a replace where NewItems holds maid A and OldItems
        /// holds maid B, A's name is added and B's is removed. Every item must be a Maid.
        /// List.Remove drops only the first matching name, so a name added twice needs two
        /// removals. Null or empty lists are skipped.
        /// </summary>
        public void OnIncludeMaidsChanged(CollectionChangedItems e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (var item in e.NewItems)
                {
                    Maid maid = item as Maid;
                    this.includedMaids.Add(maid.Name);
                }
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (var item in e.OldItems)
                {
                    Maid maid = item as Maid;
                    this.includedMaids.Remove(maid.Name);
                }
            }
        }

        public DelegateCommand<CollectionChangedItems> ExcludeMaidsCommand
        {
            get;
        }
        /// <summary>
        /// Uses the same add-then-remove logic as OnIncludeMaidsChanged but works on the excluded
        /// names. Neither handler checks the other list, so a name can sit in both.
        /// </summary>
        public void OnExcludeMaidsChanged(CollectionChangedItems e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (var item in e.NewItems)
                {
                    Maid maid = item as Maid;
                    this.excludedMaids.Add(maid.Name);
                }
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (var item in e.OldItems)
                {
                    Maid maid = item as Maid;
                    this.excludedMaids.Remove(maid.Name);
                }
            }
        }

        /// <summary>
        /// Text is what the picker shows and Value is what MaidChiefSet receives.
        /// SelectedMaidChiefs looks entries up by index, so reordering them changes which value
        /// each index selects.
        /// </summary>
        private List<SelectTextItem> maidChiefList = new List<SelectTextItem>() {
            new SelectTextItem() { Text = "Random", Value = "Random" },
            new SelectTextItem() { Text = "Marianne/Colette", Value = "BaseGame" },
            new SelectTextItem() { Text = "Claudine/Aline", Value = "Expanding" },
            new SelectTextItem() { Text = "Sofia/Beatrice", Value = "Vacation" },
            new SelectTextItem() { Text = "Anja/Matilde", Value = "Oktoberfest"},
            new SelectTextItem() { Text = "Leopold/Beverly", Value = "Romance" }
        };
        public List<SelectTextItem> MaidChiefList
        {
            get
            {
                return maidChiefList;
            }
        }

        /// <summary>
        /// Index 0 is labelled "Normal" with value 0, and the other entries show their own number
        /// as text.
        /// </summary>
        private List<SelectNumberItem> crescentSisterList = new List<SelectNumberItem>()
        {
            new SelectNumberItem() { Text = "Normal", Value = 0},
            new SelectNumberItem() { Text ="1", Value = 1},
            new SelectNumberItem() { Text="2", Value = 2}
        };
        public List<SelectNumberItem> CrescentSisterList
        {
            get
            {
                return crescentSisterList;
            }
        }

        /// <summary>
        /// Filled from the repository in the constructor. The setter is public, so the list can be
        /// replaced later.
        /// </summary>
        public List<Maid> MaidList { get; set; }
    }
}
