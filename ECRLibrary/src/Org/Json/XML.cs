/*
 * Exposes the static methods and character constants of the Java class org.json.XML through JNI:
 * string-to-string helpers, string-to-value and string-to-JSONObject conversions, and
 * object-to-string conversions. Each string argument becomes a temporary JNI local reference,
 * deleted in a finally block after the call. Each Java object argument is kept alive with
 * GC.KeepAlive until the call ends. Results come back as .NET strings or managed wrappers, with
 * the returned local reference released by TransferLocalRef.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='XML']"
	[global::Android.Runtime.Register ("org/json/XML", DoNotGenerateAcw=true)]
	public class XML : global::Java.Lang.Object {
		/// <summary>
		/// All static methods and fields below are looked up in this table by their name.signature
		/// strings.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/json/XML", typeof (XML));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java XML reference when the runtime needs a managed object for one.
		/// </summary>
		protected XML (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='XML']/constructor[@name='XML' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe XML () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so no new Java object is
			// constructed.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='escape' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("escape", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Escape (string @string)
		{
			// The finally block deletes this local reference even when the Java call throws, so
			// repeated calls do not build up local references.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("escape.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString copies the Java result into a .NET string and frees the returned local
				// reference. A Java null yields null.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='noSpace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("noSpace", "(Ljava/lang/String;)V", "")]
		public static unsafe void NoSpace (string @string)
		{
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				// The call returns nothing. A Java exception raised by it reaches the caller as a
				// managed exception, and the finally block still deletes the string reference.
				_members.StaticMethods.InvokeVoidMethod ("noSpace.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='stringToValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("stringToValue", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object StringToValue (string @string)
		{
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("stringToValue.(Ljava/lang/String;)Ljava/lang/Object;", __args);
				// The signature fixes only java.lang.Object as the result type, so the value is
				// wrapped as a general Java.Lang.Object. Callers can use JavaCast to reach a more
				// specific type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='toJSONObject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toJSONObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (string @string)
		{
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				// One local string reference goes in, and a wrapped JSONObject comes out; a Java
				// null result gives null.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='toJSONObject' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("toJSONObject", "(Ljava/lang/String;Z)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (string @string, bool keepStrings)
		{
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_string);
				// keepStrings is a primitive boolean, so only the string needs its local reference
				// deleted afterwards.
				__args [1] = new JniArgumentValue (keepStrings);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Ljava/lang/String;Z)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='toString' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("toString", "(Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string ToString (global::Java.Lang.Object @object)
		{
			// This is static and takes one argument, so it sits beside the inherited instance
			// ToString() without replacing it. XML.ToString(x) runs the Java static method;
			// x.ToString() on an instance does not.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toString.(Ljava/lang/Object;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			GC.KeepAlive (@object);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='toString' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
		[Register ("toString", "(Ljava/lang/Object;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string ToString (global::Java.Lang.Object @object, string tagName)
		{
			IntPtr native_tagName = JNIEnv.NewString (tagName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (native_tagName);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toString.(Ljava/lang/Object;Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both cleanups run in finally: the tag name's local reference is deleted, and
				// @object is kept alive up to this point. Neither is skipped if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_tagName);
			GC.KeepAlive (@object);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='XML']/method[@name='unescape' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("unescape", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Unescape (string @string)
		{
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				// Same marshaling as Escape: one local string reference in, a .NET string out.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("unescape.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='AMP']"
		[Register ("AMP")]
		public static global::Java.Lang.Character Amp {
			get {
				// Each read fetches the Java static field again and wraps the Character it
				// returns. The field type is a boxed Java Character, not char, so the result can
				// be null; use CharValue() to get the primitive.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("AMP.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='APOS']"
		[Register ("APOS")]
		public static global::Java.Lang.Character Apos {
			get {
				// Like Amp, this repeats the JNI field lookup on every read, so reading it inside
				// a loop repeats that work each time.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("APOS.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='BANG']"
		[Register ("BANG")]
		public static global::Java.Lang.Character Bang {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("BANG.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='EQ']"
		[Register ("EQ")]
		public static global::Java.Lang.Character Eq {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("EQ.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='GT']"
		[Register ("GT")]
		public static global::Java.Lang.Character Gt {
			get {
				// Compare these constants with CharValue() or Equals, since == on two
				// Java.Lang.Character wrappers compares references, not characters.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("GT.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='LT']"
		[Register ("LT")]
		public static global::Java.Lang.Character Lt {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("LT.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='QUEST']"
		[Register ("QUEST")]
		public static global::Java.Lang.Character Quest {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("QUEST.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='QUOT']"
		[Register ("QUOT")]
		public static global::Java.Lang.Character Quot {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("QUOT.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='XML']/field[@name='SLASH']"
		[Register ("SLASH")]
		public static global::Java.Lang.Character Slash {
			get {
				// Each access goes through StaticFields with the field's name and its Character
				// signature, just like the other constants.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("SLASH.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
