/*
 * Keeps one shared map from each EventType to an ordered list of callbacks. AddEventListener
 * appends to the list and RemoveEventListener drops the first equal delegate. DispatchEvent calls
 * a snapshot of the list synchronously on the caller's thread, so listeners run in registration
 * order and may add or remove listeners while they are being called.
 */
using System;
using System.Collections.Generic;

namespace TXFFC.controller {
    /// <summary>
    /// 事件中心：按事件类型登记监听，派发时在调用线程上依次同步调用
    /// </summary>
    class EventController {
        public static readonly EventController Instance = new EventController();

        private Dictionary<EventType, List<Action<object>>> listenerMap = new Dictionary<EventType, List<Action<object>>>();

        private EventController() {

        }

        public void AddEventListener(EventType type, Action<object> listener) {
            if (!listenerMap.ContainsKey(type)) {
                listenerMap.Add(type, new List<Action<object>>());
            }
            // Duplicates are allowed; a delegate added twice runs twice on each dispatch.
            listenerMap[type].Add(listener);
        }

        public void RemoveEventListener(EventType type, Action<object> listener) {
            if (listenerMap.ContainsKey(type)) {
                listenerMap[type].Remove(listener);
            }
        }

        public void DispatchEvent(EventType type, object param) {
            if (!listenerMap.ContainsKey(type)) {
                return;
            }
            // 复制一份再调用，监听中可以增删监听
            foreach (Action<object> listener in listenerMap[type].ToArray()) {
                listener(param);
            }
        }
    }
}
