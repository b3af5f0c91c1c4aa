/*
 * Builds an in-memory catalogue of game cards from object initializers, with no file or database
 * access. The constructor fills four public lists: general maids, private maids, one chief pair
 * per TantoCuoreSet, and town items (events and buildings). Each Load method assigns a new list to
 * its own property and reads no other list. So the order of the constructor's calls has no effect
 * on the result, and calling a public Load method again resets only that list. Every card records
 * its Set and a SetIndex; within one set, no two cards across the four lists share an index. The
 * two Get methods expose only the general maids, sorted by Name.
 */
using System.Collections.Generic;
using System.Linq;
using TantoCuore.Entities;
using TantoCuore.Models;

namespace TantoCuore.Repositories
{
    /// <summary>
    /// Holds the whole catalogue as public, mutable lists with public setters. Anything a caller
    /// adds, removes or replaces is seen by every other holder of the same instance, and the next
    /// call to the matching Load method discards it.
    /// </summary>
    public class TantoCuoreRepository
    {
        /// <summary>
        /// General maids from all five sets, 82 entries after construction, kept in insertion order
        /// and grouped by set. Read this property directly for that order, or use GetGeneralMaids
        /// for Name order. If a caller sets it to null, both Get methods throw
        /// ArgumentNullException from OrderBy.
        /// </summary>
        public List<Maid> Maids { get; set; }
        /// <summary>
        /// Holds one MaidChiefSet per TantoCuoreSet, five in all, added in the order Base,
        /// ExpandingTheHouse, RomanticVacation, Oktoberfest, WinterRomance. Each pairs a Chief at
        /// SetIndex 1 with a ChambermaidChief at SetIndex 2.
        /// </summary>
        public List<MaidChiefSet> MaidChiefSets { get; set; }
        /// <summary>
        /// Private maids, stored apart from Maids and left out of both Get methods' results. Only
        /// Base (10 cards, SetIndex 19 to 28) and ExpandingTheHouse (9 cards, SetIndex 19 to 27)
        /// supply entries, and every entry has PrivateMaid true and ChamberMaid false.
        /// </summary>
        public List<Maid> PrivateMaids { get; set; }
        /// <summary>
        /// Thirteen town cards. Each entry sets exactly one of Event or Building to true, so those
        /// two flags split the list into events and buildings.
        /// </summary>
        public List<TownItem> TownItems { get; set; }

        /// <summary>
        /// After construction none of the four lists is null, so the Get methods can be called at
        /// once.
        /// </summary>
        public TantoCuoreRepository()
        {
            // These four calls may run in any order, since no Load method reads a list that
            // another one fills.
            LoadGeneralMaids();
            LoadChiefMaids();
            LoadPrivateMaids();
            LoadTownItems();
        }

        /// <summary>
        /// Sorts by Name first and projects to strings second, so the result is the names in
        /// ascending order. For example, names Cal, Ann, Bea come back as Ann, Bea, Cal. String
        /// keys use Comparer&lt;string&gt;.Default, which compares with the current culture, so
        /// accented names can sort differently on machines with different cultures. OrderBy is
        /// stable, so equal names keep their insertion order. An empty Maids gives an empty list.
        /// </summary>
        public List<string> GetGeneralMaidNames()
        {
            // ToList builds a new list on each call. Adding to or removing from the returned list
            // leaves Maids unchanged.
            return Maids.OrderBy(m => m.Name).Select(m => m.Name).ToList();
        }

        /// <summary>
        /// Uses the same key and the same stable sort as GetGeneralMaidNames. If Maids is not
        /// changed between the two calls, position i in this result matches name i in that one. The
        /// returned list is new each call, so changing its membership does not alter Maids.
        /// </summary>
        public List<Maid> GetGeneralMaids()
        {
            return Maids.OrderBy(m => m.Name).ToList();
        }

