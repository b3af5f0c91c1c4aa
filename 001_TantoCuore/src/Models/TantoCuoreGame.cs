/*
 * Holds one game's data: maid lists, a chief pair, feature flags, town card lists and a list of
 * error strings, with no logic beyond construction.
 */
using System.Collections.Generic;
using TantoCuore.Entities;
using TantoCuore.Models;

namespace TantoCuore.Models
{
    public class TantoCuoreGame
    {
        public List<string> Errors { get; set; }

        public List<Maid> GeneralMaids { get; set; }

        public MaidChiefSet MaidChiefs { get; set; }

        public bool Events { get; set; }

        public bool PrivateMaids { get; set; }

        public List<Maid> PrivateMaidsRemoved { get; set; }

        public bool Buildings { get; set; }

        public bool Reminiscence { get; set; }

        public bool Beer { get; set; }

        public bool Drama { get; set; }

        public bool Friends { get; set; }

        public bool SocialBonus { get; set; }

        public List<TownItem> EventCards { get; set; }

        public List<TownItem> BuildingCards { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so callers can add at once; MaidChiefs is left
        /// null until assigned.
        /// </summary>
        public TantoCuoreGame()
        {
            GeneralMaids = new List<Maid>();
            PrivateMaidsRemoved = new List<Maid>();
            Errors = new List<string>();
            EventCards = new List<TownItem>();
            BuildingCards = new List<TownItem>();
        }
    }

}
