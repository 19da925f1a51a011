/*
 * Registers Java-package-to-managed-type lookups with TypeManager; both arrays passed here are
 * empty, so no package is registered.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		[UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// Returns null when no mapping exists.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null) {
				return null;
			}
			return Type.GetType (managedType);
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{},
					new Converter<string, Type>[]{}
			);
		}
	}
}
