/*
 * Registers no Java package lookups, as both arrays passed are empty; Lookup maps a Java type name
 * to a managed Type, or null without a mapping.
 */
#pragma warning disable CS0108
namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{  },
					new global::System.Converter<string, global::System.Type>[]{  }
			);
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var managedType   = TypeManager.LookupTypeMapping (mappings, javaType);
			return managedType == null ? null : global::System.Type.GetType (managedType);
		}
	}
}
