/*
 * Thin static layer mapping Backup persistence onto DBWrapper: generic get, add, update, list and
 * delete by id for single records, plus two named stored procedures to list and delete by sync
 * point. No method adds checks or changes the results.
 */
using System;
using System.Collections.Generic;

namespace DataAccess
{
    public class BackupDataAccess
    {
        #region CRUDs

        public static Data.Backup GetById(Guid id)
        {
            return DBWrapper.Get<Data.Backup>(id);
        }

        public static void Add(Data.Backup backup)
        {
            DBWrapper.Add<Data.Backup>(backup);
        }

        public static void Update(Data.Backup backup)
        {
            DBWrapper.Update<Data.Backup>(backup);
        }

        public static List<Data.Backup> List()
        {
            return DBWrapper.List<Data.Backup>();
        }

        public static List<Data.Backup> ListBySyncPointId(Guid syncPointId)
        {
            // The list's order comes from the stored procedure, and BackupLogic.Create deletes
            // whatever sits at index 1.
            return DBWrapper.ListSP<Data.Backup>("Backup_ListBySyncPointId", syncPointId);
        }

        public static void DeleteById(Guid id)
        {
            DBWrapper.Delete<Data.Backup>(id);
        }

        public static void DeleteBySyncPointId(Guid syncPointId)
        {
            DBWrapper.ExecuteSP("Backup_DeleteBySyncPointId", syncPointId);
        }

        #endregion
    }
}