        /// <summary>
        /// Private, so within this class only the constructor calls it, and PrivateMaids is filled
        /// once per instance. Entries are grouped by set, Base first, and within each set they run
        /// in ascending SetIndex order.
        /// </summary>
        private void LoadPrivateMaids()
        {
            // A new list is assigned rather than the old one being cleared. Any reference a caller
            // took earlier keeps pointing at the previous contents.
            PrivateMaids = new List<Maid>();
            // Cards titled Black Maid, here and in the other lists, carry NegativeVictoryPoints in
            // place of VictoryPoints. No entry in this class sets both flags to true.
            PrivateMaids.Add(new Maid
            {
                Name = "Amber Twilight",
                Title = "Black Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 19,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                NegativeVictoryPoints = true
            });
            // Combines RequireEvents with AttackCard. The event cards that RequireEvents refers to
            // by name are the TownItems entries with Event true, two of which belong to Base.
            PrivateMaids.Add(new Maid
            {
                Name = "Nord Twilight",
                Title = "Black Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 20,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 4,
                NegativeVictoryPoints = true,
                RequireEvents = true,
                AttackCard = true
            });
            // Sets the highest EmploymentCost among private maids, 7. The private maid costs range
            // from 4 to 7.
            PrivateMaids.Add(new Maid
            {
                Name = "Sora Nakachi",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 21,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 7,
                VictoryPoints = true,
                RequireEvents = true,
                AttackCard = true
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Fay Longfang",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 22,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                Love = 1,
                Employments = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Lelande Dreyfus",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 23,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                VictoryPoints = true,
                DrawCards = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Milly Violet",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 24,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                VictoryPoints = true,
                Servings = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Eugene Fontaine",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 25,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                AttackCard = true
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Lucienne de Marlboro",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 26,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                VictoryPoints = true,
                Servings = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Rosa Topaz",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 27,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                VictoryPoints = true,
                Love = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Tanya Petrushka",
                Title = "Private Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 28,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 4,
                VictoryPoints = true,
                DrawCards = 1
            });
            // ExpandingTheHouse private maids start here, and their SetIndex numbering also begins
            // at 19. SetIndex alone therefore does not identify a card; code that looks one up
            // needs both Set and SetIndex.
            PrivateMaids.Add(new Maid
            {
                Name = "Clymene Silvestri",
                Title = "Private Maid Chief",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 19,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                VictoryPoints = true
            });
            // This is the only ExpandingTheHouse private maid with NegativeVictoryPoints. Across
            // the whole PrivateMaids list, three entries carry that flag.
            PrivateMaids.Add(new Maid
            {
                Name = "Mika Yakushido",
                Title = "Black Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 20,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                NegativeVictoryPoints = true,
                AttackCard = true
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Courtney Jewel",
                Title = "Dancer Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 21,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                VictoryPoints = true,
                Servings = 1
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Aurélie Lambert",
                Title = "Musician Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 22,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                VictoryPoints = true,
                DrawCards = 1
            });
            // Sets DrawCards but neither VictoryPoints nor NegativeVictoryPoints. Members left out
            // of an initializer keep whatever default Maid gives them.
            PrivateMaids.Add(new Maid
            {
                Name = "Roanne Shiraz",
                Title = "Merchant Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 23,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 6,
                DrawCards = 3
            });
            // Its DrawCards of 5 is the largest DrawCards value in any list in this class; the
            // next highest is 4, on a RomanticVacation general maid.
            PrivateMaids.Add(new Maid
            {
                Name = "Shion Tsuwabuki",
                Title = "Witch Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 24,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                VictoryPoints = true,
                DrawCards = 5
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Chrysta Antibes",
                Title = "Private Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 25,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                DrawCards = 2
            });
            PrivateMaids.Add(new Maid
            {
                Name = "Eve Valentine",
                Title = "Private Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 26,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 5,
                VictoryPoints = true,
                Employments = 1
            });
            // This is the only private maid with RequireBuildings. Maid spells the flag
            // RequireBuildings while TownItem uses RequireBuilding, so a filter over both types
            // needs both property names.
            PrivateMaids.Add(new Maid
            {
                Name = "Silk Amanohara",
                Title = "Exorcist Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 27,
                PrivateMaid = true,
                ChamberMaid = false,
                EmploymentCost = 4,
                DrawCards = 1,
                RequireBuildings = true
            });
        }

