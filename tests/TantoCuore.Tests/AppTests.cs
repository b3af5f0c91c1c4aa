/*
 * Drives the whole app through a Host made for a "phone" or "tablet" layout, sending it text
 * commands (toggle, pick, type, remove, tap, expand, back, show) and reading back the screen text
 * each command returns. Phone creates a host and runs setup commands, failing at once if a reply
 * starts with "no ". ShownGame reaches the built game by taking the navigation page (inside the
 * flyout's Detail on a tablet) and searching its current page with Find. Card formats a card the
 * way the screen prints it, so expected lines can be matched against the returned text.
 */
using System.Linq;
using FormsHost;
using TantoCuore.Models;
using TantoCuoreRandomizer.ContentViews;
using TantoCuoreRandomizer.ViewModels;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps one current application per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TantoCuore.Tests
{
    /// <summary>
    /// The app's jobs, started by App on the device stand-in and driven by its commands.
    /// </summary>
    public class AppTests
    {
        private static Host Phone(params string[] commands)
        {
            var host = new Host("phone");
            foreach (var command in commands)
            {
                // A reply starting with "no " means the host could not apply the command; the
                // command itself is passed as the assertion message, so a failure names the step
                // that went wrong.
                Assert.False(host.Run(command).StartsWith("no "), command);
            }
            return host;
        }

        private static TantoCuoreGame ShownGame(Host host)
        {
            // On a tablet MainPage is a FlyoutPage whose Detail holds the navigation page; on a
            // phone MainPage is the navigation page itself, and the cast throws for anything else.
            // The ?. makes the result null when no GameView is on the current page, as on a tablet
            // before any build.
            var page = host.App.MainPage is FlyoutPage flyout ? flyout.Detail : host.App.MainPage;
            return Find<GameView>(((NavigationPage)page).CurrentPage)?.Game;
        }

        private static T Find<T>(Element element) where T : Element
        {
            // Depth-first search in logical-child order: the element itself if it is a T,
            // otherwise the first match among its children, searched the same way; null when
            // nothing matches. Select is lazy, so the search stops at the first hit.
            return element as T ?? ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(found => found != null);
        }

        /// <summary>
        /// Set index, name and cost joined by two spaces, e.g. "20  Nord Twilight  4", the form
        /// asserted in the attack test.
        /// </summary>
        private static string Card(Entities.BaseCard card) => $"{card.SetIndex}  {card.Name}  {card.EmploymentCost}";

        [Fact]
        public void PhoneBuildsTheChosenChiefsAndTenMaidsOfTheOtherSetsOnAPushedGamePage()
        {
            var host = Phone();
            Assert.Equal("Tanto Cuore Randomizer", ((NavigationPage)host.App.MainPage).CurrentPage.Title);

            host.Run("toggle Base Game");
            host.Run("pick Maid Chiefs = Anja/Matilde");
            var screen = host.Run("tap Build Town!");
            var game = ShownGame(host);

            // A stack of two means the game page was pushed on top of the start page rather than
            // replacing it.
            Assert.Equal(2, ((NavigationPage)host.App.MainPage).Navigation.NavigationStack.Count);
            Assert.Equal("Anja Brunner", game.MaidChiefs.Chief.Name);
            Assert.Equal(10, game.GeneralMaids.Count);
            Assert.All(game.GeneralMaids, maid => Assert.NotSame(TantoCuoreSet.Base, maid.Set));
            // The chambermaid chief is printed as a line of its own next to the ten maids; the
            // appended "\n" keeps a match from ending inside a longer line.
            Assert.All(game.GeneralMaids.Append(game.MaidChiefs.ChambermaidChief), card => Assert.Contains(Card(card) + "\n", screen));
            Assert.Contains("General Maids\n", screen);
            Assert.Contains("Rest of Town\n", screen);

            Assert.Contains("Tanto Cuore Randomizer", host.Run("back"));

            // Winter Romance alone without relationship leaves no random chief pair.
            host = Phone("toggle Base Game", "toggle Expanding the House", "toggle Romantic Vacation", "toggle Oktoberfest", "toggle Exclude Relationship Cards");
            // The two headers on adjacent lines show that no chief lines were printed between
            // them.
            Assert.Contains("Maid Chiefs\nGeneral Maids\n", host.Run("tap Build Town!"));
            Assert.Null(ShownGame(host).MaidChiefs);
        }

        [Fact]
        public void TabletPutsTheNewGameInTheDetailWithItsSectionsSideBySide()
        {
            var host = new Host("tablet");
            var tablet = (FlyoutPage)host.App.MainPage;
            Assert.Equal("Randomizer", tablet.Flyout.Title);
            var startDetail = tablet.Detail;
            Assert.Null(ShownGame(host));

            var screen = host.Run("tap Build Town!");

            // A build replaces the Detail page instead of pushing onto a stack.
            Assert.NotSame(startDetail, tablet.Detail);
            Assert.NotNull(ShownGame(host));
            // Side by side means both section headers share one line, two spaces apart; the chief
            // pair below is printed the same way.
            Assert.Contains("General Maids  Rest of Town\n", screen);
            var chiefs = ShownGame(host).MaidChiefs;
            Assert.Contains($"{Card(chiefs.Chief)}  {Card(chiefs.ChambermaidChief)}\n", screen);
        }

        [Fact]
        public void TokensTypedIntoIncludeAndExcludeMaidsReachTheBuiltGame()
        {
            // Typed lowercase text is completed to the first case-ignoring match, so "laura"
            // becomes "Laura"; the remove command then drops one token by its full name, leaving
            // the other two in the order typed.
            var host = Phone("type Include Maids: = dermont", "type Include Maids: = laura", "type Include Maids: = shanti", "remove Include Maids: = Shanti Bell");
            var form = (MainPageViewModel)((NavigationPage)host.App.MainPage).CurrentPage.BindingContext;
            Assert.Equal(new[] { "Dermont Gherin", "Laura" }, form.IncludedMaids);
            host.Run("tap Build Town!");
            Assert.Contains(ShownGame(host).GeneralMaids, maid => maid.Name == "Dermont Gherin");
            Assert.Contains(ShownGame(host).GeneralMaids, maid => maid.Name == "Laura");

            // The base game's 16 maids less one fill 15 places only when she stays out.
            host = Phone("toggle Expanding the House", "toggle Romantic Vacation", "toggle Oktoberfest", "toggle Winter Romance",
                "pick How Many General Maids? = 15", "type Exclude Maids: = anise");
            host.Run("tap Build Town!");
            // With Base as the only set, its 16 maids less Anise fill the 15 places exactly, so no
            // error is reported.
            Assert.Empty(ShownGame(host).Errors);
            Assert.DoesNotContain(ShownGame(host).GeneralMaids, maid => maid.Name == "Anise Greenaway");
        }

        [Fact]
        public void ExcludeAttackMaidCardsKeepsAttackMaidsOutAndListsTheAttackPrivateMaidsToRemove()
        {
            var host = Phone("toggle Exclude Attack Maid Cards");
            var screen = host.Run("tap Build Town!");

            Assert.DoesNotContain(ShownGame(host).GeneralMaids, maid => maid.AttackCard);
            // The heading and the first removed private maid must sit on consecutive lines.
            Assert.Contains("Remove the Following Private Maids:\n20  Nord Twilight  4\n", screen);
            Assert.Contains("20  Mika Yakushido  6\n", screen);
        }

        [Fact]
        public void FormChoicesForMinimumsCostsAndSettingsReachTheBuiltGame()
        {
            var host = Phone("pick Minimum Chambermaids? = 4", "toggle 8 Love", "toggle Exclude Beer Cards", "toggle Exclude Buildings");
            var screen = host.Run("tap Build Town!");
            var game = ShownGame(host);

            Assert.True(game.GeneralMaids.Count(maid => maid.ChamberMaid) >= 4);
            Assert.Contains(game.GeneralMaids, maid => maid.EmploymentCost == 8);
            Assert.False(game.Beer || game.Buildings);
            // Excluding buildings drops only the "- Buildings" line; events are still listed.
            Assert.DoesNotContain("- Buildings", screen);
            Assert.Contains("- Events", screen);
        }

        [Fact]
        public void MoreMaidsThanTheChoicesLeaveShowMissingCards()
        {
            var host = Phone("toggle Expanding the House", "toggle Romantic Vacation", "toggle Oktoberfest", "toggle Winter Romance",
                "toggle Exclude Attack Maid Cards", "toggle Exclude Event Cards", "pick How Many General Maids? = 15");
            var screen = host.Run("tap Build Town!");

            Assert.Equal(15, ShownGame(host).GeneralMaids.Count);
            // With attacks and events excluded, the Base maids fill only 12 of the 15 places, so
            // three placeholder lines are printed.
            Assert.Equal(3, screen.Split('\n').Count(line => line == "0  MISSING  0"));
        }

        [Fact]
        public void FormSectionsCollapseAndExpandFromTheirHeaders()
        {
            var host = Phone("toggle Exclude Beer Cards", "expand Settings");
            // Settings starts expanded, so the first expand collapses it and its switches are no
            // longer shown or found, which the "no Switch" reply confirms.
            Assert.DoesNotContain("Exclude Beer Cards", host.Run("show"));
            Assert.StartsWith("no Switch", host.Run("toggle Exclude Event Cards"));

            host.Run("expand Settings");
            // Expanding again shows the section with the beer switch still on, so collapsing keeps
            // the form's values.
            Assert.Contains("Exclude Beer Cards  [x]\n", host.Run("show"));
        }
    }
}
