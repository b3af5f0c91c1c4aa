/*
 * Town card that reuses all BaseCard stats and adds its own flags; its RequireBeer and
 * RequireRelationship are separate from Maid's.
 */
using TantoCuore.Models;

namespace TantoCuore.Entities
{
    public class TownItem : BaseCard
    {
        public bool Event { get; set; }

        public bool Building { get; set; }

        public bool RequireBuilding { get; set; }

        public bool RequireBeer { get; set; }

        public bool RequireRelationship { get; set; }
    }

}
