/*
 * Static persistence methods for SyncPoint records, each delegating to DBWrapper. Whole-record
 * reads, inserts, updates, listing and deletes use DBWrapper's generic operations keyed by the
 * Guid id. Single-field updates each call a named stored procedure with the new value first and
 * the id last.
 */
using System;
using System.Collections.Generic;

namespace DataAccess
{
    public class SyncPointDataAccess
    {
        #region GetBy
        public static Data.SyncPoint GetById(Guid id)
        {
            return DBWrapper.Get<Data.SyncPoint>(id);
        }
        #endregion
        #region Insert
        public static void Add(Data.SyncPoint syncPoint)
        {
            DBWrapper.Add<Data.SyncPoint>(syncPoint);
        }
        #endregion
        #region Update
        public static void Update(Data.SyncPoint syncPoint)
        {
            DBWrapper.Update<Data.SyncPoint>(syncPoint);
        }
        /// <summary>
        /// The date arrives as a string and is passed through unchanged, so its format is the
        /// caller's choice.
        /// </summary>
        public static void UpdateLastCompletedDateById(Guid id, string lastCompleteDate)
        {
            const string SPNAME = "SyncPoint_UpdateLastCompletedDateById";
            // Parameters are passed by position: the new value first, then the id of the row to
            // change.
            DBWrapper.ExecuteSP(SPNAME,
                    lastCompleteDate,
                    id
                );
        }
        public static void UpdateLastBackupDateTimeById(Guid id, string lastBackupDateTime)
        {
            const string SPNAME = "SyncPoint_UpdateLastBackupDateTimeById";
            DBWrapper.ExecuteSP(SPNAME,
                    lastBackupDateTime,
                    id
                );
        }
        /// <summary>
        /// An integer count of days, passed through without any range check.
        /// </summary>
        public static void UpdateSuggestToBackupEveryNDaysById(Guid id, int suggestToBackupEveryNDays)
        {
            const string SPNAME = "SyncPoint_UpdateSuggestToBackupEveryNDaysById";
            DBWrapper.ExecuteSP(SPNAME,
                    suggestToBackupEveryNDays,
                    id
                );
        }
        public static void UpdateNextDateTimeRemindToBackupById(Guid id, string nextDate)
        {
            const string SPNAME = "SyncPoint_UpdateNextDateTimeRemindToBackupById";
            DBWrapper.ExecuteSP(SPNAME,
                    nextDate,
                    id
                );
        }
        /// <summary>
        /// The NullableBool enum value is handed to the stored procedure as is, so NotSet can be
        /// stored as well as False or True.
        /// </summary>
        public static void UpdateOverwriteBackupById(Guid id, Data.NullableBool overwriteBackup)
        {
            const string SPNAME = "SyncPoint_UpdateOverwriteBackupById";
            DBWrapper.ExecuteSP(SPNAME,
                    overwriteBackup,
                    id
                );
        }
        #endregion
        #region List
        public static List<Data.SyncPoint> List()
        {
            return DBWrapper.List<Data.SyncPoint>();
        }
        #endregion
        #region Delete
        /// <summary>
        /// Removes the record with this id through DBWrapper's generic delete.
        /// </summary>
        public static void DeleteById(Guid id)
        {
            DBWrapper.Delete<Data.SyncPoint>(id);
        }
        #endregion
    }
}
