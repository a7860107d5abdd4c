/*
 * Registers Java package mappings with the type manager; both arrays passed in are empty, so no
 * mappings are added.
 */
using System;
using Android.Runtime;


namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages()
		{
			global::Java.Interop.TypeManager.RegisterPackages(
					new string[]{
					},
					new global::System.Converter<string, Type> [] {
					}
			);
		}

		/// <summary>
		/// Returns null when javaType has no mapping; otherwise it loads the managed type by that
		/// name.
		/// </summary>
		private static Type Lookup (string[] mappings, string javaType)
		{
			string t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) return null;
			return Type.GetType (t);
		}
	}
}
