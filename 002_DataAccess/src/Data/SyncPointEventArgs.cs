/*
 * Carries one sync point together with an event list that handlers can add errors or info messages
 * to.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    public class SyncPointEventArgs : EventArgs
    {
        private SyncPoint _syncPoint;

        public SyncPoint SyncPoint
        {
            get { return this._syncPoint; }
            set { this._syncPoint = value; }
        }
        private List<Event> _events;

        public List<Event> Events
        {
            get { return this._events; }
            set { this._events = value; }
        }
        /// <summary>
        /// Stores both references as given, so a handler that adds to Events changes the caller's
        /// list.
        /// </summary>
        public SyncPointEventArgs(SyncPoint syncPoint, List<Event> events)
        {
            this.SyncPoint = syncPoint;
            this.Events = events;
        }
    }
}
