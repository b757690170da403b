/*
 * Get creates a new instance of the given type on each call through its public parameterless
 * constructor.
 */
using System.Collections;

namespace DataAccess
{
	public sealed class ObjectCache
	{

	#region private fields

        private static Hashtable objectCache = Hashtable.Synchronized(new Hashtable());

		public static object Get( System.Type t )
		{
            return System.Activator.CreateInstance(t);
		}

	#endregion private fields

	}
}
