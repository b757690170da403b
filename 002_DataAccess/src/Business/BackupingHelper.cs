/*
 * Packs a whole directory into one zip archive or unpacks an archive into a folder with Ionic.Zip,
 * and turns the library's progress callbacks into this class's own progress events. Each zip or
 * unzip call first stamps StartedTime, and every progress event raised during that call carries
 * it. Zipping counts the files and subdirectories beforehand, so add-progress can report a running
 * index out of a known total. On failure the error is logged; then it is either added to the
 * caller's events list and swallowed, or, with no list, thrown again as a BusinessException.
 */
using System;
using System.Collections.Generic;
using Common;
using Data;
using Ionic.Zip;
using DataAccess;
using Exceptions;

namespace Business
{
    internal class BackupingHelper
    {
        #region Events

        ///<summary>
        /// Event triggered when a zip file is added.
        ///</summary>

        public event FileZippedEventHandler FileZipAddedEvent;

        ///<summary>
        /// Event triggered when a zip file is saved.
        ///</summary>

        public event FileZippedEventHandler FileZipSavedEvent;


        ///<summary>
        /// Event triggered when a zip file is unzipped.
        ///</summary>

        public event FileUnzippedEventHandler FileUnzippedEvent;
        #endregion
        #region Delegates

        /// <summary>
        /// Both handler types receive only the progress arguments, with no sender object.
        /// </summary>
        public delegate void FileZippedEventHandler(ProgressEventArgs e);
        public delegate void FileUnzippedEventHandler(ProgressEventArgs e);

        #endregion

        /// <summary>
        /// Running count of entries reported through FileZipAddedEvent; ZipFast resets it to zero
        /// before each archive is built.
        /// </summary>
        private int _addingFileIndex = 0;
        /// <summary>
        /// Expected total of add-progress steps for the current ZipFast call, set before
        /// AddDirectory runs.
        /// </summary>
        private int _addingFileCount = 0;
        public Guid BackupId { get; private set; }
        public DateTime StartedTime { get; private set; }
        /// <summary>
        /// Only records the id; StartedTime keeps its default value until ZipFast or UnZipFast is
        /// called.
        /// </summary>
        public BackupingHelper(Guid backupId)
        {
            BackupId = backupId;
        }
        public void ZipFast(string sourcePath, string targetZipFileName,
            List<Event> events)
        {
            try
            {
                // Set before any entry is processed so that every progress event in this call
                // reports the same start moment.
                StartedTime = DateTime.Now;
                using (ZipFile zip = new ZipFile())
                {
                    // Entry names are stored as UTF-8 only when the default encoding cannot
                    // represent them.
                    zip.UseUnicodeAsNecessary = true; // utf-8
                    // Zip64 extensions are written only when the archive exceeds the classic zip
                    // size or entry-count limits.
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    // Handlers are attached before AddDirectory and Save, because those calls
                    // raise the progress callbacks.
                    zip.SaveProgress += new
                        EventHandler<SaveProgressEventArgs>(zip_SaveProgress);
                    zip.AddProgress += new
                        EventHandler<AddProgressEventArgs>(zip_AddProgress);
                    _addingFileIndex = 0;
                    // Total equals files plus subdirectories, searched recursively, because
                    // add-progress also fires for directory entries. For example, 3 files inside 1
                    // subfolder give 3 + 1 = 4.
                    _addingFileCount = FileSystemHelper.DirectoryGetFiles(
                         sourcePath, "*.*", System.IO.SearchOption.AllDirectories,
                         events).Length +
                        FileSystemHelper.DirectoryGetDirectories(
                         sourcePath, "*.*", System.IO.SearchOption.AllDirectories,
                         events).Length;

                    // AddDirectory raises the add-progress callbacks, and Save then writes the
                    // archive and raises the save-progress callbacks.
                    zip.AddDirectory(sourcePath);
                    zip.Save(targetZipFileName);
                }
            }
            catch (Exception ex)
            {
                // The template is filled with the full exception text, including its stack trace,
                // for the log, but only with ex.Message for the user-facing event.
                const string MESSAGE = "Error occurs while backuping files." +
                    "\r\nDetails:\r\n{0}";

                string logMessage = string.Format(MESSAGE, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                // A null list means the caller has no place to collect errors, so the failure is
                // raised instead of being recorded.
                if (events != null)
                {
                    string eventMessage = string.Format(MESSAGE, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                {
                    // The new exception carries the log text as its message and is not given the
                    // caught exception as an inner exception.
                    throw new BusinessException(logMessage);
                }
            }
        }
        public void UnZipFast(string sourceZipFileName, string targetPath,
            List<Event> events)
        {
            try
            {
                StartedTime = DateTime.Now;
                // A missing or unreadable archive throws here, and the catch below handles it like
                // any other failure.
                using (ZipFile zip = ZipFile.Read(sourceZipFileName))
                {
                    zip.ExtractProgress += new
                        EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                    // Files that already exist under targetPath are replaced without prompting.
                    zip.ExtractAll(targetPath, ExtractExistingFileAction.OverwriteSilently);
                }
            }

            catch (Exception ex)
            {
                const string MESSAGE = "Error occurs while trying to extract files from backup." +
                    "\r\nDetails:\r\n{0}";
                string logMessage = string.Format(MESSAGE, ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, logMessage);

                if (events != null)
                {
                    string eventMessage = string.Format(MESSAGE, ex.Message);
                    events.Add(new Event(EventType.Error, eventMessage));
                }
                else
                {
                    throw new BusinessException(logMessage);
                }
            }
        }

        #region Event Handler

        ///<summary>
        /// Event Handler for adding zip file is in progress.
        ///</summary>
        private void zip_AddProgress(object sender, AddProgressEventArgs e)
        {
            // The library raises this callback for several stages; only the after-add-entry stage
            // counts. With no subscriber the method returns before the index is incremented.
            if (e.EventType != ZipProgressEventType.Adding_AfterAddEntry ||
                FileZipAddedEvent == null) return;
            // The pre-increment makes the first reported index 1, so the last entry of the 4-entry
            // example reports 4 of 4.
            FileZipAddedEvent(new ProgressEventArgs(++_addingFileIndex,
                _addingFileCount, StartedTime, e.CurrentEntry.FileName));
        }

        ///<summary>
        /// Event Handler for saving zip file is in progress.
        ///</summary>
        private void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (e.EventType != ZipProgressEventType.Saving_AfterWriteEntry ||
                FileZipSavedEvent == null) return;
            // Unlike adding, saving takes its position and total from the library's own counters
            // rather than from the precomputed count.
            FileZipSavedEvent(new ProgressEventArgs(e.EntriesSaved, e.EntriesTotal,
                StartedTime, e.CurrentEntry.FileName));
        }

        ///<summary>
        /// Event Handler for unzipping file is in progress.
        ///</summary>
        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType != ZipProgressEventType.Extracting_AfterExtractEntry ||
                FileUnzippedEvent == null) return;
            // Extraction progress likewise uses the library's extracted and total entry counts,
            // reporting only after each entry is written.
            FileUnzippedEvent(new ProgressEventArgs(e.EntriesExtracted, e.EntriesTotal,
                StartedTime, e.CurrentEntry.FileName));
        }

        #endregion
    }
}
