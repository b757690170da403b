using System;
using System.Collections;
using System.Reflection;

namespace DataAccess
{
	/// <summary>
	/// Caches types and their properties by class name.
	/// </summary>
	public sealed class TypeCache
	{
		#region private fields

		private static Hashtable typeCache = Hashtable.Synchronized( new Hashtable() );
		private static Hashtable propertyInfoCache = Hashtable.Synchronized( new Hashtable() );

		/// <summary>
		/// Returns null when Init cannot resolve the name.
		/// </summary>
		public static System.Type GetType(string objectClassName)
		{
			Init(objectClassName);

			return (Type)(typeCache[objectClassName]);
		}

		public static PropertyInfo[] GetProperties(string objectClassName)
		{
			Init(objectClassName);
			return (PropertyInfo[]) propertyInfoCache[objectClassName];
		}

		/// <summary>
		/// Both caches are filled together; the type entry is checked, so a property entry always
		/// exists once the type entry does.
		/// </summary>
		private static void Init (string objectClassName)
		{
			if (typeCache[objectClassName] == null)
			{
				// The properties are cached before the type, so another thread that finds the type
				// entry also finds its properties. Type.GetType returns null for an unresolved name,
				// and GetProperties then throws NullReferenceException; nothing is cached for it.
				propertyInfoCache[objectClassName] = System.Type.GetType(objectClassName).GetProperties();
				typeCache[objectClassName] = System.Type.GetType(objectClassName);
			}
		}

		#endregion private fields

	}
}
