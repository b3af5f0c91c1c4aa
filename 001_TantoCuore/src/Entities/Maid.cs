/*
 * Card data as plain settable properties with no logic. BaseCard carries the name, a set link and
 * numeric stats. Maid extends BaseCard with boolean flags, and MaidChiefSet groups one set with
 * two Maid instances. SetDetails comes from the imported models namespace.
 */
using TantoCuore.Models;

namespace TantoCuore.Entities
{
    public class BaseCard
    {
        public string Name { get; set; }

        public string Title { get; set; }

        public int SetIndex { get; set; }


        /// <summary>
        /// Holds a SetDetails reference alongside the integer SetIndex; nothing here keeps the two
        /// consistent.
        /// </summary>
        public SetDetails Set { get; set; }


        public int EmploymentCost { get; set; }

        public int DrawCards { get; set; }

        public int Employments { get; set; }

        public int Servings { get; set; }

        public int Love { get; set; }
    }

    public class Maid : BaseCard
    {
        public bool PrivateMaid { get; set; }

        public bool MaidChief { get; set; }

        public bool ChamberMaid { get; set; }

        public bool CrescentSister { get; set; }



        public bool RequireEvents { get; set; }

        public bool RequirePrivateMaids { get; set; }

        public bool RequireBuildings { get; set; }

        public bool RequireReminiscenece { get; set; }

        public bool RequireBeer { get; set; }

        public bool AttackCard { get; set; }

        public bool VictoryPoints { get; set; }

        public bool NegativeVictoryPoints { get; set; }

        public bool RequireRelationship { get; set; }

        public bool Butler { get; set; }

    }

    /// <summary>
    /// Pairs one set with two Maid references, and all three stay null until assigned.
    /// </summary>
    public class MaidChiefSet
    {
        public SetDetails Set { get; set; }

        public Maid Chief { get; set; }

        public Maid ChambermaidChief { get; set; }
    }

}
