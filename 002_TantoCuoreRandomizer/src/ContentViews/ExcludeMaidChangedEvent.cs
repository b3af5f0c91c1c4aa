/*
 * Prism pub/sub event whose payload describes a collection change.
 */
using System.Collections.Specialized;

using Prism.Events;

namespace TantoCuoreRandomizer.ContentViews
{
    public class ExcludeMaidChangedEvent : PubSubEvent<NotifyCollectionChangedEventArgs>
    {
    }
}
