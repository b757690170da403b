using System.IO;
using Data;

namespace DataAccess
{
    public class BackupPhysicalAccess
    {
        public static bool IsExist(Backup backup)
        {
            // A target on a drive that is not ready counts as absent. The root of the full path
            // is asked, so a network share or a relative path has one too.
            if (!Directory.Exists(Path.GetPathRoot(Path.GetFullPath(backup.TargetPath))))
                return false;
            return FileSystemHelper.FileExists(backup.TargetPath, null);
        }
    }
}
