/*
 * Checks EventController's rules on the shared singleton. Listeners fire in registration order, a
 * removed listener never fires, and a listener of another type is not called. A listener that
 * removes itself during dispatch runs once without breaking the ongoing loop.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using TXFFC.controller;

namespace TXFFC.tests {
    public class EventControllerTest {
        [Test]
        public void DispatchReachesListenersOfItsTypeInOrder() {
            EventController ec = EventController.Instance;
            List<string> calls = new List<string>();
            Action<object> first = o => calls.Add("first " + o);
            Action<object> removed = o => calls.Add("removed " + o);
            Action<object> other = o => calls.Add("other " + o);
            Action<object> once = null;
            // once must be declared before the lambda is assigned so that the lambda can pass
            // itself to RemoveEventListener.
            once = o => { calls.Add("once " + o); ec.RemoveEventListener(EventType.BET_DATA_UPDATE, once); };
            ec.AddEventListener(EventType.BET_DATA_UPDATE, first);
            ec.AddEventListener(EventType.BET_DATA_UPDATE, removed);
            ec.AddEventListener(EventType.BET_DATA_UPDATE, once);
            ec.AddEventListener(EventType.NET_ERROE, other);
            ec.RemoveEventListener(EventType.BET_DATA_UPDATE, removed);

            ec.DispatchEvent(EventType.BET_DATA_UPDATE, "a");
            ec.DispatchEvent(EventType.BET_DATA_UPDATE, "b");

            // The remaining listeners are removed before asserting, so a failed assertion does not
            // leave them on the singleton for later tests.
            ec.RemoveEventListener(EventType.BET_DATA_UPDATE, first);
            ec.RemoveEventListener(EventType.NET_ERROE, other);
            Assert.AreEqual(new[] { "first a", "once a", "first b" }, calls);
        }
    }
}
