using System.IO;
using Data;

namespace DataAccess
{
    public class BackupPhysicalAccess
    {
        public static bool IsExist(Backup backup)
        {
            // A target on a drive that is not ready counts as absent.
            if (!new DriveInfo(Path.GetPathRoot(backup.TargetPath)).IsReady)
                return false;
            return FileSystemHelper.FileExists(backup.TargetPath, null);
        }
    }
}
