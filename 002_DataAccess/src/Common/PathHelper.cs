using System.IO;

namespace Common
{
    public class PathHelper
    {
        /// <summary>
        /// The part of fullPath below basePath: "E:\Docs" and "E:\Docs\a\b.txt" give "a\b.txt".
        /// </summary>
        public static string RelativePath(string basePath, string fullPath)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            return fullPath.Substring(basePath.TrimEnd(separators).Length).TrimStart(separators);
        }
    }
}
