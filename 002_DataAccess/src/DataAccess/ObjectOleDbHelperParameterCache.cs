using System;
using System.IO;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DataAccess
{
	/// <summary>
	/// Holds two separate parameter stores: one filled at startup from .prc files and keyed by file
	/// name, one filled at run time and keyed by connection string and command text.
	/// </summary>
	public sealed class ObjectOleDbHelperParameterCache
	{

	#region private fields

        private static Dictionary<string, OleDbParameter[]> _parameters;
        private static Hashtable paramCache;

        #region cache parameter set

        //
		// Since this class provides only static methods, make the default constructor private to prevent 
		// instances from being created with "new DataAccess.ObjectOleDbHelperParameterCache()".
		//
        private ObjectOleDbHelperParameterCache() { }

        /// <summary>
        /// Runs once before first use; any failure here, such as a missing folder or unreadable
        /// file, makes the type unusable for the rest of the process.
        /// </summary>
        static ObjectOleDbHelperParameterCache()
        {
            paramCache = Hashtable.Synchronized(new Hashtable());

            // Matches each @name token in the query text, for example "@id" and "@start_date"; the
            // match includes the leading @.
            var parameterRegex = new Regex(@"@\w+");

            _parameters = new Dictionary<string, OleDbParameter[]>();
            // Files are searched in all subfolders, so two .prc files with the same name in
            // different folders make the Add below throw.
            foreach (var prcFile in Directory.GetFiles(Data.Config.StoredProceduresPath, "*.prc", SearchOption.AllDirectories))
            {
                var strSqlText = File.ReadAllText(prcFile);
                var oMatches = parameterRegex.Matches(strSqlText);
                var lstParams = new List<OleDbParameter>();
                foreach (Match match in oMatches)
                {
                    var isPresent = false;
                    // A name repeated in the query yields one parameter, kept in order of first
                    // appearance; "@a ... @b ... @a" gives [@a, @b].
                    foreach (var parameter in lstParams)
                        if (parameter.ParameterName == match.Value)
                        {
                            isPresent = true;
                            break;
                        }

                    if (!isPresent)
                        lstParams.Add(new OleDbParameter(match.Value, null));
                }

                // The key is the file name without extension, so "Orders.prc" is found as
                // "Orders"; lookups are case-sensitive.
                _parameters.Add(Path.GetFileNameWithoutExtension(prcFile), lstParams.ToArray());
            }


        }

	    /// <summary>
	    /// Every caller gets its own copies, so setting values on them never changes the cached
	    /// arrays.
	    /// </summary>
	    private static OleDbParameter[] CloneParameters( OleDbParameter[] originalParameters )
		{
			OleDbParameter[] clonedParameters = new OleDbParameter[originalParameters.Length];

			for ( int i = 0, j = originalParameters.Length; i < j; i++ )
                clonedParameters[i] = (OleDbParameter)((ICloneable)originalParameters[i]).Clone();

			return clonedParameters;
		}

		///<summary>
		/// add parameter array to the cache
		///</summary>
		///<param name="connectionString">a valid connection string for a OleDbConnection</param>
		///<param name="commandText">the stored procedure name or T-OleDB command</param>
		///<param name="commandParameters">an array of OleDbParamters to be cached</param>
		public static void CacheParameterSet( string connectionString, string commandText, params OleDbParameter[] commandParameters )
		{
			if ( connectionString == null || connectionString.Length == 0 )
                throw new ArgumentNullException( "connectionString" );
			if ( commandText == null || commandText.Length == 0 )
                throw new ArgumentNullException( "commandText" );

			// A ':' joins the two parts, so different pairs that join to the same text share one
			// entry.
			string hashKey = connectionString + ":" + commandText;

            // Stores the caller's array itself; later changes to it by the caller are seen by
            // later readers, although readers get copies.
            paramCache[hashKey] = commandParameters;
		}


        ///<summary>
		/// Retrieve a parameter array from the cache
		///</summary>
		///<param name="connectionString">a valid connection string for a OleDbConnection</param>
		///<param name="commandText">the stored procedure name or T-OleDB command</param>
		///<returns>an array of OleDbParamters</returns>
		public static OleDbParameter[] GetCachedParameterSet( string connectionString, string commandText )
		{
			if ( connectionString == null || connectionString.Length == 0 )
                throw new ArgumentNullException( "connectionString" );
			if ( commandText == null || commandText.Length == 0 )
                throw new ArgumentNullException( "commandText" );

            string hashKey = connectionString + ":" + commandText;

            OleDbParameter[] cachedParameters = paramCache[hashKey] as OleDbParameter[];

            // Null means nothing was cached for this pair; an empty array is cloned and returned
            // as empty.
            if ( cachedParameters == null )
            {
                return null;
            } else {
                return CloneParameters( cachedParameters );
            }
		}

		#endregion

		#region Parameter Discovery Functions

		/// <summary>
		/// Resolves at run time the appropriate set of OleDbParameters for a stored procedure
		/// </summary>
		/// <param name="connectionString">a valid connection string for a OleDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		public static OleDbParameter[] GetSpParameterSet( string connectionString, string spName )
		{
			// The connection string is never used; lookup is by stored file name only.
			return GetSpParameterSet( connectionString, spName, false );
		}

		/// <summary>
		/// Resolves at run time the appropriate set of OleDbParameters for a stored procedure
		/// </summary>
		/// <param name="connectionString">a valid connection string for a OleDbConnection</param>
		/// <param name="spName">the name of the stored procedure</param>
		/// <param name="includeReturnValueParameter">whether or not to include their return value parameter</param>
		public static OleDbParameter[] GetSpParameterSet( string connectionString, string spName, bool includeReturnValueParameter )
		{
            // The return-value flag is ignored, and an unknown name throws KeyNotFoundException.
            return CloneParameters(_parameters[spName]);
		}

        /// <summary>
        /// Resolves at run time the appropriate set of OleDbParameters for a stored procedure
        /// </summary>
        /// <param name="connection">a valid OleDbConnection object</param>
        /// <param name="spName">the name of the stored procedure</param>
        /// <returns>an array of OleDbParameter objects</returns>
        internal static OleDbParameter[] GetSpParameterSet(OleDbConnection connection, string spName)
        {
            return GetSpParameterSet(connection, spName, false);
        }

        /// <summary>
        /// Resolves at run time the appropriate set of OleDbParameters for a stored procedure
        /// </summary>
        /// <param name="connection">a valid OleDbConnection object</param>
        /// <param name="spName">the name of the stored procedure</param>
        /// <param name="includeReturnValueParameter">whether or not to include their return value parameter</param>
        /// <returns>an array of OleDbParameter objects</returns>
        internal static OleDbParameter[] GetSpParameterSet(OleDbConnection connection, string spName, bool includeReturnValueParameter)
        {
            // Same lookup as the string overload; the connection is not consulted.
            return CloneParameters(_parameters[spName]);
        }
		#endregion Parameter Discovery Functions

	#endregion private fields

	}
}
