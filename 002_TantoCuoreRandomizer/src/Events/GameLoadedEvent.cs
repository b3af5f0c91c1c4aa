/*
 * Prism publish-subscribe event whose payload is a built TantoCuoreGame.
 */
using Prism.Events;
using TantoCuore.Models;

namespace TantoCuoreRandomizer.Events
{
    public class GameLoadedEvent : PubSubEvent<TantoCuoreGame>
    {
    }
}
