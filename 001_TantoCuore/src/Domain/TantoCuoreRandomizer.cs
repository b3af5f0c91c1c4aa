/*
 * Builds a randomized game setup, a TantoCuoreGame, from user settings: the sets in play, a maid
 * chief set, the general maids and the town options. A public BuildGame overload stores the
 * settings, and the private BuildGame then runs fixed steps in order. It turns settings into
 * needed counts, gathers the chosen sets, filters the repository's maids and town items into
 * pools, picks a chief set, draws general maids, sets town flags, lists conflicting private maids
 * and sorts the result. Drawing takes maids out of AvailableMaids, while per-cost and
 * per-attribute counters steer later draws toward needs not yet met. Sets is created only in the
 * constructor and the counters start at zero only once, so they keep their values from one build
 * to the next on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TantoCuore.Entities;
using TantoCuore.Models;
using TantoCuore.Repositories;

namespace TantoCuore.Domain
{
    public class TantoCuoreRandomizer
    {
        /// <summary>
        /// A single generator shared by all instances; every draw in this class comes from it,
        /// whether of chief sets, attack maids, general maids or sisters.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Source of every maid, town item, chief set and private maid; each query on it is
        /// filtered by Sets before use.
        /// </summary>
        public TantoCuoreRepository repository { get; set; }

        /// <summary>
        /// The result under construction; the private BuildGame replaces it first, so LoadSets and
        /// the later steps can write errors and picks into it.
        /// </summary>
        public TantoCuoreGame game { get; set; }
        /// <summary>
        /// Read by every build step; set by the BuildGame overloads, directly or through
        /// LoadGameSettingsFromViewModel.
        /// </summary>
        public TantoCuoreGameSettings Settings { get; set; }
        /// <summary>
        /// Sets chosen for play, created empty by the constructor and appended to by LoadSets;
        /// membership in it decides which repository entries can be used at all.
        /// </summary>
        public List<SetDetails> Sets { get; set; }

        /// <summary>
        /// Pool of maids still eligible; AddGeneralMaid removes each maid it adds, so no maid can
        /// be picked twice.
        /// </summary>
        public List<Maid> AvailableMaids { get; set; }
        /// <summary>
        /// Town items left after exclusions; SetTown copies the event and building cards from this
        /// pool.
        /// </summary>
        public List<TownItem> AvailableTownItems { get; set; }

        /// <summary>
        /// Tallies of the maids added so far, raised only in CheckCounters and compared with the
        /// matching Needed values in GetAvailableMaidsByNeeds.
        /// </summary>
        private int MaidCost2Count { get; set; }
        private int MaidCost3Count { get; set; }
        private int MaidCost4Count { get; set; }
        private int MaidCost5Count { get; set; }
        private int MaidCost6Count { get; set; }
        private int MaidCost7Count { get; set; }
        private int MaidCost8Count { get; set; }
        private int MaidsLoveCount { get; set; }
        private int MaidsEmployCount { get; set; }
        private int MaidsServingsCount { get; set; }
        private int MaidsDrawCount { get; set; }
        private int MaidsChambermaidCount { get; set; }

        /// <summary>
        /// Raised only by AddCrescentSisters, not when a sister comes out of the ordinary draw.
        /// </summary>
        private int CrescentSistersCount { get; set; }

        /// <summary>
        /// Targets filled by SetNeeds; each cost target becomes 1 when that cost is asked for, so a
        /// single maid of that cost meets it, and the attribute targets are the counts from
        /// Settings.
        /// </summary>
        private int MaidCost2Needed { get; set; }
        private int MaidCost3Needed { get; set; }
        private int MaidCost4Needed { get; set; }
        private int MaidCost5Needed { get; set; }
        private int MaidCost6Needed { get; set; }
        private int MaidCost7Needed { get; set; }
        private int MaidCost8Needed { get; set; }
        private int MaidsLoveNeeded { get; set; }
        private int MaidsEmployNeeded { get; set; }
        private int MaidsServingsNeeded { get; set; }
        private int MaidsDrawNeeded { get; set; }
        private int MaidsChambermaidNeeded { get; set; }

        private int CrescentSistersNeeded { get; set; }

        /// <summary>
        /// Only the repository and an empty Sets list are made here; Settings and game are set by
        /// the BuildGame overloads.
        /// </summary>
        public TantoCuoreRandomizer()
        {
            repository = new TantoCuoreRepository();
            Sets = new List<SetDetails>();
        }

        /// <summary>
        /// Copies the view model's choices onto a new settings object field by field, converting
        /// the attack choice from text to AttackOption.
        /// </summary>
        public void LoadGameSettingsFromViewModel(TantoCuoreGameViewModel model)
        {
            Settings = new TantoCuoreGameSettings();
            Settings.BaseGame = model.BaseGame;
            Settings.Expanding = model.Expanding;
            Settings.Vacation = model.Vacation;
            Settings.Oktoberfest = model.Oktoberfest;
            Settings.WinterRomance = model.WinterRomance;
            Settings.ExcludeEvents = model.ExcludeEvents;
            Settings.ExcludeBuildings = model.ExcludeBuildings;
            Settings.ExcludeReminiscence = model.ExcludeReminiscence;
            Settings.ExcludeBeer = model.ExcludeBeer;
            Settings.ExcludeRelationship = model.ExcludeRelationship;
            Settings.ExcludePrivateMaids = model.ExcludePrivateMaids;
            switch (model.AttackChoice)
            {
                case ("Any"):
                    Settings.AttackChoice = AttackOption.Any;
                    break;
                case ("None"):
                    Settings.AttackChoice = AttackOption.None;
                    break;
                case ("All"):
                    Settings.AttackChoice = AttackOption.All;
                    break;
                // Text other than Any, None or All matches no case, so AttackChoice keeps whatever
                // value a new TantoCuoreGameSettings gives it.
                default:
                    break;
            }
            Settings.MaidCost2 = model.MaidCost2;
            Settings.MaidCost3 = model.MaidCost3;
            Settings.MaidCost4 = model.MaidCost4;
            Settings.MaidCost5 = model.MaidCost5;
            Settings.MaidCost6 = model.MaidCost6;
            Settings.MaidCost7 = model.MaidCost7;
            Settings.MaidCost8 = model.MaidCost8;
            Settings.ReminiscenceSpread = model.ReminiscenceSpread;
            Settings.MaidsLove = model.MaidsLove;
            Settings.MaidsEmploy = model.MaidsEmploy;
            Settings.MaidsServings = model.MaidsServings;
            Settings.MaidsDraw = model.MaidsDraw;
            Settings.MaidsChambermaid = model.MaidsChambermaid;
            Settings.CrescentSisters = model.CrescentSisters;
            Settings.MaidChiefSet = model.MaidChiefSet;
            Settings.ExcludedMaids = model.ExcludedMaids;
            Settings.IncludedMaids = model.IncludedMaids;
            Settings.NumberGeneralMaids = model.NumberGeneralMaids;
        }

        /// <summary>
        /// Settings are rebuilt from the model before the build runs, replacing any earlier
        /// Settings.
        /// </summary>
        public TantoCuoreGame BuildGame(TantoCuoreGameViewModel model)
        {
            LoadGameSettingsFromViewModel(model);

            return BuildGame();
        }

        /// <summary>
        /// Uses the given settings object itself as Settings, with no checks before the build.
        /// </summary>
        public TantoCuoreGame BuildGame(TantoCuoreGameSettings settings)
        {
            Settings = settings;

            return BuildGame();
        }

        /// <summary>
        /// Order matters: game must exist before LoadSets can record its fallback error, Sets must
        /// be filled before the maid, town item and chief set queries filter by it, SetTown must
        /// follow LoadAvailableTownItems and precede RemovePrivateMaids because it fills card lists
        /// from that pool and sets the PrivateMaids flag read next, and SortBySet comes last so it
        /// orders every maid added.
        /// </summary>
        private TantoCuoreGame BuildGame()
        {
            game = new TantoCuoreGame();
            SetNeeds();
            LoadSets();
            LoadAvailableMaids();
            LoadAvailableTownItems();
            ChooseMaidChiefSet();
            ChooseGeneralMaids();
            SetTown();
            RemovePrivateMaids();
            SortBySet();
            return game;
        }

        /// <summary>
        /// Builds its list from the repository's private maids rather than from AvailableMaids, so
        /// excluded names and maids already drawn do not affect it.
        /// </summary>
        private void RemovePrivateMaids()
        {
            if (game.PrivateMaids)
            {
                // Private maids from the chosen sets are not taken out of play; those that
                // conflict with an exclusion are listed in PrivateMaidsRemoved, each maid once
                // however many exclusions she matches.
                var privateMaidsChosen = repository.PrivateMaids.Where(m => Sets.Contains(m.Set)).ToList();
                if (Settings.ExcludeEvents)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.RequireEvents));
                }
                // Only the None attack option lists attack private maids; Any and All list none
                // for attacks.
                if (Settings.AttackChoice == AttackOption.None)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.AttackCard));
                }
                if (Settings.ExcludeBuildings)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.RequireBuildings));
                }
                if (Settings.ExcludeReminiscence)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.RequireReminiscenece));
                }
                if (Settings.ExcludeBeer)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.RequireBeer));
                }
                if (Settings.ExcludeRelationship)
                {
                    game.PrivateMaidsRemoved.AddRange(privateMaidsChosen.Where(pm => pm.RequireRelationship));
                }
                game.PrivateMaidsRemoved = game.PrivateMaidsRemoved.Distinct().ToList();
            }

        }

        /// <summary>
        /// Sets the attributes of Town depending on settings and chosen sets
        /// </summary>
        private void SetTown()
        {
            // Each mechanic turns on when at least one chosen set has it and its exclusion is off;
            // e.g. one set with Events among several without still gives Events true.
            if (Sets.Where(s => s.PrivateMaids).Count() > 0 && Settings.ExcludePrivateMaids == false)
            {
                game.PrivateMaids = true;
            }
            if (Sets.Where(s => s.Events).Count() > 0 && Settings.ExcludeEvents == false)
            {
                game.Events = true;
                // Cards come from the already filtered town item pool, so they hold only items
                // from the chosen sets that survived the exclusions.
                game.EventCards = AvailableTownItems.Where(t => t.Event).ToList();
            }
            if (Sets.Where(s => s.Buildings).Count() > 0 && Settings.ExcludeBuildings == false)
            {
                game.Buildings = true;
                game.BuildingCards = AvailableTownItems.Where(t => t.Building).ToList();
            }
            if (Sets.Where(s => s.Reminiscence).Count() > 0 && Settings.ExcludeReminiscence == false)
            {
                game.Reminiscence = true;
            }
            if (Sets.Where(s => s.Beer).Count() > 0 && Settings.ExcludeBeer == false)
            {
                game.Beer = true;
            }
            // One relationship setting drives three game flags at once; nothing here turns them on
            // separately.
            if((Sets.Where(s => s.Relationship).Count() > 0 && Settings.ExcludeRelationship == false))
            {
                game.Drama = true;
                game.Friends = true;
                game.SocialBonus = true;
            }
        }

        /// <summary>
        /// Loads MaidCost needed amounts. XMaidsCostNeeded is a needed count of maids of set cost. MaidsYNeeded is a needed count of maids
        /// with the distinct MaidsY attribute.
        /// </summary>
        private void SetNeeds()
        {
            if (Settings.MaidCost2)
            {
                MaidCost2Needed = 1;
            }
            if (Settings.MaidCost3)
            {
                MaidCost3Needed = 1;
            }
            if (Settings.MaidCost4)
            {
                MaidCost4Needed = 1;
            }
            if (Settings.MaidCost5)
            {
                MaidCost5Needed = 1;
            }
            if (Settings.MaidCost6)
            {
                MaidCost6Needed = 1;
            }
            if (Settings.MaidCost7)
            {
                MaidCost7Needed = 1;
            }
            if (Settings.MaidCost8)
            {
                MaidCost8Needed = 1;
            }
            // Attribute targets are taken as given; zero or less never restricts a draw, because
            // GetAvailableMaidsByNeeds clamps each shortfall at zero and tests Needed greater than
            // Count.
            MaidsLoveNeeded = Settings.MaidsLove;
            MaidsEmployNeeded = Settings.MaidsEmploy;
            MaidsServingsNeeded = Settings.MaidsServings;
            MaidsDrawNeeded = Settings.MaidsDraw;
            MaidsChambermaidNeeded = Settings.MaidsChambermaid;
            CrescentSistersNeeded = Settings.CrescentSisters;
        }

        private void SortBySet()
        {
            // Orders by the set's Order value, then by the maid's position within that set.
            // MISSING placeholders have no set and go last.
            game.GeneralMaids = game.GeneralMaids.OrderBy(m => m.Set?.Order ?? int.MaxValue).ThenBy(m => m.SetIndex).ToList();
        }

        /// <summary>
        /// Loads sets as SetDetails objects from the choices made by the user, defaults to base game if none chosen
        /// </summary>
        public void LoadSets()
        {
            if (Settings.BaseGame)
            {
                Sets.Add(TantoCuoreSet.Base);
            }
            if (Settings.Expanding)
            {
                Sets.Add(TantoCuoreSet.ExpandingTheHouse);
            }
            if (Settings.Vacation)
            {
                Sets.Add(TantoCuoreSet.RomanticVacation);
            }
            if (Settings.Oktoberfest)
            {
                Sets.Add(TantoCuoreSet.Oktoberfest);
            }
            if (Settings.WinterRomance)
            {
                Sets.Add(TantoCuoreSet.WinterRomance);
            }
            // With every set flag off, Base is used and the fallback is noted in the game's Errors
            // rather than the build failing.
            if (Sets.Count == 0)
            {
                game.Errors.Add("No sets chosen, defaulted to using Base game");
                Sets.Add(TantoCuoreSet.Base);
            }
        }

        /// <summary>
        /// Loads available maids from the repository, included in the Set list and removes any excluded maids
        /// </summary>
        public void LoadAvailableMaids()
        {
            AvailableMaids = repository.Maids.Where(m => Sets.Contains(m.Set)).ToList();

            if (Settings.ExcludedMaids.Count > 0)
            {
                // Exclusion is by exact Name match; names not in the pool have no effect.
                AvailableMaids.RemoveAll(m => Settings.ExcludedMaids.Contains(m.Name));
            }
            if (Settings.ExcludeEvents)
            {
                AvailableMaids.RemoveAll(m => m.RequireEvents == true);
            }
            if (Settings.ExcludeBuildings)
            {
                AvailableMaids.RemoveAll(m => m.RequireBuildings == true);
            }
            if (Settings.ExcludeReminiscence)
            {
                AvailableMaids.RemoveAll(m => m.RequireReminiscenece == true);
            }
            if (Settings.ExcludeBeer)
            {
                AvailableMaids.RemoveAll(m => m.RequireBeer == true);
            }
            if (Settings.ExcludeRelationship)
            {
                AvailableMaids.RemoveAll(m => m.RequireRelationship == true);
            }
            if (Settings.ExcludePrivateMaids)
            {
                AvailableMaids.RemoveAll(m => m.RequirePrivateMaids == true);
            }

            // Only None filters here; All is handled in ChooseGeneralMaids by drawing attack maids
            // first, and Any leaves the pool as it is.
            switch (Settings.AttackChoice)
            {
                case AttackOption.Any:
                    break;
                case AttackOption.None:
                    AvailableMaids.RemoveAll(m => m.AttackCard == true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the available town items from the repository, removing excluded Events/Buildings that player doesn't want
        /// </summary>
        private void LoadAvailableTownItems()
        {
            AvailableTownItems = repository.TownItems.Where(m => Sets.Contains(m.Set)).ToList();
            
            if(Settings.ExcludeEvents)
            {
                AvailableTownItems.RemoveAll(m => m.Event == true);
            }
            if (Settings.ExcludeBuildings)
            {
                AvailableTownItems.RemoveAll(m => m.Building == true);
                AvailableTownItems.RemoveAll(m => m.RequireBuilding == true);
            }
            if (Settings.ExcludeBeer)
            {
                AvailableTownItems.RemoveAll(m => m.RequireBeer == true);
            }
            if (Settings.ExcludeRelationship)
            {
                AvailableTownItems.RemoveAll(m => m.RequireRelationship == true);
            }

        }

        /// <summary>
        /// Chooses set of Maid Chiefs to use, picks a random one if Random is selected or none/null is chosen for determining the sets maid chiefs
        /// </summary>
        private void ChooseMaidChiefSet()
        {
            MaidChiefSet maidChiefSet;
            if (Settings.MaidChiefSet == "Random" || string.IsNullOrEmpty(Settings.MaidChiefSet))
            {
                var availableMaidChiefSets = repository.MaidChiefSets.Where(m => Sets.Contains(m.Set)).ToList();
                if(Settings.ExcludeRelationship)
                {
                    availableMaidChiefSets.RemoveAll(m => m.Set == TantoCuoreSet.WinterRomance);
                }
                // Yields null when no chief set is left, as with Winter Romance alone and
                // relationship mechanics excluded.
                var maidChiefSetIndex = random.Next(availableMaidChiefSets.Count);
                maidChiefSet = availableMaidChiefSets.ElementAtOrDefault(maidChiefSetIndex);
            }
            else
            {
                // A named choice maps text to a set and searches the whole repository, so the
                // chief set need not belong to a set in play; an unmatched name keeps a new
                // SetDetails, found only if some chief set's Set compares equal to it.
                SetDetails setDetails = new SetDetails();
                switch (Settings.MaidChiefSet)
                {
                    case ("BaseGame"):
                        setDetails = TantoCuoreSet.Base;
                        break;
                    case ("Expanding"):
                        setDetails = TantoCuoreSet.ExpandingTheHouse;
                        break;
                    case ("Vacation"):
                        setDetails = TantoCuoreSet.RomanticVacation;
                        break;
                    case ("Oktoberfest"):
                        setDetails = TantoCuoreSet.Oktoberfest;
                        break;
                    case ("Romance"):
                        setDetails = TantoCuoreSet.WinterRomance;
                        break;
                    default:
                        break;
                }
                // FirstOrDefault makes a miss yield null MaidChiefs rather than an exception.
                maidChiefSet = repository.MaidChiefSets.Where(c => c.Set == setDetails).FirstOrDefault();
            }
            game.MaidChiefs = maidChiefSet;
        }

        /// <summary>
        /// Chooses General Maids until enough are chosen to fulfill settings needs
        /// </summary>
        private void ChooseGeneralMaids()
        {
            Maid maidChosen;
            int index;

            //Add any maids the player has specified in Settings
            foreach (string maid in Settings.IncludedMaids)
            {
                // A name not in the pool, because its set is not chosen, it is excluded or it was
                // already added, is skipped without an error; included maids are added even past
                // NumberGeneralMaids.
                maidChosen = GetAvailableMaidByName(maid);
                if(maidChosen != null)
                {
                    AddGeneralMaid(maidChosen);
                }
            }

            //handle Attack All Option
            if (Settings.AttackChoice == AttackOption.All)
            {
                List<Maid> maidsWithAttacks = AvailableMaids.Where(m => m.AttackCard).ToList();
                // Starting at the current count makes included maids use slots first; e.g. 10
                // slots and 2 included maids allow at most 8 attack maids.
                for (int i = game.GeneralMaids.Count; i < Settings.NumberGeneralMaids; i++)
                {
                    if(maidsWithAttacks.Count <= 0)
                    {
                        break;
                    }
                    var maidIndex = random.Next(maidsWithAttacks.Count);
                    maidChosen = maidsWithAttacks.ElementAt(maidIndex);
                    AddGeneralMaid(maidChosen);
                    // Removing from the local list keeps the next draw from repeating her;
                    // AddGeneralMaid has already taken her out of AvailableMaids.
                    maidsWithAttacks.Remove(maidChosen);
                }
            }

            if (Settings.NumberGeneralMaids > 0)
            {
                // Each pass adds at least one entry, a real maid or a MISSING placeholder, and
                // AddCrescentSisters never goes past the free slots, so the loop always ends.
                while (game.GeneralMaids.Count < Settings.NumberGeneralMaids)
                {
                    List<Maid> availableMaids = GetAvailableMaidsByNeeds();

                    if (availableMaids.Count > 0)
                    {
                        index = random.Next(availableMaids.Count);
                        maidChosen = availableMaids.ElementAt(index);
                    }
                    else
                    {
                        // An empty pool means nothing can be drawn; passing null to AddGeneralMaid
                        // records a placeholder and an error.
                        maidChosen = null;
                    }

                    AddGeneralMaid(maidChosen);

                    // She is already out of AvailableMaids, so AddCrescentSisters cannot pick her
                    // again; e.g. a target of 2 with 5 slots left adds 2 more sisters and
                    // CrescentSistersCount reaches 2, so later sisters trigger nothing.
                    if (maidChosen != null && maidChosen.CrescentSister)
                    {
                        if (CrescentSistersCount < CrescentSistersNeeded)
                        {
                            AddCrescentSisters();
                        }
                    }

                }
            }
            else
            {
                // A NumberGeneralMaids of zero or less skips drawing and records this message,
                // even when included or attack maids were added.
                game.Errors.Add("No Maids were available to service your estate!");
            }
        }

        /// <summary>
        /// First maid in the pool with exactly that name, or null when none is left.
        /// </summary>
        private Maid GetAvailableMaidByName(string maid)
        {
            return AvailableMaids.Where(m => m.Name == maid).FirstOrDefault();
        }

        /// <summary>
        /// Returns the pool for the next draw after two filters: first by cost targets not yet met,
        /// then, only when the outstanding attribute needs would fill every slot left, by those
        /// attributes.
        /// </summary>
        private List<Maid> GetAvailableMaidsByNeeds()
        {
            List<Maid> availableMaids = new List<Maid>();
            List<Maid> availableMaidsWithNeeds = new List<Maid>();

            //Find how many random needs there are left to fulfill
            int randomNeedsRemaining = Math.Max(MaidsChambermaidNeeded - MaidsChambermaidCount, 0) +
                                        Math.Max(MaidsDrawNeeded - MaidsDrawCount, 0) +
                                        Math.Max(MaidsEmployNeeded - MaidsEmployCount, 0) +
                                        Math.Max(MaidsServingsNeeded - MaidsServingsCount, 0) +
                                        Math.Max(MaidsLoveNeeded - MaidsLoveCount, 0);
            int generalMaidsRemaining = Settings.NumberGeneralMaids - game.GeneralMaids.Count;
            //If no MaidsCost threshold is needed, randomly pick from all the MaidCosts
            if (MaidCost2Needed > MaidCost2Count)
            {
                // The pool is the union of every cost still short; e.g. costs 2 and 5 asked for
                // with neither chosen give all cost-2 and cost-5 maids, and since each maid has
                // one cost, none appears twice.
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 2).ToList());
            }
            if (MaidCost3Needed > MaidCost3Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 3).ToList());
            }
            if (MaidCost4Needed > MaidCost4Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 4).ToList());
            }
            if (MaidCost5Needed > MaidCost5Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 5).ToList());
            }
            if (MaidCost6Needed > MaidCost6Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 6).ToList());
            }
            if (MaidCost7Needed > MaidCost7Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 7).ToList());
            }
            if (MaidCost8Needed > MaidCost8Count)
            {
                availableMaids.AddRange(AvailableMaids.Where(m => m.EmploymentCost == 8).ToList());
            }
            if (availableMaids.Count == 0)
            {
                // Also reached when the short costs have no maids left; this is AvailableMaids
                // itself, so the caller draws from the live pool and AddGeneralMaid removes the
                // pick after it is drawn.
                availableMaids = AvailableMaids;
            }
            

            // Attributes restrict the draw only once they need every remaining slot; e.g. 3
            // outstanding needs with 5 slots leave the draw free, while 3 needs with 3 slots
            // restrict it.
            if (randomNeedsRemaining >= generalMaidsRemaining)
            {
                if (MaidsChambermaidNeeded > MaidsChambermaidCount)
                {
                    // A maid with several outstanding attributes is added once per attribute, so
                    // she is that many times more likely to be drawn.
                    availableMaidsWithNeeds.AddRange(availableMaids.Where(m => m.ChamberMaid).ToList());
                }
                if (MaidsDrawNeeded > MaidsDrawCount)
                {
                    availableMaidsWithNeeds.AddRange(availableMaids.Where(m => m.DrawCards > 0).ToList());
                }
                if (MaidsEmployNeeded > MaidsEmployCount)
                {
                    availableMaidsWithNeeds.AddRange(availableMaids.Where(m => m.Employments > 0).ToList());
                }
                if (MaidsServingsNeeded > MaidsServingsCount)
                {
                    availableMaidsWithNeeds.AddRange(availableMaids.Where(m => m.Servings > 0).ToList());
                }
                if (MaidsLoveNeeded > MaidsLoveCount)
                {
                    availableMaidsWithNeeds.AddRange(availableMaids.Where(m => m.Love > 0).ToList());
                }
            }
            // If no maid in the cost pool has an outstanding attribute, the cost pool is used
            // instead.
            if (availableMaidsWithNeeds.Count == 0)
            {
                availableMaidsWithNeeds = availableMaids;
            }

            return availableMaidsWithNeeds;
        }

        /// <summary>
        /// Adds up to the full CrescentSistersNeeded at once, not target minus count, limited by
        /// free slots and by the sisters left in the pool.
        /// </summary>
        private void AddCrescentSisters()
        {
            // E.g. 10 slots with 8 filled and a target of 3 gives min(2, 3) = 2.
            int numSistersRemaining = Math.Min(Settings.NumberGeneralMaids - game.GeneralMaids.Count, CrescentSistersNeeded);
            if (numSistersRemaining > 0)
            {
                List<Maid> crescentSisters = AvailableMaids.Where(m => m.CrescentSister).ToList();
                // With fewer sisters left than wanted, all of them are added and no placeholder is
                // made.
                if (crescentSisters.Count < numSistersRemaining)
                {
                    numSistersRemaining = crescentSisters.Count;
                }
                for(int i = 0; i < numSistersRemaining; i++)
                {
                    var sisterIndex = random.Next(crescentSisters.Count);
                    Maid sister = crescentSisters.ElementAt(sisterIndex);
                    AddGeneralMaid(sister);
                    CrescentSistersCount++;
                    crescentSisters.Remove(sister);
                }
            }
        }

        /// <summary>
        /// The one place every maid enters GeneralMaids, keeping the pool and counters in step with
        /// the list.
        /// </summary>
        private void AddGeneralMaid(Maid maidChosen)
        {
            if (maidChosen != null)
            {
                game.GeneralMaids.Add(maidChosen);
                AvailableMaids.Remove(maidChosen);

                CheckCounters(maidChosen);
            }
            else
            {
                // The placeholder has no Set and is never counted, so needs stay unmet and it
                // sorts last; each call adds another copy of the error text.
                maidChosen = new Maid { Name = "MISSING" };
                game.GeneralMaids.Add(maidChosen);
                game.Errors.Add("Not Enough Maids available to service the Estate!");
            }
        }

        /// <summary>
        /// Adds to the appropriate counter for the maid chosen
        /// </summary>
        /// <param name="maidChosen"></param>
        private void CheckCounters(Maid maidChosen)
        {
            switch (maidChosen.EmploymentCost)
            {
                case 2:
                    MaidCost2Count++;
                    break;
                case 3:
                    MaidCost3Count++;
                    break;
                case 4:
                    MaidCost4Count++;
                    break;
                case 5:
                    MaidCost5Count++;
                    break;
                case 6:
                    MaidCost6Count++;
                    break;
                case 7:
                    MaidCost7Count++;
                    break;
                case 8:
                    MaidCost8Count++;
                    break;
                default:
                    break;
            }

            if (maidChosen.ChamberMaid)
            {
                MaidsChambermaidCount++;
            }
            if (maidChosen.DrawCards > 0)
            {
                MaidsDrawCount++;
            }
            if (maidChosen.Employments > 0)
            {
                MaidsEmployCount++;
            }
            if (maidChosen.Servings > 0)
            {
                MaidsServingsCount++;
            }
            if (maidChosen.Love > 0)
            {
                MaidsLoveCount++;
            }
        }
    }
}
