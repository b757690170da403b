/*
 * Passes every UsbDrive operation straight to DBWrapper's generic calls, typed to UsbDrive. Lookup
 * and delete are keyed by a Guid, and add and update take the whole object.
 */
using Data;
using System;
using System.Collections.Generic;

namespace DataAccess
{
    public class UsbDriveDataAccess
    {
        public static UsbDrive GetById(Guid id)
        {
            return DBWrapper.Get<UsbDrive>(id);
        }

        public static void Add(UsbDrive usbDrive)
        {
            DBWrapper.Add<UsbDrive>(usbDrive);
        }

        public static void Update(UsbDrive usbDrive)
        {
            DBWrapper.Update<UsbDrive>(usbDrive);
        }

        /// <summary>
        /// Returns the list DBWrapper produces, without filtering or sorting it.
        /// </summary>
        public static List<UsbDrive> List()
        {
            return DBWrapper.List<UsbDrive>();
        }

        public static void DeleteById(Guid id)
        {
            DBWrapper.Delete<UsbDrive>(id);
        }
    }
}
