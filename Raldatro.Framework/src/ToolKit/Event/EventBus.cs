using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Raldatro.Framework.ToolKit.Event
{
    /// <summary>
    /// The base of every event that goes through the EventBus.
    /// </summary>
    public abstract class EventData
    {
        public DateTime EventTime { get; set; }
    }

    /// <summary>
    /// Marks a class whose IEventHandler&lt;T&gt; interfaces RegisterAssembly registers.
    /// </summary>
    public interface IEventHandler
    {
    }

    public interface IEventHandler<TEventData> : IEventHandler where TEventData : EventData
    {
        void HandleEvent(TEventData eventData);
    }

    /// <summary>
    /// Hands each published event to every registered handler of its type (or of a type it
    /// derives from), one after the other, on the publishing thread. A handler that throws does
    /// not stop the others: the exception and the event go to EventErrNotifi.
    /// </summary>
    public class EventBus
    {
        public static EventBus Instance { get; } = new EventBus();

        private readonly Dictionary<Type, List<object>> handlers = new Dictionary<Type, List<object>>();
        private readonly HashSet<Type> registered = new HashSet<Type>();

        /// <summary>Told of each exception that a handler throws, with the event it was handling.</summary>
        public Action<Exception, EventData> EventErrNotifi { get; set; }

        /// <summary>
        /// Makes one instance of each class in the assembly that implements IEventHandler&lt;T&gt;
        /// and registers it for each such T. A class already registered is skipped.
        /// </summary>
        public void RegisterAssembly(Assembly assembly)
        {
            var types = assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (var type in types)
            {
                var eventTypes = type.GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEventHandler<>))
                    .Select(i => i.GetGenericArguments()[0]).ToList();
                if (eventTypes.Count == 0)
                    continue;
                lock (handlers)
                {
                    if (!registered.Add(type))
                        continue;
                    var handler = Activator.CreateInstance(type);
                    foreach (var eventType in eventTypes)
                    {
                        List<object> list;
                        if (!handlers.TryGetValue(eventType, out list))
                            handlers[eventType] = list = new List<object>();
                        list.Add(handler);
                    }
                }
            }
        }

        public void Publish<TEventData>(TEventData eventData) where TEventData : EventData
        {
            var calls = new List<KeyValuePair<Type, object>>();
            lock (handlers)
            {
                for (var type = eventData.GetType(); type != null && typeof(EventData).IsAssignableFrom(type); type = type.BaseType)
                {
                    List<object> list;
                    if (handlers.TryGetValue(type, out list))
                        calls.AddRange(list.Select(h => new KeyValuePair<Type, object>(type, h)));
                }
            }
            foreach (var call in calls)
            {
                try
                {
                    typeof(IEventHandler<>).MakeGenericType(call.Key).GetMethod("HandleEvent").Invoke(call.Value, new object[] { eventData });
                }
                catch (TargetInvocationException e)
                {
                    var notify = EventErrNotifi;
                    if (notify == null)
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    else
                        notify(e.InnerException, eventData);
                }
            }
        }
    }
}
