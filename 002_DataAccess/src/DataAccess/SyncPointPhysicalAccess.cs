/*
 * Reports whether a sync point's hidden <id>.syncid marker exists in its source folder on the
 * given drive, returning false without touching files when the drive isn't ready.
 */
using System.IO;

namespace DataAccess
{
    public class SyncPointPhysicalAccess
    {
        #region Static methods
        
        public static bool IsExist(string usbDriveLetter, Data.SyncPoint syncPoint)
        {
            DriveInfo drive = new DriveInfo(usbDriveLetter);
            if (!drive.IsReady)
                return false;

            string syncFullPath = Path.Combine(usbDriveLetter, syncPoint.SourcePath);

            return FileSystemHelper.FileExists(Path.Combine(syncFullPath, string.Format("{0}.syncid", syncPoint.Id)), null);
        }

        #endregion
    }
}
