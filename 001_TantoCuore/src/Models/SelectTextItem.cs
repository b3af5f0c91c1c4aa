/*
 * Small models. Two Text/Value pairs, one holding a string value and one an int, sit beside
 * SetDetails, which describes a card set by name, style class, sort order and feature flags.
 * TantoCuoreSet exposes five prebuilt SetDetails instances, one per set, each built with an object
 * initializer.
 */
namespace TantoCuore.Models
{
    public class SelectTextItem
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }

    public class SelectNumberItem
    {
        public string Text { get; set; }

        public int Value { get; set; }
    }

    public class SetDetails
    {
        public string Name { get; set; }

        public string ShortName { get; set; }

        public string StyleClass { get; set; }

        /// <summary>
        /// Order runs 1 to 5 across the five TantoCuoreSet instances, with Base first and
        /// WinterRomance last.
        /// </summary>
        public int Order { get; set; }

        public bool Events { get; set; }

        public bool Buildings { get; set; }

        public bool Reminiscence { get; set; }

        public bool Beer { get; set; }

        public bool Relationship { get; set; }

        public bool Friends { get; set; }

        public bool SocialBonus { get; set; }

        public bool PrivateMaids { get; set; }
    }

    public static class TantoCuoreSet
    {
        /// <summary>
        /// Any flag left out of an initializer stays false, so Base has Events and PrivateMaids
        /// true and every other feature flag, such as Buildings and Beer, false.
        /// </summary>
        public static SetDetails Base = new SetDetails()
        {
            Name = "Tanto Cuore",
            ShortName = "Base",
            StyleClass = "BaseSet",
            Order = 1,
            Events = true,
            PrivateMaids = true
        };

        public static SetDetails ExpandingTheHouse = new SetDetails()
        {
            Name = "Expanding The House",
            ShortName = "Expanding",
            StyleClass = "ExpandingSet",
            Order = 2,
            Buildings = true,
            PrivateMaids = true

        };

        public static SetDetails RomanticVacation = new SetDetails()
        {
            Name = "Romantic Vacation",
            ShortName = "Vacation",
            StyleClass = "VacationSet",
            Order = 3,
            Reminiscence = true,
        };

        public static SetDetails Oktoberfest = new SetDetails()
        {
            Name = "Oktoberfest",
            ShortName = "Oktoberfest",
            StyleClass = "OktoberfestSet",
            Order = 4,
            Beer = true,
            Buildings = true,
            Events = true,

        };

        /// <summary>
        /// WinterRomance sets the most flags, five, and is the only instance with Relationship,
        /// SocialBonus or Friends true.
        /// </summary>
        public static SetDetails WinterRomance = new SetDetails()
        {
            Name = "Winter Romance",
            ShortName = "Romance",
            StyleClass = "RomanceSet",
            Order = 5,
            Buildings = true,
            Events = true,
            Relationship = true,
            SocialBonus = true,
            Friends = true,

        };
    }

}
