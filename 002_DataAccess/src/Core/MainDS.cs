/*
 * Builds an in-memory DataSet of two typed tables, SyncPoint and Backup, each keyed on a Guid Id
 * column. The tables override GetRowType and NewRowFromBuilder so that NewRow yields the typed row
 * classes, whose properties read and write columns by name. A row is made with NewSyncPointRow or
 * NewBackupRow, filled, and then added with the matching Add method. No relation ties
 * Backup.SyncPointId to SyncPoint, and every value except the Guids and Progress is kept as text.
 */
using System;
using System.Data;

namespace Core.Data
{
    /// <summary>
    /// What the program's grids show: the sync relationships of the selected flash drive and the
    /// backups, as typed tables and rows.
    /// </summary>
    public class MainDS : DataSet
    {
        public SyncPointDataTable SyncPoint { get; private set; }
        public BackupDataTable Backup { get; private set; }

        public MainDS()
        {
            SyncPoint = new SyncPointDataTable();
            Backup = new BackupDataTable();
            Tables.Add(SyncPoint);
            Tables.Add(Backup);
        }

        public class SyncPointDataTable : DataTable
        {
            public SyncPointDataTable()
                : base("SyncPoint")
            {
                Columns.Add("Id", typeof(Guid));
                // Dates, size and status are stored already formatted as strings, so sorting on
                // these columns is textual: a size of 10 GB sorts before 9 GB.
                foreach (string name in new[] { "SourcePath", "TargetPath", "Description", "UsbDriveLetter", "UsbDriveSize", "LastCompletedDate", "SynchronizationStatus" })
                    Columns.Add(name, typeof(string));
                Columns.Add("Progress", typeof(int));
                // With the primary key, Rows.Find works. Adding a row whose Id repeats an existing
                // one throws ConstraintException, and adding a row with no Id throws
                // NoNullAllowedException.
                PrimaryKey = new[] { Columns["Id"] };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder always builds a SyncPointRow. The row stays
            /// detached and invisible to Count and FindById until AddSyncPointRow.
            /// </summary>
            public SyncPointRow NewSyncPointRow()
            {
                return (SyncPointRow)NewRow();
            }

            public void AddSyncPointRow(SyncPointRow row)
            {
                Rows.Add(row);
            }

            public SyncPointRow FindById(Guid id)
            {
                // Returns null when no row has that Id.
                return (SyncPointRow)Rows.Find(id);
            }

            protected override Type GetRowType()
            {
                return typeof(SyncPointRow);
            }

            /// <summary>
            /// NewRow calls this, which is what makes every row of this table a SyncPointRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SyncPointRow(builder);
            }
        }

        public class SyncPointRow : DataRow
        {
            /// <summary>
            /// Only the table's row builder can create rows, so callers go through NewSyncPointRow.
            /// </summary>
            internal SyncPointRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Id and Progress are cast directly, so reading one whose value is DBNull throws
            /// InvalidCastException. The string properties return null instead because they use as.
            /// </summary>
            public Guid Id { get { return (Guid)this["Id"]; } set { this["Id"] = value; } }
            public string SourcePath { get { return this["SourcePath"] as string; } set { this["SourcePath"] = value; } }
            public string TargetPath { get { return this["TargetPath"] as string; } set { this["TargetPath"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string UsbDriveLetter { get { return this["UsbDriveLetter"] as string; } set { this["UsbDriveLetter"] = value; } }
            public string UsbDriveSize { get { return this["UsbDriveSize"] as string; } set { this["UsbDriveSize"] = value; } }
            public string LastCompletedDate { get { return this["LastCompletedDate"] as string; } set { this["LastCompletedDate"] = value; } }
            public string SynchronizationStatus { get { return this["SynchronizationStatus"] as string; } set { this["SynchronizationStatus"] = value; } }
            public int Progress { get { return (int)this["Progress"]; } set { this["Progress"] = value; } }
        }

        public class BackupDataTable : DataTable
        {
            public BackupDataTable()
                : base("Backup")
            {
                Columns.Add("Id", typeof(Guid));
                Columns.Add("SyncPointId", typeof(Guid));
                foreach (string name in new[] { "SourcePath", "TargetPath", "Description", "CreatedDate" })
                    Columns.Add(name, typeof(string));
                // The same key rules as SyncPoint apply: a duplicate or missing Id fails on
                // AddBackupRow.
                PrimaryKey = new[] { Columns["Id"] };
            }

            public BackupRow NewBackupRow()
            {
                return (BackupRow)NewRow();
            }

            public void AddBackupRow(BackupRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(BackupRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BackupRow(builder);
            }
        }

        public class BackupRow : DataRow
        {
            internal BackupRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public Guid Id { get { return (Guid)this["Id"]; } set { this["Id"] = value; } }
            /// <summary>
            /// SyncPointId is a plain column with no constraint, so a backup may name a
            /// relationship absent from the SyncPoint table.
            /// </summary>
            public Guid SyncPointId { get { return (Guid)this["SyncPointId"]; } set { this["SyncPointId"] = value; } }
            public string SourcePath { get { return this["SourcePath"] as string; } set { this["SourcePath"] = value; } }
            public string TargetPath { get { return this["TargetPath"] as string; } set { this["TargetPath"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string CreatedDate { get { return this["CreatedDate"] as string; } set { this["CreatedDate"] = value; } }
        }
    }
}
