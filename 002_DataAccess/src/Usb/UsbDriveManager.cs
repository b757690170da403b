/*
 * Watches for removable drives being attached or removed by polling DriveInfo.GetDrives once a
 * second on a thread started in the constructor. Each poll keeps the ready, removable drives and
 * compares them by drive letter with the previous poll's snapshot. It then raises StateChanged on
 * that polling thread with Added or Removed. GetAvailableDisks applies the same filter on demand
 * without touching the snapshot. The loop ends when the static stop flag is set, which ends every
 * instance's loop together.
 */
using System;
using System.IO;
using Data;
using System.Threading;

namespace Usb
{
    public class UsbDriveManager
    {
        #region Public members

        public event UsbStateChangedEventHandler StateChanged;

        #endregion

        #region Private members

        /// <summary>
        /// Snapshot from the last poll, starting empty. Drives already present at creation are
        /// reported as Added on the first poll only if a handler is attached by then.
        /// </summary>
        private UsbDriveCollection _prevUsbDrives = null;
        /// <summary>
        /// Static, so StopAll affects every instance. No member here clears it, so a manager
        /// created afterwards leaves its loop at once.
        /// </summary>
        private static bool _isStopped = false;

        #endregion

        #region Ctor

        public UsbDriveManager()
        {
            _prevUsbDrives = new UsbDriveCollection();
            // A new Thread is a foreground thread by default, so this loop keeps the process alive
            // until StopAll is called.
            ThreadStart monitorUsbDrivesTS = new ThreadStart(this._monitorUsbDrives_Threaded);
            Thread monitorUsbDrivesT = new Thread(monitorUsbDrivesTS);
            monitorUsbDrivesT.Start();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Scans afresh on each call; drives that aren't ready, such as an empty card reader, are
        /// skipped.
        /// </summary>
        public UsbDriveCollection GetAvailableDisks()
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            UsbDriveCollection usbDrives = new UsbDriveCollection();

            foreach (DriveInfo drive in drives)
            {
                if ((drive.IsReady) && (drive.DriveType == DriveType.Removable))
                {
                    UsbDrive usbDrive = new UsbDrive(drive);
                    usbDrives.Add(usbDrive);
                }
            }

            return usbDrives;
        }

        #endregion

        #region Public static methods

        public static void StopAll()
        {
            _isStopped = true;
        }

        #endregion

        #region Private methods

        private void _monitorUsbDrives_Threaded()
        {
            while (!_isStopped)
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                UsbDriveCollection newUsbDrives = new UsbDriveCollection();

                foreach (DriveInfo drive in drives)
                {
                    if ((drive.IsReady) && (drive.DriveType == DriveType.Removable))
                        newUsbDrives.Add(new UsbDrive(drive));
                }

                // With no subscriber nothing is compared, but the snapshot is still replaced
                // below, so changes made during that time are never reported later.
                if (StateChanged != null)
                {
                    // A removal is only noticed when the drive count drops; every drive gone since
                    // the last poll gets its Removed event. If one drive is removed and another
                    // added within the same second, the counts match and no event is raised.
                    if (_prevUsbDrives.Count > newUsbDrives.Count)
                    {
                        foreach (UsbDrive oldUsbDrive in _prevUsbDrives)
                        {
                            bool exists = false;
                            foreach (UsbDrive newUsbDrive in newUsbDrives)
                            {
                                if (oldUsbDrive.DriveLetter == newUsbDrive.DriveLetter)
                                {
                                    exists = true;
                                    break;
                                }
                            }

                            if (!exists)
                            {
                                StateChanged(new UsbStateChangedEventArgs(UsbStateChange.Removed, oldUsbDrive));
                            }
                        }
                    }

                    // This works like the removal check: only a higher count is examined, and every
                    // new drive gets its Added event.
                    if (_prevUsbDrives.Count < newUsbDrives.Count)
                    {
                        foreach (UsbDrive newUsbDrive in newUsbDrives)
                        {
                            bool exists = false;
                            foreach (UsbDrive oldUsbDrive in _prevUsbDrives)
                            {
                                if (newUsbDrive.DriveLetter == oldUsbDrive.DriveLetter)
                                {
                                    exists = true;
                                    break;
                                }
                            }

                            if (!exists)
                            {
                                StateChanged(new UsbStateChangedEventArgs(UsbStateChange.Added, newUsbDrive));
                            }
                        }
                    }
                }

                // Replacing the snapshot after the comparison reports each change once. E.g. prev
                // {E:, F:} and new {E:} raise Removed for F:, and the next poll sees equal counts.
                _prevUsbDrives = newUsbDrives;

                // This is the polling interval, so a drive attached and removed again within about
                // one second may never be seen.
                Thread.Sleep(1000);
            }
        }

        #endregion
    }
}
