/*
 * Holds the choices for setting up a game: which card sets to use, which card kinds to leave out,
 * maid cost filters, per-kind maid counts and the chief maid pick. The constructor fills in
 * defaults, the option lists for drop-downs and the general maids from the repository. The object
 * then carries the user's choices to whatever builds the game.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TantoCuore.Entities;
using TantoCuore.Repositories;

// ReSharper disable once CheckNamespace
namespace TantoCuore.Models
{
    public class TantoCuoreGameViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the caller's member name when it is omitted,
        /// and the null-conditional invoke does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The constructor leaves this null, so code reading it must expect no game before one is
        /// assigned.
        /// </summary>
        public TantoCuoreGame Game { get; set; }

        /// <summary>
        /// These set flags all start false, since the constructor does not touch them.
        /// </summary>
        public bool BaseGame { get; set; }
        public bool Expanding { get; set; }
        public bool Vacation { get; set; }
        public bool Oktoberfest { get; set; }
        public bool WinterRomance { get; set; }
        public bool ExcludeAttackCards { get; set; }
        public bool ExcludeEvents { get; set; }
        public bool ExcludeBuildings { get; set; }
        public bool ExcludeReminiscence { get; set; }
        public bool ExcludeBeer { get; set; }
        public bool ExcludeRelationship { get; set; }
        public bool ExcludePrivateMaids { get; set; }


        /// <summary>
        /// The constructor leaves this null rather than preselecting an AttackMaidList value.
        /// </summary>
        public string AttackChoice { get; set; }
        public bool MaidCost2 { get; set; }
        public bool MaidCost3 { get; set; }
        public bool MaidCost4 { get; set; }
        public bool MaidCost5 { get; set; }
        public bool MaidCost6 { get; set; }
        public bool MaidCost7 { get; set; }
        public bool MaidCost8 { get; set; }
        public bool ReminiscenceSpread { get; set; }
        /// <summary>
        /// These counts start at zero, except NumberGeneralMaids, which the constructor sets.
        /// </summary>
        public int MaidsLove { get; set; }
        public int MaidsEmploy { get; set; }
        public int MaidsServings { get; set; }
        public int MaidsDraw { get; set; }
        public int MaidsChambermaid { get; set; }
        public int CrescentSisters { get; set; }
        public int NumberGeneralMaids { get; set; }

        /// <summary>
        /// Defaults to "Random", matching the Value of the first MaidChiefList entry, so the
        /// default pick lines up with the list.
        /// </summary>
        public string MaidChiefSet { get; set; }
        /// <summary>
        /// Both name lists are created empty in the constructor, so callers can add to them without
        /// a null check.
        /// </summary>
        public List<string> ExcludedMaids { get; set; }

        public List<string> IncludedMaids { get; set; }

        public List<SelectTextItem> MaidChiefList { get; set; }
        public List<SelectTextItem> AttackMaidList { get; set; }
        public List<SelectNumberItem> CrescentSisterList { get; set; }
        public List<Maid> MaidList { get; set; }

        /// <summary>
        /// The repository is local to this constructor and is not kept after MaidList is loaded.
        /// </summary>
        public TantoCuoreGameViewModel()
        {
            var repo = new TantoCuoreRepository();
            ExcludedMaids = new List<string>();
            IncludedMaids = new List<string>();
            NumberGeneralMaids = 10;
            MaidChiefSet = "Random";

            // Each entry pairs the shown Text with a stored Value; for example, choosing
            // "Marianne/Colette" stores "BaseGame".
            MaidChiefList = new List<SelectTextItem>
            {
                new SelectTextItem
                {
                        Text = "Random",
                        Value = "Random"
                },
                new SelectTextItem
                {
                        Text = "Marianne/Colette",
                        Value = "BaseGame"
                },
                new SelectTextItem
                {
                        Text = "Claudine/Aline",
                        Value = "Expanding"
                },
                new SelectTextItem
                {
                        Text = "Sofia/Beatrice",
                        Value = "Vacation"
                },
                new SelectTextItem
                {
                        Text = "Anja/Matilde",
                        Value = "Oktoberfest"
                },
                new SelectTextItem
                {
                        Text = "Leopold/Beverly",
                        Value = "Romance"
                }
            };

            // "Normal" stores "Any", and "None" stores "None".
            AttackMaidList = new List<SelectTextItem>
            {
                new SelectTextItem
                {
                    Text = "Normal",
                    Value = "Any"
                },
                new SelectTextItem
                {
                    Text = "None",
                    Value = "None"
                }
            };

            // "Normal" stores 0, while "1" and "2" store their own number.
            CrescentSisterList = new List<SelectNumberItem>
            {
                new SelectNumberItem
                {
                    Text = "Normal",
                    Value = 0
                },
                new SelectNumberItem
                {
                    Text = "1",
                    Value = 1
                },
                new SelectNumberItem
                {
                    Text = "2",
                    Value = 2
                }
            };

            // The repository's general maids replace any prior list, giving the full pool before
            // any include or exclude choices apply.
            MaidList = repo.GetGeneralMaids();
        }
    }
}
