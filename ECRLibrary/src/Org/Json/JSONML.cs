/*
 * Exposes the static conversions of the Java class org/json/JSONML to managed code, with each call
 * crossing JNI through the shared _members table. The ToJSONArray and ToJSONObject overloads take
 * a string or an XMLTokener, optionally with a boolean flag. They hand back the Java result
 * wrapped as a managed JSONArray or JSONObject, and the two ToString overloads turn those types
 * back into a .NET string. Every method builds a stack argument array, invokes the static Java
 * method by name and JNI signature, then releases or keeps alive its inputs in a finally block.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONML']"
	[global::Android.Runtime.Register ("org/json/JSONML", DoNotGenerateAcw=true)]
	public class JSONML : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref with the JNI class handle of org/json/JSONML, taken from
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's shared table rather than the base one, so inherited member lookups
		/// resolve against org/json/JSONML.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java JSONML reference instead of creating one; transfer states whether
		/// this peer takes over releasing it.
		/// </summary>
		protected JSONML (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per class; every constructor and static method below resolves its Java
		/// member through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONML", typeof (JSONML));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONML']/constructor[@name='JSONML' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JSONML () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already attached to this peer, as happens
			// when the managed object is made for an existing Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The no-argument constructor has no argument array, so null is passed to both the
				// start and finish calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toJSONArray", "(Ljava/lang/String;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray ToJSONArray (string? @string)
		{
			// The .NET string is turned into a new Java string. Its local reference is deleted in
			// the finally block even if the Java method throws.
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				// The stackalloc array lives only for this call, so it must not be stored or used
				// beyond it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				// The key is the Java method name, a dot, then its JNI signature: here one String
				// in and a JSONArray out. The overload with a flag uses (Ljava/lang/String;Z),
				// where Z marks the boolean.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONArray.(Ljava/lang/String;)Lorg/json/JSONArray;", __args);
				// GetObject takes over the returned local reference and wraps it as a JSONArray;
				// the trailing ! only suppresses nullable warnings and adds no runtime check.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONArray' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("toJSONArray", "(Ljava/lang/String;Z)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray ToJSONArray (string? @string, bool keepStrings)
		{
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_string);
				// keepStrings is forwarded unchanged as the boolean parameter of the matching Java
				// overload; its effect on the result is decided on the Java side.
				__args [1] = new JniArgumentValue (keepStrings);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONArray.(Ljava/lang/String;Z)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONArray' and count(parameter)=1 and parameter[1][@type='org.json.XMLTokener']]"
		[Register ("toJSONArray", "(Lorg/json/XMLTokener;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray ToJSONArray (global::Org.Json.XMLTokener? x)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The tokener is passed by its Java handle, read through Java.Lang.Object, or as a
				// zero handle when it is null.
				__args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONArray.(Lorg/json/XMLTokener;)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// KeepAlive holds the managed tokener reachable until the JNI call has returned,
				// so its handle is not released while Java is still using it.
				global::System.GC.KeepAlive (x);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONArray' and count(parameter)=2 and parameter[1][@type='org.json.XMLTokener'] and parameter[2][@type='boolean']]"
		[Register ("toJSONArray", "(Lorg/json/XMLTokener;Z)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray ToJSONArray (global::Org.Json.XMLTokener? x, bool keepStrings)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				__args [1] = new JniArgumentValue (keepStrings);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONArray.(Lorg/json/XMLTokener;Z)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (x);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONObject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toJSONObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (string? @string)
		{
			// Follows the same steps as the string overloads of ToJSONArray, but the Java method
			// returns a JSONObject.
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// The local reference returned by Java is handed to the JSONObject wrapper, which
				// becomes responsible for it.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONObject' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("toJSONObject", "(Ljava/lang/String;Z)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (string? @string, bool keepStrings)
		{
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_string);
				__args [1] = new JniArgumentValue (keepStrings);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Ljava/lang/String;Z)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONObject' and count(parameter)=1 and parameter[1][@type='org.json.XMLTokener']]"
		[Register ("toJSONObject", "(Lorg/json/XMLTokener;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (global::Org.Json.XMLTokener? x)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Lorg/json/XMLTokener;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (x);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.XMLTokener'] and parameter[2][@type='boolean']]"
		[Register ("toJSONObject", "(Lorg/json/XMLTokener;Z)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (global::Org.Json.XMLTokener? x, bool keepStrings)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
				__args [1] = new JniArgumentValue (keepStrings);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Lorg/json/XMLTokener;Z)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The tokener stays reachable until this point, after the Java call has finished
				// with it.
				global::System.GC.KeepAlive (x);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toString' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register ("toString", "(Lorg/json/JSONArray;)Ljava/lang/String;", "")]
		public static unsafe string? ToString (global::Org.Json.JSONArray? ja)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null array is sent to Java as null through a zero handle.
				__args [0] = new JniArgumentValue (ja == null ? IntPtr.Zero : ((global::Java.Lang.Object) ja).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toString.(Lorg/json/JSONArray;)Ljava/lang/String;", __args);
				// GetString builds a .NET string from the returned Java string and, because of
				// TransferLocalRef, releases that local reference; the result is typed as a
				// nullable string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps ja alive across the call for the same reason as in the tokener overloads.
				global::System.GC.KeepAlive (ja);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONML']/method[@name='toString' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("toString", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
		public static unsafe string? ToString (global::Org.Json.JSONObject? jo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toString.(Lorg/json/JSONObject;)Ljava/lang/String;", __args);
				// Returns the text the same way as the JSONArray overload, releasing the Java
				// string after conversion.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (jo);
			}
		}

	}
}
