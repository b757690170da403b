using System;
using System.Collections.Generic;
using System.IO;
using Data;
using DataAccess;

namespace Business
{
    public class UsbDriveLogic
    {
        public static event UsbStateChangedEventHandler StateChanged;

        private static Usb.UsbDriveManager _usbDriveManager;

        /// <summary>
        /// One manager serves the whole process; its changes are relayed to StateChanged.
        /// </summary>
        static UsbDriveLogic()
        {
            _usbDriveManager = new Usb.UsbDriveManager();
            _usbDriveManager.StateChanged+=new UsbStateChangedEventHandler(_usbDriveManager_StateChanged);
        }

        private static void _usbDriveManager_StateChanged(UsbStateChangedEventArgs e)
        {
            // Nothing is raised when no one has subscribed. The list is read once, so a handler
            // removed by another thread after the check is still called rather than null.
            UsbStateChangedEventHandler stateChanged = StateChanged;
            if (stateChanged != null)
                stateChanged(e);
        }


        public static UsbDriveCollection GetAvailableDisks()
        {
            return _usbDriveManager.GetAvailableDisks();
        }

        public static bool ContainsSyncPoint(string driveLetter, SyncPoint syncPoint)
        {
            // A not-ready drive, such as an empty reader, returns false.
            if (!new DriveInfo(driveLetter).IsReady)
                return false;
            // E.g. "E:\", "Backup" and Id 7 give "E:\Backup\7.syncid".
            string syncFilePath = Path.Combine(driveLetter, syncPoint.SourcePath);
            syncFilePath = Path.Combine(syncFilePath, syncPoint.Id + ".syncid");

            return FileSystemHelper.FileExists(syncFilePath, null);
        }
    }
}
