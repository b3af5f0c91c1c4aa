/*
 * Prism publish-subscribe event whose payload is a list of maids.
 */
using Prism.Events;
using System.Collections.Generic;
using TantoCuore.Entities;

namespace TantoCuoreRandomizer.Events
{
    public class GeneralMaidChangedEvent : PubSubEvent<List<Maid>>
    {
    }
}
