/*
 * Checks that EventMgr listeners, keyed by name or by number, each get the argument once a trigger
 * until removed, and that no two int constants of EventId share a value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrareTra.Event;
using Xunit;

namespace MiraVex.Tests.Event
{
    public class EventMgrTests
    {
        [Fact]
        public void ListenersGetTheArgumentOnceUntilRemoved()
        {
            var got = new List<string>();
            EventCallBack first = arg => got.Add("first:" + arg);
            EventCallBack second = arg => got.Add("second:" + arg);
            EventMgr.AddListener("eventMgrTest", first);
            // Added twice, the listener is still expected only once per trigger, as the expected
            // list shows.
            EventMgr.AddListener("eventMgrTest", first);
            EventMgr.AddListener("eventMgrTest", second);
            EventMgr.AddListener(77001, second);

            EventMgr.TriggerEvent("eventMgrTest", "a");
            EventMgr.RemoveListener("eventMgrTest", first);
            EventMgr.TriggerEvent("eventMgrTest", "b");
            EventMgr.TriggerEvent(77001, "c");
            EventMgr.RemoveListener(77001, second);
            // With its only listener removed, this trigger reaches nobody, so "d" never appears.
            EventMgr.TriggerEvent(77001, "d");
            EventMgr.RemoveListener("eventMgrTest", second);

            Assert.Equal(new[] { "first:a", "second:a", "second:b", "second:c" }, got);
        }

        [Fact]
        public void EachOfTheApplicationsEventsHasItsOwnId()
        {
            // Every public static int field counts as an event id. The assertion lists the names
            // that share a value, so a clash shows which events collide.
            var ids = typeof(MiraVex.Event.EventId).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int));
            Assert.Empty(ids.GroupBy(f => (int)f.GetValue(null)).Where(g => g.Count() > 1).Select(g => string.Join(", ", g.Select(f => f.Name))));
        }
    }
}