        /// <summary>
        /// Public, so a caller can call it again to rebuild MaidChiefSets; doing so replaces the
        /// list and every chief object in it. Within each pair both cards have MaidChief and
        /// VictoryPoints true. ChamberMaid is false for the Chief and true for the
        /// ChambermaidChief, which is what tells the two roles apart. PrivateMaid is never set on
        /// chiefs and keeps Maid's default.
        /// </summary>
        public void LoadChiefMaids()
        {
            // A new list here means a second call does not append duplicate sets. It also leaves
            // any earlier reference holding the old list.
            MaidChiefSets = new List<MaidChiefSet>();
            // The wrapper's Set and each chief's Set are assigned separately. Nothing links them,
            // so adding a set means keeping the three values equal by hand.
            var baseSet = new MaidChiefSet();
            baseSet.Set = TantoCuoreSet.Base;
            // The Base Chief at SetIndex 1 costs 9, and its chambermaid counterpart costs 3. Both
            // are the Base set's SetIndex 1 and 2, below its general maids, which start at 3.
            baseSet.Chief = new Maid
            {
                Name = "Marianne Soleil",
                Title = "Maid Chief",
                Set = TantoCuoreSet.Base,
                SetIndex = 1,
                MaidChief = true,
                ChamberMaid = false,
                VictoryPoints = true,
                EmploymentCost = 9
            };
            // The ChambermaidChief in every set sits at SetIndex 2. Across the five sets its cost
            // is 3 for Base and 2 for each of the others.
            baseSet.ChambermaidChief = new Maid
            {
                Name = "Colette Framboise",
                Title = "Chambermaid Chief",
                Set = TantoCuoreSet.Base,
                SetIndex = 2,
                MaidChief = true,
                ChamberMaid = true,
                VictoryPoints = true,
                EmploymentCost = 3
            };
            // List position follows the order of the Add calls, so Base is index 0. Code that
            // reads MaidChiefSets by position relies on this order rather than on Set.
            MaidChiefSets.Add(baseSet);

            // Follows the same pattern as Base, with a Chief at SetIndex 1 costing 8 and a
            // chambermaid chief at SetIndex 2 costing 2.
            var expandingSet = new MaidChiefSet();
            expandingSet.Set = TantoCuoreSet.ExpandingTheHouse;
            expandingSet.Chief = new Maid
            {
                Name = "Claudine de la Rochelle",
                Title = "Maid Chief",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 1,
                MaidChief = true,
                ChamberMaid = false,
                VictoryPoints = true,
                EmploymentCost = 8
            };
            expandingSet.ChambermaidChief = new Maid
            {
                Name = "Aline Du Roy",
                Title = "Chambermaid Chief",
                Set = TantoCuoreSet.ExpandingTheHouse,
                SetIndex = 2,
                MaidChief = true,
                ChamberMaid = true,
                VictoryPoints = true,
                EmploymentCost = 2
            };
            MaidChiefSets.Add(expandingSet);

            // The RomanticVacation pair has the same costs as ExpandingTheHouse, 8 for the Chief
            // and 2 for the chambermaid chief.
            var romanticSet = new MaidChiefSet();
            romanticSet.Set = TantoCuoreSet.RomanticVacation;
            romanticSet.Chief = new Maid
            {
                Name = "Sofia Marfil",
                Title = "Maid Chief",
                Set = TantoCuoreSet.RomanticVacation,
                SetIndex = 1,
                MaidChief = true,
                ChamberMaid = false,
                VictoryPoints = true,
                EmploymentCost = 8
            };
            romanticSet.ChambermaidChief = new Maid
            {
                Name = "Beatrice Escudo",
                Title = "Chambermaid Chief",
                Set = TantoCuoreSet.RomanticVacation,
                SetIndex = 2,
                MaidChief = true,
                ChamberMaid = true,
                VictoryPoints = true,
                EmploymentCost = 2
            };
            MaidChiefSets.Add(romanticSet);

            // The Oktoberfest Chief costs 10, which ties with WinterRomance for the highest
            // EmploymentCost of any card in this class.
            var oktoberfestSet = new MaidChiefSet();
            oktoberfestSet.Set = TantoCuoreSet.Oktoberfest;
            oktoberfestSet.Chief = new Maid
            {
                Name = "Anja Brunner",
                Title = "Maid Chief",
                Set = TantoCuoreSet.Oktoberfest,
                SetIndex = 1,
                MaidChief = true,
                ChamberMaid = false,
                VictoryPoints = true,
                EmploymentCost = 10
            };
            oktoberfestSet.ChambermaidChief = new Maid
            {
                Name = "Matilde Wiese",
                Title = "Chambermaid Chief",
                Set = TantoCuoreSet.Oktoberfest,
                SetIndex = 2,
                MaidChief = true,
                ChamberMaid = true,
                VictoryPoints = true,
                EmploymentCost = 2
            };
            MaidChiefSets.Add(oktoberfestSet);

            var winterRomanceSet = new MaidChiefSet();
            winterRomanceSet.Set = TantoCuoreSet.WinterRomance;
            // The Title reads Butler Chief, but only MaidChief is set and Butler is not. A filter
            // on Butler finds the WinterRomance general butlers but not this chief.
            winterRomanceSet.Chief = new Maid
            {
                Name = "Leopold Niebling",
                Title = "Butler Chief",
                Set = TantoCuoreSet.WinterRomance,
                SetIndex = 1,
                MaidChief = true,
                ChamberMaid = false,
                VictoryPoints = true,
                EmploymentCost = 10,
                RequireRelationship = true
            };
            // This is the only chief pair in which both cards have RequireRelationship true. The
            // same flag appears on some WinterRomance general maids and town items.
            winterRomanceSet.ChambermaidChief = new Maid
            {
                Name = "Beverly Snowfeldt",
                Title = "Chambermaid Chief",
                Set = TantoCuoreSet.WinterRomance,
                SetIndex = 2,
                MaidChief = true,
                ChamberMaid = true,
                VictoryPoints = true,
                EmploymentCost = 2,
                RequireRelationship = true
            };
            // After this Add, MaidChiefSets holds five entries, one per TantoCuoreSet value used
            // in this class. Looking one up by Set finds at most one match.
            MaidChiefSets.Add(winterRomanceSet);
        }

