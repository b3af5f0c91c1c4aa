/*
 * Checks the randomizer's game building without the UI: each test starts from
 * TantoCuoreGameSettings.DefaultSettings, changes a few fields through a delegate and calls
 * BuildGame. Draws are random, so most rules are checked over Draws separate builds. The shared
 * repository is only read, to name the maids and private maids an expectation depends on. The
 * rules covered are set choice and the Base fallback, maid counts, included and excluded names,
 * chief pairs, type minimums, cost spread, attack choices, each exclusion with the private maids
 * it removes, Crescent Sisters, ordering, and MISSING placeholders with their errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TantoCuore.Entities;
using TantoCuore.Models;
using TantoCuore.Repositories;
using Xunit;

namespace TantoCuore.Tests
{
    /// <summary>
    /// The library's jobs and the rules BuildGame rests on. Draws are random, so each rule is
    /// checked over many draws.
    /// </summary>
    public class RandomizerTests
    {
        /// <summary>
        /// A rule broken only by rare draws can still pass in 40 tries; raising this makes every
        /// repeated test slower in proportion.
        /// </summary>
        private const int Draws = 40;
        private static readonly TantoCuoreRepository Repository = new TantoCuoreRepository();

        /// <summary>
        /// Fresh defaults on each call keep one build's changes from leaking into the next.
        /// </summary>
        private static TantoCuoreGame Build(Action<TantoCuoreGameSettings> change)
        {
            var settings = TantoCuoreGameSettings.DefaultSettings();
            change(settings);
            return new Domain.TantoCuoreRandomizer().BuildGame(settings);
        }

        private static IEnumerable<TantoCuoreGame> Games(Action<TantoCuoreGameSettings> change)
        {
            // Lazy: every enumeration builds 40 new games, so each test enumerates the sequence
            // only once.
            return Enumerable.Range(0, Draws).Select(_ => Build(change));
        }

        private static Maid General(string name)
        {
            // Single throws unless exactly one general maid has the name, so a misspelt name fails
            // loudly instead of matching nothing.
            return Repository.Maids.Single(m => m.Name == name);
        }

        [Fact]
        public void DefaultSettingsBuildTenDistinctMaidsAChiefPairAndTheWholeTown()
        {
            var game = new Domain.TantoCuoreRandomizer().BuildGame(TantoCuoreGameSettings.DefaultSettings());

            Assert.Empty(game.Errors);
            // Counting distinct names catches a maid drawn twice as well as a short list.
            Assert.Equal(10, game.GeneralMaids.Select(m => m.Name).Distinct().Count());
            Assert.NotNull(game.MaidChiefs.Chief);
            Assert.NotNull(game.MaidChiefs.ChambermaidChief);
            // Under the defaults every town feature is on, so no private maid is listed for
            // removal.
            Assert.True(game.Events && game.Buildings && game.Reminiscence && game.Beer && game.PrivateMaids);
            Assert.True(game.Drama && game.Friends && game.SocialBonus);
            Assert.NotEmpty(game.EventCards);
            Assert.NotEmpty(game.BuildingCards);
            Assert.Empty(game.PrivateMaidsRemoved);
        }

        [Fact]
        public void TheLibraryViewModelBuildsWithoutAttackMaidsWhenAttackChoiceIsNone()
        {
            for (int i = 0; i < Draws; i++)
            {
                // The view-model form takes the attack choice as the string "None" rather than
                // AttackOption.None, and every set is switched on.
                var model = new TantoCuoreGameViewModel
                {
                    BaseGame = true, Expanding = true, Vacation = true, Oktoberfest = true, WinterRomance = true,
                    AttackChoice = "None"
                };
                var game = new Domain.TantoCuoreRandomizer().BuildGame(model);

                Assert.Equal(10, game.GeneralMaids.Count);
                Assert.DoesNotContain(game.GeneralMaids, m => m.AttackCard);
            }
        }

        [Fact]
        public void RepositoryListsGeneralMaidsAndTheirNamesInNameOrder()
        {
            var repository = new TantoCuoreRepository();
            var names = repository.GetGeneralMaidNames();

            Assert.Equal(repository.Maids.Count, names.Count);
            // OrderBy uses the default string comparer, so the names must come back already in
            // that order, and GetGeneralMaids must list maids in the same order.
            Assert.Equal(repository.Maids.Select(m => m.Name).OrderBy(n => n), names);
            Assert.Equal(names, repository.GetGeneralMaids().Select(m => m.Name));
            Assert.DoesNotContain("Amber Twilight", names);
        }

        [Fact]
        public void MaidsAndChiefsComeOnlyFromTheChosenSetsAndNoSetFallsBackToTheBaseGame()
        {
            foreach (var game in Games(s => { s.BaseGame = false; s.Vacation = false; s.WinterRomance = false; }))
            {
                // With Base, Vacation and Winter Romance off, only Expanding the House and
                // Oktoberfest may supply maids and the chief pair.
                Assert.All(game.GeneralMaids, m => Assert.Contains(m.Set, new[] { TantoCuoreSet.ExpandingTheHouse, TantoCuoreSet.Oktoberfest }));
                Assert.Contains(game.MaidChiefs.Set, new[] { TantoCuoreSet.ExpandingTheHouse, TantoCuoreSet.Oktoberfest });
                Assert.Empty(game.Errors);
            }

            // With all five sets off the builder falls back to Base and records exactly this one
            // error.
            var fallback = Build(s => { s.BaseGame = false; s.Expanding = false; s.Vacation = false; s.Oktoberfest = false; s.WinterRomance = false; });
            Assert.Equal(new[] { "No sets chosen, defaulted to using Base game" }, fallback.Errors);
            Assert.All(fallback.GeneralMaids, m => Assert.Same(TantoCuoreSet.Base, m.Set));
            Assert.Same(TantoCuoreSet.Base, fallback.MaidChiefs.Set);
        }

        [Theory]
        [InlineData(11)]
        [InlineData(15)]
        public void TheNumberOfGeneralMaidsIsTheOneAskedFor(int number)
        {
            Assert.All(Games(s => s.NumberGeneralMaids = number), game =>
            {
                // Distinct names must reach the number asked for, so duplicates cannot pad the
                // count.
                Assert.Equal(number, game.GeneralMaids.Select(m => m.Name).Distinct().Count());
                Assert.Empty(game.Errors);
            });
        }

        [Fact]
        public void AskingForNoMaidsGivesNoneAndAnError()
        {
            // Zero gives an empty list and the "No Maids" error, not MISSING placeholders.
            var game = Build(s => s.NumberGeneralMaids = 0);

            Assert.Empty(game.GeneralMaids);
            Assert.Equal(new[] { "No Maids were available to service your estate!" }, game.Errors);
        }

        [Fact]
        public void IncludedMaidsAreAlwaysDrawnAndExcludedMaidsNever()
        {
            var included = new List<string> { "Laura", "Dermont Gherin" };
            // Base alone has 16 general maids: without two of them, 14 remain for 14 places.
            var excluded = new List<string> { "Anise Greenaway", "Ophelia Grail" };
            foreach (var game in Games(s => { s.IncludedMaids = included; s.ExcludedMaids = excluded; }))
            {
                Assert.Contains(game.GeneralMaids, m => m.Name == "Laura");
                Assert.Contains(game.GeneralMaids, m => m.Name == "Dermont Gherin");
            }
            // Base alone with 14 places and two exclusions leaves no spare maid, so an empty
            // Errors also shows that no one else was dropped.
            foreach (var game in Games(s => { s.Expanding = s.Vacation = s.Oktoberfest = s.WinterRomance = false; s.ExcludedMaids = excluded; s.NumberGeneralMaids = 14; }))
            {
                Assert.Empty(game.Errors);
                Assert.DoesNotContain(game.GeneralMaids, m => excluded.Contains(m.Name));
            }
        }

        [Theory]
        [InlineData("BaseGame", "Marianne Soleil", "Colette Framboise")]
        [InlineData("Romance", "Leopold Niebling", "Beverly Snowfeldt")]
        public void AChosenChiefPairIsTheOneGiven(string value, string chief, string chambermaidChief)
        {
            // The chief set value picks a fixed pair; each row gives the value and the two names
            // expected.
            var game = Build(s => s.MaidChiefSet = value);

            Assert.Equal(chief, game.MaidChiefs.Chief.Name);
            Assert.Equal(chambermaidChief, game.MaidChiefs.ChambermaidChief.Name);
        }

        [Fact]
        public void RandomChiefsNeverGiveWinterRomancesPairWhenRelationshipIsExcludedAndNoneWhenItIsTheOnlySet()
        {
            // Only Oktoberfest and Winter Romance stay on, and excluding relationship cards rules
            // out Winter Romance's pair, so every random draw must give Oktoberfest's.
            var sets = Games(s => { s.MaidChiefSet = "Random"; s.BaseGame = s.Expanding = s.Vacation = false; s.ExcludeRelationship = true; })
                .Select(g => g.MaidChiefs.Set).ToList();

            Assert.All(sets, set => Assert.Same(TantoCuoreSet.Oktoberfest, set));

            var game = Build(s => { s.MaidChiefSet = "Random"; s.BaseGame = s.Expanding = s.Vacation = s.Oktoberfest = false; s.ExcludeRelationship = true; });
            // With no pair left MaidChiefs is null, yet the ten general maids are still built.
            Assert.Null(game.MaidChiefs);
            Assert.Equal(10, game.GeneralMaids.Count);
        }

        [Fact]
        public void CardTypeMinimumsAreMet()
        {
            // The minimums are lower bounds: a draw may exceed them, e.g. five chambermaids still
            // passes a minimum of four.
            foreach (var game in Games(s => { s.MaidsChambermaid = 4; s.MaidsLove = 3; s.MaidsDraw = 2; }))
            {
                Assert.True(game.GeneralMaids.Count(m => m.ChamberMaid) >= 4);
                Assert.True(game.GeneralMaids.Count(m => m.Love > 0) >= 3);
                Assert.True(game.GeneralMaids.Count(m => m.DrawCards > 0) >= 2);
            }
        }

        [Fact]
        public void TheCostSpreadHasAMaidOfEveryTickedCost()
        {
            // The chained assignment sets all seven cost flags to true, so the ten maids must
            // cover each cost from 2 to 8.
            foreach (var game in Games(s => s.MaidCost2 = s.MaidCost3 = s.MaidCost4 = s.MaidCost5 = s.MaidCost6 = s.MaidCost7 = s.MaidCost8 = true))
            {
                for (int cost = 2; cost <= 8; cost++)
                {
                    Assert.Contains(game.GeneralMaids, m => m.EmploymentCost == cost);
                }
            }
        }

        [Fact]
        public void AttackNoneLeavesAttackMaidsOutAndAllTakesThemFirst()
        {
            Assert.All(Games(s => s.AttackChoice = AttackOption.None), game => Assert.DoesNotContain(game.GeneralMaids, m => m.AttackCard));

            // Base has three attack maids; All takes every one of them before the rest.
            foreach (var game in Games(s => { s.Expanding = s.Vacation = s.Oktoberfest = s.WinterRomance = false; s.AttackChoice = AttackOption.All; }))
            {
                // Exactly three shows All takes every Base attack maid and no others, while the
                // total stays at ten.
                Assert.Equal(3, game.GeneralMaids.Count(m => m.AttackCard));
                Assert.Equal(10, game.GeneralMaids.Count);
            }
        }

        /// <summary>
        /// One row per exclusion; each value is a key of all three dictionaries below.
        /// </summary>
        public static IEnumerable<object[]> Exclusions()
        {
            yield return new object[] { "Events" };
            yield return new object[] { "Buildings" };
            yield return new object[] { "Reminiscence" };
            yield return new object[] { "Beer" };
            yield return new object[] { "Relationship" };
            yield return new object[] { "PrivateMaids" };
        }

        [Theory]
        [MemberData(nameof(Exclusions))]
        public void EachExclusionTakesOutItsTownCardsFeatureAndMaids(string exclusion)
        {
            // The game flag each exclusion turns off; Relationship covers three flags at once.
            var feature = new Dictionary<string, Func<TantoCuoreGame, bool>>
            {
                ["Events"] = g => g.Events, ["Buildings"] = g => g.Buildings, ["Reminiscence"] = g => g.Reminiscence,
                ["Beer"] = g => g.Beer, ["Relationship"] = g => g.Drama || g.Friends || g.SocialBonus, ["PrivateMaids"] = g => g.PrivateMaids
            };
            var maidNeeds = new Dictionary<string, Func<Maid, bool>>
            {
                ["Events"] = m => m.RequireEvents, ["Buildings"] = m => m.RequireBuildings, ["Reminiscence"] = m => m.RequireReminiscenece,
                ["Beer"] = m => m.RequireBeer, ["Relationship"] = m => m.RequireRelationship, ["PrivateMaids"] = m => m.RequirePrivateMaids
            };
            // Town cards tied to each exclusion; Reminiscence and PrivateMaids have none, so false
            // always passes the check.
            var townNeeds = new Dictionary<string, Func<TownItem, bool>>
            {
                ["Events"] = t => t.Event, ["Buildings"] = t => t.Building || t.RequireBuilding, ["Reminiscence"] = t => false,
                ["Beer"] = t => t.RequireBeer, ["Relationship"] = t => t.RequireRelationship, ["PrivateMaids"] = t => false
            };
            Action<TantoCuoreGameSettings> exclude = s =>
            {
                // Exactly one exclusion is on and the rest are set off explicitly, whatever the
                // defaults hold; 15 maids widens each draw.
                s.ExcludeEvents = exclusion == "Events";
                s.ExcludeBuildings = exclusion == "Buildings";
                s.ExcludeReminiscence = exclusion == "Reminiscence";
                s.ExcludeBeer = exclusion == "Beer";
                s.ExcludeRelationship = exclusion == "Relationship";
                s.ExcludePrivateMaids = exclusion == "PrivateMaids";
                s.NumberGeneralMaids = 15;
            };
            // Expected removals are the private maids needing the excluded feature, in repository
            // order; excluding private maids itself lists none.
            var removed = exclusion == "PrivateMaids" ? new List<string>()
                : Repository.PrivateMaids.Where(maidNeeds[exclusion]).Select(m => m.Name).ToList();

            foreach (var game in Games(exclude))
            {
                foreach (var other in feature.Keys)
                {
                    // The excluded feature must be off and every other feature on.
                    Assert.Equal(other != exclusion, feature[other](game));
                }
                Assert.DoesNotContain(game.GeneralMaids, m => maidNeeds[exclusion](m));
                Assert.DoesNotContain(game.EventCards.Concat(game.BuildingCards), t => townNeeds[exclusion](t));
                // Names are compared in order, so the removal list must follow repository order.
                Assert.Equal(removed, game.PrivateMaidsRemoved.Select(m => m.Name));
            }
        }

        [Fact]
        public void APrivateMaidMatchingTwoExclusionsIsRemovedOnce()
        {
            var game = Build(s => { s.ExcludeEvents = true; s.AttackChoice = AttackOption.None; });

            // Excluding events and attack maids both hit one private maid here, yet the list names
            // her once, in this order.
            Assert.Equal(new[] { "Nord Twilight", "Sora Nakachi", "Eugene Fontaine", "Mika Yakushido" },
                game.PrivateMaidsRemoved.Select(m => m.Name));
        }

        [Fact]
        public void DrawingACrescentSisterAddsTheAskedNumberOfSisters()
        {
            // In the base game the only maids of cost 2 are the three sisters, so the cost spread
            // draws one of them first.
            foreach (var game in Games(s => { s.Expanding = s.Vacation = s.Oktoberfest = s.WinterRomance = false; s.MaidCost2 = true; s.CrescentSisters = 2; }))
            {
                // One sister drawn by the cost spread plus the two asked for gives three.
                Assert.Equal(3, game.GeneralMaids.Count(m => m.CrescentSister));
            }
        }

        [Fact]
        public void GeneralMaidsAreSortedBySetThenNumber()
        {
            foreach (var game in Games(s => s.NumberGeneralMaids = 15))
            {
                var keys = game.GeneralMaids.Select(m => (m.Set.Order, m.SetIndex)).ToList();
                // OrderBy and ThenBy are stable, so the keys equal their sorted copy only when
                // already ordered by set, then number.
                Assert.Equal(keys.OrderBy(k => k.Order).ThenBy(k => k.SetIndex), keys);
            }
        }

        [Fact]
        public void TooFewMaidsForTheAskLeaveMissingPlaceholdersLastWithAnError()
        {
            // Base alone with events and attack maids out cannot fill 15 places.
            var game = Build(s =>
            {
                s.Expanding = s.Vacation = s.Oktoberfest = s.WinterRomance = false;
                s.ExcludeEvents = true;
                s.AttackChoice = AttackOption.None;
                s.NumberGeneralMaids = 15;
            });

            var missing = game.GeneralMaids.Count(m => m.Name == "MISSING");
            Assert.Equal(15, game.GeneralMaids.Count);
            Assert.True(missing > 0);
            // Placeholders come after every real maid, in the last places of the list.
            Assert.All(game.GeneralMaids.Skip(15 - missing), m => Assert.Equal("MISSING", m.Name));
            // One error per missing place, e.g. three placeholders give the same message three
            // times.
            Assert.Equal(Enumerable.Repeat("Not Enough Maids available to service the Estate!", missing), game.Errors);
        }
    }
}
