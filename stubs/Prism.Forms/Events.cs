// Stand-in for Prism's Prism.Events, which no registry here serves.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            if (!events.TryGetValue(typeof(TEvent), out var found))
            {
                found = new TEvent();
                events[typeof(TEvent)] = found;
            }
            return (TEvent)found;
        }
    }

    public abstract class EventBase
    {
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// This stub holds a strong reference and returns no token. Prism by default holds
        /// subscribers weakly and returns a SubscriptionToken.
        /// </summary>
        public void Subscribe(Action<TPayload> action) => subscribers.Add(action);

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in subscribers.ToArray())
            {
                subscriber(payload);
            }
        }
    }
}