        /// <summary>
        /// Fills Maids with 82 entries: 16 each from Base, ExpandingTheHouse, Oktoberfest and
        /// WinterRomance, and 18 from RomanticVacation. In every set, SetIndex starts at 3 so it
        /// does not collide with that set's chiefs at 1 and 2. Entries are grouped by set. The
        /// first three sets are in name order and Oktoberfest and WinterRomance in SetIndex order,
        /// which is why callers wanting a uniform order use the sorted Get methods.
        /// </summary>
        public void LoadGeneralMaids()
        {
            // A new list is assigned rather than the old one being cleared. A second call rebuilds
            // exactly 82 entries instead of doubling them.
            Maids = new List<Maid>();
            // Every general maid sets PrivateMaid false explicitly. If general and private maids
            // are ever combined into one sequence, this flag still tells them apart.
            Maids.Add(new Maid
            {
                Name = "Anise Greenaway",
                Title = "Treasury Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 3,
                PrivateMaid = false,
                ChamberMaid = false,
                EmploymentCost = 7,
                VictoryPoints = true,
                DrawCards = 3,
                Employments = 1
            });
            // CrescentSister is set on exactly three cards, the Base chambermaids at SetIndex 16,
            // 17 and 18. The other Base chambermaid, at 15, does not have it.
            Maids.Add(new Maid
            {
                Name = "Azure Crescent",
                Title = "Chambermaid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = true,
                CrescentSister = true,
                SetIndex = 16,
                EmploymentCost = 2,
                VictoryPoints = true,
                Employments = 1
            });
            // Along with one other Base general maid, this card has RequireEvents. The matching
            // event cards are the TownItems with Event true.
            Maids.Add(new Maid
            {
                Name = "Claire Saint-Juste",
                Title = "White Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 14,
                EmploymentCost = 3,
                Servings = 1,
                RequireEvents = true
            });
            // Shows how AttackCard coexists with ordinary resource values: it sets Love 2 and no
            // VictoryPoints flag.
            Maids.Add(new Maid
            {
                Name = "Eliza Rosewater",
                Title = "Policing Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 12,
                AttackCard = true,
                EmploymentCost = 3,
                Love = 2
            });
            Maids.Add(new Maid
            {
                Name = "Esquine Forét",
                Title = "Scrapping Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 9,
                EmploymentCost = 4,
                DrawCards = 2,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Geneviéve Daubigny",
                Title = "Cooking Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 10,
                EmploymentCost = 4,
                DrawCards = 1,
                Servings = 1,
                Love = 1
            });
            Maids.Add(new Maid
            {
                Name = "Kagari Ichinomiya",
                Title = "Sewing Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 13,
                EmploymentCost = 3,
                Servings = 2
            });
            Maids.Add(new Maid
            {
                Name = "Moine de Lefévre",
                Title = "Employing Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 11,
                EmploymentCost = 4,
                DrawCards = 2,
                Employments = 2
            });
            Maids.Add(new Maid
            {
                Name = "Natsumi Fujikawat",
                Title = "Cleaning Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 7,
                AttackCard = true,
                EmploymentCost = 5,
                DrawCards = 1,
                Servings = 2
            });
            Maids.Add(new Maid
            {
                Name = "Nena Wilder",
                Title = "Teasing Maid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 8,
                AttackCard = true,
                EmploymentCost = 5,
                Love = 1,
                RequireEvents = true
            });
            // This card sets all of DrawCards, Servings, Love and Employments to 1 plus
            // VictoryPoints. It is the only Base general maid that sets all five.
            Maids.Add(new Maid
            {
                Name = "Ophelia Grail",
                Title = "All-Purpose Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 4,
                PrivateMaid = false,
                ChamberMaid = false,
                EmploymentCost = 6,
                VictoryPoints = true,
                DrawCards = 1,
                Servings = 1,
                Love = 1,
                Employments = 1
            });
            Maids.Add(new Maid
            {
                Name = "Rouge Crescent",
                Title = "Chambermaid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = true,
                CrescentSister = true,
                SetIndex = 18,
                EmploymentCost = 2,
                VictoryPoints = true,
                Love = 1
            });
            Maids.Add(new Maid
            {
                Name = "Safran Virginie",
                Title = "Chambermaid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 15,
                EmploymentCost = 3,
                VictoryPoints = true,
                Love = 2
            });
            // Only the identifying fields and cost are set. VictoryPoints, DrawCards, Servings,
            // Love and Employments keep Maid's defaults.
            Maids.Add(new Maid
            {
                Name = "Sainsbury Lockwood",
                Title = "Laundry Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 5,
                PrivateMaid = false,
                ChamberMaid = false,
                EmploymentCost = 5
            });
            Maids.Add(new Maid
            {
                Name = "Tenalys Trent",
                Title = "Nap Maid",
                Set = TantoCuoreSet.Base,
                SetIndex = 6,
                PrivateMaid = false,
                ChamberMaid = false,
                EmploymentCost = 5,
                Love = 3,
                Employments = 1
            });
            Maids.Add(new Maid
            {
                Name = "Viola Crescent",
                Title = "Chambermaid",
                Set = TantoCuoreSet.Base,
                PrivateMaid = false,
                ChamberMaid = true,
                CrescentSister = true,
                SetIndex = 17,
                EmploymentCost = 2,
                VictoryPoints = true,
                DrawCards = 1
            });
            // The ExpandingTheHouse block starts here, and its SetIndex numbering begins again at
            // 3. Two cards from different sets can therefore share a SetIndex and must be told
            // apart by Set.
            Maids.Add(new Maid
            {
                Name = "Amaretto Renard",
                Title = "Dressing Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 8,
                EmploymentCost = 4
            });
            Maids.Add(new Maid
            {
                Name = "Carillon Vandoor",
                Title = "Governess Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 4,
                EmploymentCost = 5,
                DrawCards = 3
            });
            // This is the only general maid with both AttackCard and NegativeVictoryPoints. It
            // also shares the Black Maid title with three private maids.
            Maids.Add(new Maid
            {
                Name = "Domino Bonaparte",
                Title = "Black Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 7,
                AttackCard = true,
                EmploymentCost = 4,
                NegativeVictoryPoints = true,
                DrawCards = 2,
                Employments = 1
            });
            // This is the first of three general maids with RequireBuildings, the others being at
            // ExpandingTheHouse SetIndex 9 and 18. All three belong to the set whose buildings sit
            // at SetIndex 28 to 30 in TownItems.
            Maids.Add(new Maid
            {
                Name = "Emily Raymond",
                Title = "Architect Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 10,
                EmploymentCost = 4,
                Servings = 2,
                Employments = 1,
                RequireBuildings = true
            });
            Maids.Add(new Maid
            {
                Name = "Felicity Horn",
                Title = "Chambermaid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 14,
                EmploymentCost = 3,
                VictoryPoints = true,
                Love = 1
            });
            Maids.Add(new Maid
            {
                Name = "Francine Barbier",
                Title = "Library Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 5,
                EmploymentCost = 5,
                Servings = 2
            });
            Maids.Add(new Maid
            {
                Name = "Grace Saulsbury",
                Title = "Parlor Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 16,
                AttackCard = true,
                EmploymentCost = 3,
                Love = 1
            });
            Maids.Add(new Maid
            {
                Name = "Lilac Hawkwind",
                Title = "Bodyguard Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 13,
                AttackCard = true,
                EmploymentCost = 3
            });
            Maids.Add(new Maid
            {
                Name = "Pauline Dumond",
                Title = "Tea Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 17,
                EmploymentCost = 2,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Phyllis Lumley",
                Title = "Guest Room Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 12,
                EmploymentCost = 3,
                Love = 2
            });
            Maids.Add(new Maid
            {
                Name = "Renée R. Rieussec",
                Title = "Pet Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 6,
                EmploymentCost = 5,
                DrawCards = 2,
                Servings = 1
            });
            // Has both ChamberMaid and RequireBuildings true, so a filter that drops
            // RequireBuildings cards also removes one of this set's three chambermaids.
            Maids.Add(new Maid
            {
                Name = "Ririko Hiiragi",
                Title = "Chambermaid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 18,
                EmploymentCost = 2,
                VictoryPoints = true,
                DrawCards = 1,
                RequireBuildings = true
            });
            // Its Employments value of 2 is the highest in the general list. Only three general
            // maids reach 2: this one, the Base card at SetIndex 11, and the RomanticVacation card
            // at SetIndex 3.
            Maids.Add(new Maid
            {
                Name = "Rutile der Sar",
                Title = "Ninja Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 11,
                AttackCard = true,
                EmploymentCost = 3,
                Love = 2,
                Servings = 2,
                Employments = 2
            });
            Maids.Add(new Maid
            {
                Name = "Suzuna Kamikawa",
                Title = "Chambermaid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 15,
                EmploymentCost = 3,
                VictoryPoints = true,
                DrawCards = 1,
                Servings = 1
            });
            // This is the only card in the class with RequirePrivateMaids. The flag is stored
            // only; nothing in this class compares it with the contents of PrivateMaids.
            Maids.Add(new Maid
            {
                Name = "Tiffany Wise",
                Title = "Staff Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 3,
                EmploymentCost = 7,
                VictoryPoints = true,
                Love = 3,
                RequirePrivateMaids = true 
            });
            Maids.Add(new Maid
            {
                Name = "Victoria Calderan",
                Title = "Destruction Maid",
                Set = TantoCuoreSet.ExpandingTheHouse,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 9,
                AttackCard = true,
                EmploymentCost = 4,
                Love = 2,
                RequireBuildings = true
            });
            // The RomanticVacation block is the largest, 18 cards at SetIndex 3 to 20. This set
            // has no private maids or town items, so its numbering ends with general maids.
            Maids.Add(new Maid
            {
                Name = "Caldina Alley",
                Title = "Sea Bar Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 9,
                AttackCard = true,
                DrawCards = 2,
                EmploymentCost = 4
            });
            Maids.Add(new Maid
            {
                Name = "Chinatsu Kooriyama",
                Title = "Interpreter Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 11,
                EmploymentCost = 4
            });
            // At a cost of 6, this is the only RomanticVacation general maid with VictoryPoints
            // that is not a chambermaid.
            Maids.Add(new Maid
            {
                Name = "Clorinde Sea",
                Title = "Mer Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 5,
                EmploymentCost = 6,
                VictoryPoints = true,
                DrawCards = 1,
                Servings = 2
            });
            // DrawCards 4 is the highest DrawCards value among general maids; only one private
            // maid draws more.
            Maids.Add(new Maid
            {
                Name = "Cynthia Lakes",
                Title = "Nap Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 8,
                EmploymentCost = 5,
                DrawCards = 4
            });
            Maids.Add(new Maid
            {
                Name = "Daphne Coraille",
                Title = "Sea Folk Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 14,
                EmploymentCost = 3,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Evita Catala",
                Title = "Watermelon Smashing Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 17,
                AttackCard = true,
                EmploymentCost = 3,
                Love = 1,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Fea Primrose",
                Title = "Beach Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 12,
                EmploymentCost = 4,
                Servings = 2,
                Employments = 1
            });
            Maids.Add(new Maid
            {
                Name = "Florence Spring",
                Title = "Chambermaid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 7,
                EmploymentCost = 5,
                VictoryPoints = true,
                Love = 2
            });
            Maids.Add(new Maid
            {
                Name = "Fryda Viento",
                Title = "Oceanographer Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 3,
                EmploymentCost = 7,
                DrawCards = 2,
                Love = 2,
                Employments = 2
            });
            Maids.Add(new Maid
            {
                Name = "Germaine Mahle",
                Title = "Juice Serving Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 16,
                EmploymentCost = 3,
                DrawCards = 2
            });
            // This is the only card with RequireReminiscenece. Code that reads the flag must use
            // the property name exactly as Maid declares it.
            Maids.Add(new Maid
            {
                Name = "Hyacinth Arrow",
                Title = "Chambermaid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 19,
                EmploymentCost = 2,
                VictoryPoints = true,
                Love = 1,
                RequireReminiscenece = true
            });
            Maids.Add(new Maid
            {
                Name = "Laura",
                Title = "Island Folk Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 4,
                EmploymentCost = 6,
                DrawCards = 2
            });
            Maids.Add(new Maid
            {
                Name = "Lydia Leon",
                Title = "Adventurer Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 6,
                EmploymentCost = 5,
                Servings = 1
            });
            // Carries NegativeVictoryPoints without the Black Maid title. A check for negative
            // points should therefore read the flag rather than the Title.
            Maids.Add(new Maid
            {
                Name = "Margareta Torrente",
                Title = "Island Food Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 15,
                EmploymentCost = 3,
                NegativeVictoryPoints = true,
                DrawCards = 1,
                Love = 1,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Nonnette Soyeux",
                Title = "Dolphin Caretaker Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 20,
                EmploymentCost = 2,
                DrawCards = 2,
                Employments = 1
            });
            Maids.Add(new Maid
            {
                Name = "Riya Naragashi",
                Title = "Fireworks Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 10,
                EmploymentCost = 4,
                DrawCards = 2
            });
            Maids.Add(new Maid
            {
                Name = "Romina Vautrin",
                Title = "Job-Skipping Maid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 13,
                DrawCards = 2,
                EmploymentCost = 4,
                Love = 2
            });
            Maids.Add(new Maid
            {
                Name = "Valencia Pretre",
                Title = "Chambermaid",
                Set = TantoCuoreSet.RomanticVacation,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 18,
                EmploymentCost = 3,
                VictoryPoints = true,
                Love = 2
            });
            // The Oktoberfest block is inserted in SetIndex order, 3 through 18, so unlike the
            // earlier blocks it is not in name order.
            Maids.Add(new Maid
            {
                Name = "Elsa Reinmaier",
                Title = "Total Management Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 3,
                Employments = 2,
                EmploymentCost = 7,
                AttackCard = true
            });
            Maids.Add(new Maid
            {
                Name = "Hermina Baum",
                Title = "Money Keeper Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 4,
                Love = 3,
                EmploymentCost = 6,
                VictoryPoints = true
            });
            Maids.Add(new Maid
            {
                Name = "Toni Darling",
                Title = "Confectionary Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 5,
                Love = 1,
                DrawCards = 1,
                Servings = 1,
                EmploymentCost = 5
            });
            Maids.Add(new Maid
            {
                Name = "Nora Morgenstern",
                Title = "Negotiation Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 6,
                Servings = 2,
                EmploymentCost = 5
            });
            // This is the first of four Oktoberfest general maids with RequireBeer, the others
            // being at SetIndex 8, 10 and 15. Two Oktoberfest town items carry the same flag, and
            // no other set uses it.
            Maids.Add(new Maid
            {
                Name = "Nadja Kersten",
                Title = "Bar Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 7,
                Love = 1,
                EmploymentCost = 5,
                RequireBeer = true
            });
            Maids.Add(new Maid
            {
                Name = "Gina Kersten",
                Title = "Bar Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 8,
                DrawCards = 1,
                EmploymentCost = 4,
                RequireBeer = true
            });
            Maids.Add(new Maid
            {
                Name = "Sara Leonhardt",
                Title = "Floor Assistant Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 9,
                Love = 2,
                EmploymentCost = 4
            });
            Maids.Add(new Maid
            {
                Name = "Julia Kunster",
                Title = "Potter Ware Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 10,
                DrawCards = 2,
                Employments = 1,
                EmploymentCost = 4,
                RequireBeer = true
            });
            Maids.Add(new Maid
            {
                Name = "Kirika von Heidemann",
                Title = "Welfare Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 11,
                DrawCards = 2,
                EmploymentCost = 4
            });
            Maids.Add(new Maid
            {
                Name = "Anna Hartmann",
                Title = "Silver Tableware Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 12,
                Servings = 2,
                EmploymentCost = 3,
                AttackCard = true
            });
            Maids.Add(new Maid
            {
                Name = "Renata Abendroth",
                Title = "Punishing Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 13,
                Love = 2,
                EmploymentCost = 3,
                AttackCard = true
            });
            Maids.Add(new Maid
            {
                Name = "Aileen Hammerschmidt",
                Title = "Gambler Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 14,
                EmploymentCost = 3
            });
            // The Title here is spelled Chamber Maid, while other sets use Chambermaid, and one
            // butler also has ChamberMaid true. To pick out chambermaids reliably, test the
            // ChamberMaid flag, not the Title string.
            Maids.Add(new Maid
            {
                Name = "Ute Krombach",
                Title = "Chamber Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 15,
                Employments = 1,
                EmploymentCost = 3,
                VictoryPoints = true,
                RequireBeer = true
            });
            Maids.Add(new Maid
            {
                Name = "Kaori Hamasaki",
                Title = "Chamber Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 16,
                Love = 1,
                EmploymentCost = 3,
                VictoryPoints = true
            });
            Maids.Add(new Maid
            {
                Name = "Paula Lauenburg",
                Title = "Weathercast Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 17,
                EmploymentCost = 2,
                AttackCard = true
            });
            Maids.Add(new Maid
            {
                Name = "Nicole Schmieg",
                Title = "Apprentice Maid",
                Set = TantoCuoreSet.Oktoberfest,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 18,
                EmploymentCost = 2,
                AttackCard = true
            });
            // The WinterRomance block, in SetIndex order 3 to 18. Its EmploymentCost of 8 is the
            // highest among general maids, which otherwise range from 2 to 7. Butler is true on
            // eight cards in this block and on no card elsewhere.
            Maids.Add(new Maid
            {
                Name = "Dermont Gherin",
                Title = "Head Guard Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 3,
                EmploymentCost = 8,
                RequireRelationship = true,
                Butler = true,
                Love = 3
            });
            Maids.Add(new Maid
            {
                Name = "Michaela Fidelity",
                Title = "Smiling Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 4,
                EmploymentCost = 7,
                Love = 2
            });
            Maids.Add(new Maid
            {
                Name = "Menou Tatehira",
                Title = "Hot-Blooded Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 5,
                EmploymentCost = 6,
                DrawCards = 2
            });
            // This is the only WinterRomance card that sets all of DrawCards, Love, Servings and
            // Employments. Each is 1, and no VictoryPoints flag is set.
            Maids.Add(new Maid
            {
                Name = "Sonny Crossealent",
                Title = "Driver Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 6,
                EmploymentCost = 6,
                DrawCards = 1,
                Love = 1,
                Servings = 1,
                Employments = 1,
                Butler = true
            });
            Maids.Add(new Maid
            {
                Name = "Shishido Kurogane",
                Title = "Gardner Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 7,
                EmploymentCost = 5,
                Butler = true,
                Love = 1,
                Servings = 1
            });
            Maids.Add(new Maid
            {
                Name = "Dante Gagne",
                Title = "Attendant Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 8,
                EmploymentCost = 5,
                Butler = true,
                DrawCards = 1,
                Servings = 2,
                Employments = 1
            });
            Maids.Add(new Maid
            {
                Name = "Kimberly Evan",
                Title = "Wardrobe Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 9,
                EmploymentCost = 4,
                Love = 1
            });
            Maids.Add(new Maid
            {
                Name = "Benoit Hosen",
                Title = "Head Chef Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 10,
                EmploymentCost = 4,
                Butler = true,
                Servings = 2
            });
            // The trailing comma after the last member is allowed in C# object initializers and
            // has no effect.
            Maids.Add(new Maid
            {
                Name = "Shirley Pollock",
                Title = "Busybody Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 11,
                EmploymentCost = 4,
                AttackCard = true,
                Love = 2,
            });
            // One of four WinterRomance general maids or butlers with RequireRelationship,
            // together with the cards at SetIndex 3 and 13. Both WinterRomance chiefs and three
            // town items also have the flag.
            Maids.Add(new Maid
            {
                Name = "Herbie Fortz",
                Title = "Door Man Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 12,
                EmploymentCost = 3,
                Butler = true,
                DrawCards = 2,
                RequireRelationship = true
            });
            Maids.Add(new Maid
            {
                Name = "Elizabeth Coran",
                Title = "Snack Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 13,
                EmploymentCost = 3,
                DrawCards = 1,
                Servings = 1,
                RequireRelationship = true
            });
            // Both Butler and ChamberMaid are true, so a butler filter and a chambermaid filter
            // each include this card.
            Maids.Add(new Maid
            {
                Name = "Jimmy Harriston",
                Title = "Pool Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = true,
                SetIndex = 14,
                EmploymentCost = 3,
                Butler = true,
                Love = 2,
            });
            Maids.Add(new Maid
            {
                Name = "Nicolas Garibaldi",
                Title = "Odd Job Butler",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 15,
                EmploymentCost = 3,
                Butler = true,
                DrawCards = 1,
                Employments = 1
            });
            // Only the cost and identity are set; every resource field keeps Maid's default. The
            // trailing comma is valid initializer syntax.
            Maids.Add(new Maid
            {
                Name = "Anemone Seiya",
                Title = "Flower Garden Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 16,
                EmploymentCost = 3,
            });
            Maids.Add(new Maid
            {
                Name = "Shanti Bell",
                Title = "Lucky Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 17,
                EmploymentCost = 2,
            });
            // This is the last general maid. After it, Maids holds 82 entries and the
            // WinterRomance block covers SetIndex 3 to 18 with no gaps.
            Maids.Add(new Maid
            {
                Name = "Keena Solistia",
                Title = "Druid Maid",
                Set = TantoCuoreSet.WinterRomance,
                PrivateMaid = false,
                ChamberMaid = false,
                SetIndex = 18,
                EmploymentCost = 2,
                Employments = 1
            });
        }

