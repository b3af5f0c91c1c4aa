/*
 * Prism publish-subscribe event whose payload is a MaidChiefSet.
 */
using Prism.Events;
using TantoCuore.Entities;

namespace TantoCuoreRandomizer.Events
{
    public class MaidChiefsChangedEvent: PubSubEvent<MaidChiefSet>
    {
    }
}
