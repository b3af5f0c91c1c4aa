/*
 * Plain option object holding set toggles, exclusion flags, an attack choice, seven MaidCost
 * flags, integer counts tied to maid traits, name lists to include or exclude, and a general maid
 * count. DefaultSettings builds a ready instance with all five sets on, no exclusion flag set and
 * ten general maids. The constructor only guarantees that the two name lists are non-null.
 */
using System.Collections.Generic;
using System.Linq;
using TantoCuore.Models;

namespace TantoCuore.Models
{
    public class TantoCuoreGameSettings
    {
        public bool BaseGame { get; set; }

        public bool Expanding { get; set; }

        public bool Vacation { get; set; }

        public bool Oktoberfest { get; set; }

        public bool WinterRomance { get; set; }

        public bool ExcludeEvents { get; set; }

        public bool ExcludeBuildings { get; set; }

        public bool ExcludeReminiscence { get; set; }

        public bool ExcludeBeer { get; set; }

        public bool ExcludeRelationship { get; set; }

        public bool ExcludeDrama { get; set; }

        public bool ExcludeAttack { get; set; }

        public bool ExcludePrivateMaids { get; set; }

        public AttackOption AttackChoice { get; set; }

        /// <summary>
        /// Seven independent flags, one for each value from 2 to 8, and DefaultSettings leaves all
        /// seven false.
        /// </summary>
        public bool MaidCost2 { get; set; }

        public bool MaidCost3 { get; set; }

        public bool MaidCost4 { get; set; }

        public bool MaidCost5 { get; set; }

        public bool MaidCost6 { get; set; }

        public bool MaidCost7 { get; set; }

        public bool MaidCost8 { get; set; }

        public bool ReminiscenceSpread { get; set; }

        public int MaidsLove { get; set; }

        public int MaidsEmploy { get; set; }

        public int MaidsServings { get; set; }

        public int MaidsDraw { get; set; }

        public int MaidsChambermaid { get; set; }

        public int CrescentSisters { get; set; }

        /// <summary>
        /// This is a string, unlike the MaidChiefSet class in the entities namespace, which this
        /// file does not import.
        /// </summary>
        public string MaidChiefSet { get; set; }

        public List<string> ExcludedMaids { get; set; }

        public List<string> IncludedMaids { get; set; }

        /// <summary>
        /// Stays 0 when only the constructor runs, but DefaultSettings sets it to 10.
        /// </summary>
        public int NumberGeneralMaids { get; set; }

        /// <summary>
        /// Creating both lists here keeps them non-null even when settings are built without
        /// DefaultSettings.
        /// </summary>
        public TantoCuoreGameSettings()
        {
            ExcludedMaids = new List<string>();
            IncludedMaids = new List<string>();
        }

        /// <summary>
        /// The object initializer runs after the constructor, so the two lists made there are
        /// replaced by fresh empty ones. ExcludeDrama and ExcludeAttack are not listed, so they
        /// stay false.
        /// </summary>
        public static TantoCuoreGameSettings DefaultSettings()
        {
            return new TantoCuoreGameSettings
            {
                BaseGame = true,
                    Expanding = true,
                    Vacation = true,
                    Oktoberfest = true,
                    WinterRomance = true,
                    ExcludeEvents = false,
                    ExcludeBuildings = false,
                    ExcludeReminiscence = false,
                    ExcludeBeer = false,
                    ExcludeRelationship = false,
                    ExcludePrivateMaids = false,
                    AttackChoice = AttackOption.Any,
                    MaidCost2 = false,
                    MaidCost3 = false,
                    MaidCost4 = false,
                    MaidCost5 = false,
                    MaidCost6 = false,
                    MaidCost7 = false,
                    MaidCost8 = false,
                    ReminiscenceSpread = false,
                    MaidsLove = 0,
                    MaidsEmploy = 0,
                    MaidsServings = 0,
                    MaidsDraw = 0,
                    MaidsChambermaid = 0,
                    CrescentSisters = 0,
                    MaidChiefSet = "",
                    ExcludedMaids = new List<string>(),
                    IncludedMaids = new List<string>(),
                    NumberGeneralMaids = 10

            };
        }
    }
}
