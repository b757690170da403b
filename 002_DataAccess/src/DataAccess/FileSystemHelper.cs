/*
 * Wraps file and directory operations used to copy and clean up drive contents, and all of them
 * share one error policy. Every failure is logged to CLogger with the full exception text. If the
 * caller passes an events list, a shorter Event holding only the exception message is added, and
 * the method returns normally: queries give false, null or an empty array. If the list is null, a
 * BusinessException with the full text is thrown instead. A caller can therefore collect errors
 * across a batch or stop at the first one. The copy and delete methods return silently when the
 * path's drive root is missing.
 */
using System.Collections.Generic;
using System.IO;
using System;
using Common;
using Exceptions;
using log4net;
using Data;

namespace DataAccess
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It has only static
    /// members and keeps no state between calls.
    /// </summary>
    class FileSystemHelper
    {
        /// <summary>
        /// Creates directory at the specified path if it's not already exist. 
        /// </summary>
        /// <param name="directoryPath">The path of the directory to create.</param>
        /// <param name="originalDirectoryPath">Path to original directory (directory in source USB drive - to get original DateCreate property).</param>
        public static void CreateDirectory(string directoryPath, string originalDirectoryPath, List<Data.Event> events)
        {
            // Creating the directory and copying its creation time are caught separately, so each
            // failure gets its own message.
            try
            {
                // Creation is skipped for a drive root, such as "E:\", whose root equals the path
                // itself. Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(directoryPath) && Path.GetPathRoot(directoryPath) != directoryPath)
                    Directory.CreateDirectory(directoryPath);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to create directory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    // The event text uses ex.Message, without the stack trace that ex.ToString()
                    // adds for the log.
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }

            DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
            DirectoryInfo originalDirectoryinfo = new DirectoryInfo(originalDirectoryPath);
            try
            {
                // The times are compared first, so a directory that already matches is not written
                // to.
                if (directoryInfo.CreationTime != originalDirectoryinfo.CreationTime)
                    directoryInfo.CreationTime = originalDirectoryinfo.CreationTime;
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to set directory CreationTime.\r\nDirectory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Does the same creation step as the overload above, but copies no time stamp.
        /// </summary>
        public static void CreateDirectory(string directoryPath, List<Data.Event> events)
        {
            try
            {
                if (!Directory.Exists(directoryPath) && Path.GetPathRoot(directoryPath) != directoryPath)
                    Directory.CreateDirectory(directoryPath);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to create directory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Copies 1 file.
        /// </summary>
        /// <param name="targetFilePath">The path of the file to create.</param>
        /// <param name="sourceFilePath">The path of the source file.</param>
        public static void CopyFile(string targetFilePath, string sourceFilePath, List<Data.Event> events)
        {
            // If either drive is not ready (for example removed), the method returns without a log
            // entry or event. The root of the full path is asked, as a network share has no drive.
            if (Directory.Exists(Path.GetPathRoot(Path.GetFullPath(sourceFilePath))) == false || Directory.Exists(Path.GetPathRoot(Path.GetFullPath(targetFilePath))) == false)
                return;

            try
            {
                // File.Copy with two arguments throws when the target exists, so any old target is
                // removed first. ReadOnly is cleared beforehand because File.Delete refuses
                // read-only files. For example, ReadOnly|Archive & ~ReadOnly leaves Archive.
                if (File.Exists(targetFilePath))
                {
                    File.SetAttributes(targetFilePath, File.GetAttributes(targetFilePath) & ~FileAttributes.ReadOnly);
                    File.Delete(targetFilePath);
                }
                
                // If this copy throws after the old target was deleted, the catch reports the
                // error, and neither the old nor a new target file remains.
                File.Copy(sourceFilePath, targetFilePath);

                // The copy gets the source's creation and last write times instead of the ones it
                // received when copied.
                DirectoryInfo target = new DirectoryInfo(targetFilePath);
                DirectoryInfo source = new DirectoryInfo(sourceFilePath);
                if (target.CreationTime != source.CreationTime)
                    target.CreationTime = source.CreationTime;

                if (target.LastWriteTime != source.LastWriteTime)
                    target.LastWriteTime = source.LastWriteTime;
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to copy file '{0}' to '{1}'.\r\nDetails:\r\n{2}";
                string logMessage = string.Format(messageTemplate, sourceFilePath, targetFilePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, sourceFilePath, targetFilePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Removes one file. Nothing is done when its drive root is missing or the file does not
        /// exist, and neither case is reported.
        /// </summary>
        public static void DeleteFile(string filePath, List<Data.Event> events)
        {
            // The full path is resolved first, so a relative path is checked against the drive of
            // the current directory.
            if (Directory.Exists(Path.GetPathRoot(Path.GetFullPath(filePath))) == false)
                return;

            try
            {
                if (File.Exists(filePath))
                {
                    // Remove read-only attribute.
                    File.SetAttributes(filePath, File.GetAttributes(filePath) & ~FileAttributes.ReadOnly);

                    // This runs only after the read-only flag is cleared, because File.Delete
                    // throws on a read-only file.
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to delete file '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Removes a directory tree. A drive root is treated differently: its files are emptied but
        /// the drive itself is kept.
        /// </summary>
        public static void DeleteDirectory(string directoryPath, List<Data.Event> events)
        {
            if (Directory.Exists(Path.GetPathRoot(Path.GetFullPath(directoryPath))) == false)
                return;

            try
            {
                // A missing directory counts as success, and no event or exception is produced.
                if (Directory.Exists(directoryPath))
                {
                    // Remove read-only attributes.
                    string[] subfilesPath = Directory.GetFiles(directoryPath, "*.*", SearchOption.AllDirectories);
                    // Directory.Delete with recursion fails on read-only files, so every file
                    // found at any depth is made writable first.
                    foreach (String filePath in subfilesPath)
                        File.SetAttributes(filePath, File.GetAttributes(filePath) & ~FileAttributes.ReadOnly);

                    // For "F:\" the root equals the path, so only the files are deleted and any
                    // subfolders stay in place. For "F:\Music" the whole tree goes.
                    if (Path.GetPathRoot(directoryPath) != directoryPath)
                        Directory.Delete(directoryPath, true);
                    else
                        // Remove even directory content but leave directory because it's a drive.
                        foreach (String filePath in subfilesPath)
                            File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while trying to delete directory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// File.Exists itself returns false on an invalid path or denied access, so a false result
        /// can mean absent or unreachable.
        /// </summary>
        public static bool FileExists(string filePath, List<Data.Event> events)
        {
            try
            {
                return File.Exists(filePath);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while checking file existence.\r\nFile '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                // This is reached only with a non-null events list, because otherwise the throw
                // leaves the method.
                return false;
            }
        }

        /// <summary>
        /// Works the same way as FileExists, but for directories. False can also stand for an error
        /// that was recorded in events.
        /// </summary>
        public static bool DirectoryExists(string directoryPath, List<Data.Event> events)
        {
            try
            {
                return Directory.Exists(directoryPath);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while checking directory existence.\r\nDirectory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                return false;
            }
        }

        /// <summary>
        /// The return type is nullable so that a failed read (null, recorded in events) differs
        /// from a real time value.
        /// </summary>
        public static DateTime? FileGetLastWriteTime(string filePath, List<Event> events)
        {
            try
            {
                return File.GetLastWriteTime(filePath);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while checking file last write time.\r\nFile '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                // Null is returned only after an event was added. A caller that passed null for
                // events gets an exception instead.
                return null;
            }
        }

        /// <summary>
        /// FileInfo.Length throws for a missing file. With an events list, a missing file therefore
        /// gives null plus an error event, not zero.
        /// </summary>
        public static long? FileGetSize(string filePath, List<Event> events)
        {
            try
            {
                return new FileInfo(filePath).Length;
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while checking file size.\r\nFile '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                return null;
            }
        }

        public static void FileWriteAllText(string filePath, string fileContent, List<Data.Event> events)
        {
            try
            {
                // File.WriteAllText creates the file or replaces its whole content. It does not
                // create missing parent folders, so a missing folder ends in the catch below.
                File.WriteAllText(filePath, fileContent);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while writing file content.\r\nFile '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Adds flags to the file's attributes and never clears any.
        /// </summary>
        public static void FileSetAttributes(string filePath, FileAttributes fileAttributes, List<Data.Event> events)
        {
            try
            {
                // The given flags are ORed onto the current attributes. For example, Archive |
                // ReadOnly gives Archive|ReadOnly, and the flags already set stay set.
                File.SetAttributes(filePath, File.GetAttributes(filePath) | fileAttributes);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while setting file's attributes.\r\nFile '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, filePath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, filePath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);
            }
        }

        /// <summary>
        /// Returns full paths that match searchPattern, optionally including subfolders.
        /// </summary>
        public static string[] DirectoryGetFiles(string directoryPath, string searchPattern, SearchOption searchOption, List<Event> events)
        {
            try
            {
                return Directory.GetFiles(directoryPath, searchPattern, searchOption);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while getting list of files from directory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                // An empty array rather than null, so callers can loop over the result without
                // checking it.
                return new string[] { };
            }
        }

        /// <summary>
        /// Works like DirectoryGetFiles but lists folders. On error it likewise returns an empty
        /// array when events is supplied.
        /// </summary>
        public static string[] DirectoryGetDirectories(string directoryPath, string searchPattern, SearchOption searchOption, List<Event> events)
        {
            try
            {
                return Directory.GetDirectories(directoryPath, searchPattern, searchOption);
            }
            catch (Exception ex)
            {
                string messageTemplate = "Error occurs while getting list of directories from directory '{0}'.\r\nDetails:\r\n{1}";
                string logMessage = string.Format(messageTemplate, directoryPath, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(messageTemplate, directoryPath, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                    throw new BusinessException(logMessage);

                return new string[] { };
            }
        }
    }
}
