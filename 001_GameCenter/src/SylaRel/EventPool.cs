/*
 * Maps integer event ids to chains of delegates of the nested generic type, so all handlers for
 * one id share one combined delegate. Subscribe wraps each EventHandler<T> in a
 * MulticastDelegate<T> and combines it with any chain already stored. Unsubscribe removes one
 * matching wrapper and stores the shorter chain, which leaves the key with a null value once its
 * last handler is gone. Fire looks up the chain and calls each entry whose type matches the T of
 * that call, logging the others. The uint overloads cast the id and forward to the int ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SylaRel
{
    /// <summary>
    /// 类名：事件池
    /// </summary>
    public class EventPool
    {
        protected delegate void MulticastDelegate<T>(object sender, T args) where T : EventArgs;
        /// <summary>
        /// 预定义已定义的Event事件对象类型
        /// </summary>
        protected Dictionary<int, MulticastDelegate> eventToDelegate;
        /// <summary>
        /// One shared instance serves every Fire call that passes no arguments.
        /// </summary>
        private EventArgs defaultArgs = new EventArgs();

        public EventPool()
        {
            eventToDelegate = new Dictionary<int, MulticastDelegate>();
        }
        /// <summary>
        /// 集体注册被封装的方法，实际上只用注册一个封装后的方法,直接简单粗暴
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="eventHandler"></param>
        public virtual void Subscribe<T>(int eventId, EventHandler<T> eventHandler) where T : EventArgs
        {
            // Binding to eventHandler.Invoke makes the wrapper's Target the handler delegate
            // itself, which Unsubscribe compares against.
            MulticastDelegate<T> d = new MulticastDelegate<T>(eventHandler.Invoke);
            if (eventToDelegate.ContainsKey(eventId))
            {
                MulticastDelegate<T> sum = null;
                // The cast throws InvalidCastException if this id was first subscribed with a
                // different T.
                sum = (MulticastDelegate<T>)eventToDelegate[eventId];
                if (sum != null)
                {
                    sum += d;
                    eventToDelegate[eventId] = sum;
                }
                else //在退订的时候检测值为空,这表示此事件已经注册但是退订了
                {

                    eventToDelegate[eventId] = d;
                }
            }
            else//第一次注册
            {
                eventToDelegate.Add(eventId, d);
            }
        }

        public void Unsubscribe<T>(int eventId, EventHandler<T> eventHandler) where T : EventArgs
        {
            if (eventToDelegate.ContainsKey(eventId))
            {
                MulticastDelegate<T> del = (MulticastDelegate<T>)eventToDelegate[eventId];
                // A null value means every handler has already been removed, so there is nothing
                // to do.
                if (del == null)
                    return;
                Delegate[] dels = del.GetInvocationList();
                foreach (Delegate d in dels)
                {

                    // Each wrapper's Target is the EventHandler<T> it was built from, so an equal
                    // handler is found this way; only the first match is removed.
                    if (d.Target.Equals(eventHandler))
                    {
                        // Removing the last wrapper makes del null; the key then stays in the
                        // dictionary with a null value, which UnsubscribedEvents reports.
                        del -= (MulticastDelegate<T>)d;
                        eventToDelegate[eventId] = del;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// The uint forms take the (uint) casts some screens give their ids; they reach the same
        /// handlers as the int forms.
        /// </summary>
        public void Subscribe<T>(uint eventId, EventHandler<T> eventHandler) where T : EventArgs
        {
            this.Subscribe<T>((int)eventId, eventHandler);
        }

        public void Unsubscribe<T>(uint eventId, EventHandler<T> eventHandler) where T : EventArgs
        {
            this.Unsubscribe<T>((int)eventId, eventHandler);
        }

        public void Fire(uint eventId)
        {
            this.Fire((int)eventId);
        }

        public void Fire<T>(uint eventId, T args) where T : EventArgs
        {
            this.Fire<T>((int)eventId, args);
        }

        public virtual void Fire(int eventId)
        {
            // This passes the shared defaultArgs with T inferred as EventArgs, so only handlers
            // subscribed with T = EventArgs run; the rest are logged and skipped.
            this.Fire(eventId, null, defaultArgs);
        }

        public virtual void Fire(int eventId, object sender)
        {
            this.Fire(eventId, sender, defaultArgs);
        }

        public virtual void Fire<T>(int eventId, T args) where T : EventArgs
        {
            this.Fire<T>(eventId, null, args);
        }

        public virtual void Fire<T>(int eventId, object sender, T args) where T : EventArgs
        {
            // Unknown ids are logged and ignored; an id whose handlers were all removed passes
            // this check and invokes nothing.
            if (!eventToDelegate.ContainsKey(eventId))
            {
                Utility.printf("callback for eventId{0} does not registered!", eventId);
                return;
            }

            MulticastDelegate del = eventToDelegate[eventId];
            if (del != null)
            {
                Delegate[] dels = del.GetInvocationList();
                foreach (System.Delegate d in dels)
                {
                    // as gives null when the stored wrapper was built for a different T than this
                    // call's, e.g. subscribed with a derived args type but fired with plain
                    // EventArgs; that entry is logged while the others still run.
                    MulticastDelegate<T> handler = d as MulticastDelegate<T>;
                    if (handler == null)
                    {
                        Utility.printf("The callback for eventId({0}) is null!", eventId);
                    }
                    else
                    {
                        handler.Invoke(sender, args);
                    }
                }
            }
        }


        /// <summary>
        /// Lists every id ever subscribed, including ids whose handlers were all removed.
        /// </summary>
        public List<int> Events
        {
            get
            {
                List<int> Events = new List<int>();
                if (eventToDelegate.Keys != null && eventToDelegate.Keys.Count > 0)
                {
                    int[] a = null;
                    a = new int[eventToDelegate.Keys.Count];
                    eventToDelegate.Keys.CopyTo(a, 0);
                    Events.AddRange(a);
                }
                return Events;
            }
        }

        /// <summary>
        /// Only ids left with a null chain by Unsubscribe; ids that were never subscribed are not
        /// listed.
        /// </summary>
        public List<int> UnsubscribedEvents
        {
            get
            {
                List<int> UnsublscribedEvents = new List<int>();
                foreach (KeyValuePair<int, MulticastDelegate> kv in eventToDelegate)
                {
                    if (kv.Value == null)
                    {
                        UnsublscribedEvents.Add(kv.Key);
                    }
                }
                return UnsublscribedEvents;
            }
        }
    }
}
