/*
 * Passes one drive and the kind of state change to handlers, fixed at construction.
 */
using System;

namespace Data
{
    public class UsbStateChangedEventArgs : EventArgs
    {
        public UsbStateChange State { get; private set; }
        public UsbDrive Disk { get; private set; }

        public UsbStateChangedEventArgs(UsbStateChange state, UsbDrive disk)
        {
            this.State = state;
            this.Disk = disk;
        }
    }
}
