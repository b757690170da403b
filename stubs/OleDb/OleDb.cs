// Stand-in for the OleDb classes of System.Data over the Jet (Access) provider, which neither
// exists on Linux nor is implemented by Mono. Compiled into the DataAccess assembly, where these
// types stand before System.Data's (warning CS0436). Only the members that the project calls;
// the work is handed on to SQLite through Mono.Data.Sqlite, on the file named by the connection
// string's Data Source.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbParameter : ICloneable
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public object Clone()
        {
            return new OleDbParameter(ParameterName, Value);
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Connection { get; private set; }

        /// <summary>
        /// Keeps only the Data Source of an OLE DB connection string, with Windows separators
        /// turned into this system's.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string dataSource = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value;
            dataSource = dataSource.Trim().Replace('\\', IO.Path.DirectorySeparatorChar);
            Connection = new SqliteConnection("Data Source=" + dataSource + ";Version=3;FailIfMissing=True");
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand _command;

        public List<OleDbParameter> Parameters { get; private set; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            _command = new SqliteCommand(commandText, connection.Connection);
            Parameters = new List<OleDbParameter>();
        }

        public int ExecuteNonQuery()
        {
            BindParameters();
            return _command.ExecuteNonQuery();
        }

        public IDataReader ExecuteReader()
        {
            BindParameters();
            return _command.ExecuteReader();
        }

        /// <summary>
        /// Enums go in as their numbers and unsigned longs as longs, as SQLite stores them.
        /// </summary>
        private void BindParameters()
        {
            _command.Parameters.Clear();
            foreach (OleDbParameter parameter in Parameters)
            {
                object value = parameter.Value ?? DBNull.Value;
                if (value is Enum)
                    value = Convert.ToInt64(value);
                else if (value is ulong)
                    value = unchecked((long)(ulong)value);
                _command.Parameters.Add(new SqliteParameter(parameter.ParameterName, value));
            }
        }

        public void Dispose()
        {
            _command.Dispose();
        }
    }
}