        /// <summary>
        /// Fills TownItems with 13 entries, seven events followed by six buildings. The list is
        /// grouped by card kind, not by set, so Set values repeat out of order. TownItem's flag is
        /// RequireBuilding, singular, whereas Maid uses RequireBuildings. ExpandingTheHouse
        /// supplies only buildings, Base only events, and Oktoberfest and WinterRomance supply
        /// both.
        /// </summary>
        public void LoadTownItems()
        {
            // Replaced, not cleared, so a repeat call yields 13 entries again and earlier
            // references keep the old list.
            TownItems = new List<TownItem>();
            // The two Base events take SetIndex 29 and 30, directly after the Base private maids
            // at 19 to 28, and both cost 4.
            TownItems.Add(new TownItem
            {
                Name = "Illness",
                Set = TantoCuoreSet.Base,
                Event = true,
                SetIndex = 29,
                EmploymentCost = 4
            });
            TownItems.Add(new TownItem
            {
                Name = "Bad Habits",
                Set = TantoCuoreSet.Base,
                Event = true,
                SetIndex = 30,
                EmploymentCost = 4
            });
            // The Oktoberfest events take SetIndex 19 to 21, continuing from its general maids at
            // 3 to 18, and each costs 5. Its building follows at 22.
            TownItems.Add(new TownItem
            {
                Name = "Envy",
                Set = TantoCuoreSet.Oktoberfest,
                Event = true,
                SetIndex = 19,
                EmploymentCost = 5
            });
            TownItems.Add(new TownItem
            {
                Name = "Heavy Storm",
                Set = TantoCuoreSet.Oktoberfest,
                Event = true,
                SetIndex = 20,
                EmploymentCost = 5
            });
            // This is the only event with RequireBeer, which ties it to the Oktoberfest cards
            // flagged the same way.
            TownItems.Add(new TownItem
            {
                Name = "Let me drink!",
                Set = TantoCuoreSet.Oktoberfest,
                Event = true,
                SetIndex = 21,
                EmploymentCost = 5,
                RequireBeer = true 
            });
            // The WinterRomance events take SetIndex 20 and 21 and both set RequireBuilding. The
            // second also sets RequireRelationship.
            TownItems.Add(new TownItem
            {
                Name = "Blizzard",
                Set = TantoCuoreSet.WinterRomance,
                Event = true,
                SetIndex = 20,
                EmploymentCost = 6,
                RequireBuilding = true
            });
            // This is the only town item with both RequireBuilding and RequireRelationship. A
            // filter that excludes either flag drops it.
            TownItems.Add(new TownItem
            {
                Name = "Trial",
                Set = TantoCuoreSet.WinterRomance,
                Event = true,
                SetIndex = 21,
                EmploymentCost = 6,
                RequireBuilding = true,
                RequireRelationship = true
            });
            // The ExpandingTheHouse buildings take SetIndex 28 to 30, after that set's private
            // maids at 19 to 27. Their costs fall from 6 to 4 across the three.
            TownItems.Add(new TownItem
            {
                Name = "Lily Garden",
                Set = TantoCuoreSet.ExpandingTheHouse,
                Building = true,
                SetIndex = 28,
                EmploymentCost = 6
            });
            TownItems.Add(new TownItem
            {
                Name = "Estate",
                Set = TantoCuoreSet.ExpandingTheHouse,
                Building = true,
                SetIndex = 29,
                EmploymentCost = 5
            });
            TownItems.Add(new TownItem
            {
                Name = "Garden",
                Set = TantoCuoreSet.ExpandingTheHouse,
                Building = true,
                SetIndex = 30,
                EmploymentCost = 4
            });
            // The Oktoberfest building at SetIndex 22 follows that set's events at 19 to 21. It is
            // the second town item with RequireBeer.
            TownItems.Add(new TownItem
            {
                Name = "Beer Fest",
                Set = TantoCuoreSet.Oktoberfest,
                Building = true,
                SetIndex = 22,
                EmploymentCost = 4,
                RequireBeer = true
            });
            // The WinterRomance buildings use SetIndex 22 and 25. SetIndex need not be contiguous:
            // within WinterRomance no card in this class uses 19, 23 or 24.
            TownItems.Add(new TownItem
            {
                Name = "Meetup Spots",
                Set = TantoCuoreSet.WinterRomance,
                Building = true,
                SetIndex = 22,
                EmploymentCost = 4,
                RequireRelationship = true
            });
            // This is the last town item, and like the building before it, it carries
            // RequireRelationship. Town item costs stay within 4 to 6.
            TownItems.Add(new TownItem
            {
                Name = "Chapel",
                Set = TantoCuoreSet.WinterRomance,
                Building = true,
                SetIndex = 25,
                EmploymentCost = 6,
                RequireRelationship = true
            });
        }
    }
}
