/*
 * Carries one relationship and its new synchronization status to event handlers. Only the
 * constructor sets them, so handlers see fixed values.
 */
using System;

namespace Data
{
    public class SynchronizationStatusEventArgs : EventArgs
    {
        public SyncPoint SyncPoint { get; private set; }
        public SynchronizationStatus SynchronizationStatus { get; private set; }

        public SynchronizationStatusEventArgs(SyncPoint syncPoint, SynchronizationStatus synchronizationStatus)
        {
            this.SyncPoint = syncPoint;
            this.SynchronizationStatus = synchronizationStatus;
        }
    }
}
