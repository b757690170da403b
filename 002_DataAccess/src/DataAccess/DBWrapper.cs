/*
 * CRUD methods use reflection to build parameterized SQL from a type's writable properties and run
 * it through Execute or Read. Each call opens and closes its own OleDb connection. Read fills
 * objects from ObjectCache, converting Guid, enum and other column values in ToPropertyType. The
 * static constructor puts the database file in place before any first call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using Data;

namespace DataAccess
{
    /// <summary>
    /// Stores the data objects in the table named after their class, one column for each writable
    /// property, keyed by Id. A "stored procedure" is the SQL text of &lt;name&gt;.prc under
    /// Config.StoredProceduresPath; its parameters, in order of first appearance, take the call's
    /// arguments in that order.
    /// </summary>
    public class DBWrapper
    {
        #region .ctor

        /// <summary>
        /// The first use creates the empty database from the resource when the file is absent.
        /// </summary>
        static DBWrapper()
        {
            if (!File.Exists(Config.DBFilePath))
            {
                // The configured path may use backslashes. Swapping them for the platform
                // separator lets GetDirectoryName find the folder where the backslash is not a
                // separator.
                Directory.CreateDirectory(Path.GetDirectoryName(Config.DBFilePath.Replace('\\', Path.DirectorySeparatorChar)));
                File.WriteAllBytes(Config.DBFilePath, Core.Resource.UsbDriveBackup);
            }
        }

        #endregion

        #region CRUDs

        public static T Get<T>(Guid id)
        {
            // The table name comes from the type and is bracketed, while the Id value goes in as a
            // parameter. When several rows match, the first in reader order is returned; when none
            // match, default(T) is returned, which is null for a class.
            string sql = string.Format("SELECT * FROM [{0}] WHERE [Id] = @Id", typeof(T).Name);
            List<T> items = Read<T>(sql, new OleDbParameter("@Id", id));
            return items.Count > 0 ? items[0] : default(T);
        }

        public static List<T> List<T>()
        {
            return Read<T>(string.Format("SELECT * FROM [{0}]", typeof(T).Name));
        }

        public static void Add<T>(T item)
        {
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // Every writable property becomes a column and a placeholder, Id included. For a type
            // with Id and Name, the text is INSERT INTO [T] ([Id], [Name]) VALUES (@Id, @Name).
            foreach (PropertyInfo property in WritableProperties<T>())
            {
                columns.Add("[" + property.Name + "]");
                values.Add("@" + property.Name);
                // OleDb binds parameters by position, not by name, so this list must follow the
                // order of the placeholders in the text, as the single loop guarantees.
                parameters.Add(new OleDbParameter("@" + property.Name, property.GetValue(item, null)));
            }
            string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", typeof(T).Name,
                string.Join(", ", columns.ToArray()), string.Join(", ", values.ToArray()));
            Execute(sql, parameters.ToArray());
        }

        public static void Update<T>(T item)
        {
            List<string> assignments = new List<string>();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (PropertyInfo property in WritableProperties<T>())
            {
                if (property.Name == "Id")
                    continue;
                assignments.Add(string.Format("[{0}] = @{0}", property.Name));
                parameters.Add(new OleDbParameter("@" + property.Name, property.GetValue(item, null)));
            }
            // Id is appended last because its placeholder comes last, in the WHERE clause. The
            // cast requires T to derive from BaseObject and throws InvalidCastException otherwise.
            parameters.Add(new OleDbParameter("@Id", ((BaseObject)(object)item).Id));
            string sql = string.Format("UPDATE [{0}] SET {1} WHERE [Id] = @Id", typeof(T).Name,
                string.Join(", ", assignments.ToArray()));
            Execute(sql, parameters.ToArray());
        }

        public static void Delete<T>(Guid id)
        {
            // Deleting an Id that is not stored affects no rows and raises nothing, since the
            // affected-row count is ignored.
            Execute(string.Format("DELETE FROM [{0}] WHERE [Id] = @Id", typeof(T).Name), new OleDbParameter("@Id", id));
        }

        #endregion

        #region Stored procedures

        public static List<T> ListSP<T>(string spName, params object[] parameterValues)
        {
            // The procedure file is read from disk again on every call; nothing caches its text.
            return Read<T>(ReadSP(spName), SPParameters(spName, parameterValues));
        }

        public static void ExecuteSP(string spName, params object[] parameterValues)
        {
            Execute(ReadSP(spName), SPParameters(spName, parameterValues));
        }

        private static string ReadSP(string spName)
        {
            return File.ReadAllText(Path.Combine(Config.StoredProceduresPath, spName + ".prc"));
        }

        private static OleDbParameter[] SPParameters(string spName, object[] parameterValues)
        {
            // Values are assigned by index over the cached parameters. Fewer values than
            // parameters throws IndexOutOfRangeException, and surplus values are ignored.
            OleDbParameter[] parameters = ObjectOleDbHelperParameterCache.GetSpParameterSet(Config.ConnectionString, spName);
            for (int i = 0; i < parameters.Length; i++)
                parameters[i].Value = parameterValues[i];
            return parameters;
        }

        #endregion

        #region Private methods

        private static PropertyInfo[] WritableProperties<T>()
        {
            // Only properties with a setter take part, so read-only properties are neither written
            // nor read back.
            return Array.FindAll(TypeCache.GetProperties(typeof(T).FullName), p => p.CanWrite);
        }

        private static void Execute(string sql, params OleDbParameter[] parameters)
        {
            // The connection is disposed at the end of each statement, so nothing stays open
            // between calls and no transaction spans several calls.
            using (OleDbConnection connection = new OleDbConnection(Config.ConnectionString))
            using (OleDbCommand command = new OleDbCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each row becomes a new object whose writable properties take the columns of the same
        /// name; a NULL column leaves the property as the constructor set it.
        /// </summary>
        private static List<T> Read<T>(string sql, params OleDbParameter[] parameters)
        {
            List<T> items = new List<T>();
            Type type = TypeCache.GetType(typeof(T).FullName);
            PropertyInfo[] properties = WritableProperties<T>();
            using (OleDbConnection connection = new OleDbConnection(Config.ConnectionString))
            using (OleDbCommand command = new OleDbCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T item = (T)ObjectCache.Get(type);
                        foreach (PropertyInfo property in properties)
                        {
                            // The indexer throws IndexOutOfRangeException when the result lacks a
                            // column for a writable property, so every query must return a column
                            // for each one.
                            object value = reader[property.Name];
                            if (value != DBNull.Value)
                                property.SetValue(item, ToPropertyType(value, property.PropertyType), null);
                        }
                        items.Add(item);
                    }
                }
            }
            return items;
        }

        private static object ToPropertyType(object value, Type type)
        {
            // A Guid column may arrive as 16 raw bytes or as its text form. Each case is turned
            // into a Guid here, because Convert.ChangeType cannot produce a Guid.
            if (type == typeof(Guid) && value is byte[])
                return new Guid((byte[])value);
            if (type == typeof(Guid) && value is string)
                return new Guid((string)value);
            // Enums are stored as numbers: a column value of 2 becomes the member with value 2,
            // even when no such member is defined, since Enum.ToObject does no check.
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            // Everything else goes through IConvertible, such as a date column into a DateTime
            // property. A nullable property type makes ChangeType throw InvalidCastException.
            return Convert.ChangeType(value, type);
        }

        #endregion
    }
}
