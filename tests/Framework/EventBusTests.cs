using System;
using System.Collections.Generic;
using Raldatro.Framework.ToolKit.Event;
using Xunit;

namespace Raldatro.Tests.Framework
{
    public class PingEvent : EventData
    {
        public Guid Id { get; set; }
        public bool Fail { get; set; }
    }

    public class PingHandler : IEventHandler<PingEvent>
    {
        public static readonly List<Guid> Seen = new List<Guid>();

        public void HandleEvent(PingEvent eventData)
        {
            if (eventData.Fail)
                throw new InvalidOperationException("ping failed");
            lock (Seen)
                Seen.Add(eventData.Id);
        }
    }

    public class SecondPingHandler : IEventHandler, IEventHandler<PingEvent>
    {
        public static readonly List<Guid> Seen = new List<Guid>();

        public void HandleEvent(PingEvent eventData)
        {
            lock (Seen)
                Seen.Add(eventData.Id);
        }
    }

    public class EventBusTests
    {
        [Fact]
        public void PublishedEventReachesEachHandlerOnce()
        {
            EventBus.Instance.RegisterAssembly(typeof(PingHandler).Assembly);
            EventBus.Instance.RegisterAssembly(typeof(PingHandler).Assembly);
            var id = Guid.NewGuid();

            EventBus.Instance.Publish(new PingEvent { Id = id, EventTime = DateTime.UtcNow });

            Assert.Single(PingHandler.Seen.FindAll(s => s == id));
            Assert.Single(SecondPingHandler.Seen.FindAll(s => s == id));
        }

        [Fact]
        public void HandlerErrorGoesToEventErrNotifiAndOthersStillRun()
        {
            EventBus.Instance.RegisterAssembly(typeof(PingHandler).Assembly);
            var before = EventBus.Instance.EventErrNotifi;
            var errors = new List<Exception>();
            var id = Guid.NewGuid();
            EventBus.Instance.EventErrNotifi = (e, data) => { if (((PingEvent)data).Id == id) errors.Add(e); };
            try
            {
                EventBus.Instance.Publish(new PingEvent { Id = id, Fail = true });
            }
            finally
            {
                EventBus.Instance.EventErrNotifi = before;
            }

            Assert.IsType<InvalidOperationException>(Assert.Single(errors));
            Assert.Contains(id, SecondPingHandler.Seen);
        }
    }
}
