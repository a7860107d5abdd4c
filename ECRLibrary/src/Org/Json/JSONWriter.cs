/*
 * Wraps the Java class org.json.JSONWriter so managed code can build one over a Java Appendable
 * and call its array, object, key, value and end methods through JNI. Every member finds its Java
 * method or field through the shared static _members table, using a name-plus-signature string.
 * Each instance call returns the JSONWriter that the Java method returns, wrapped as a managed
 * object, so calls can be chained. The cb_ delegates and n_ functions carry the reverse path: when
 * Java calls one of these methods on a managed subclass's peer, n_ finds the managed instance and
 * runs its virtual override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']"
	[global::Android.Runtime.Register ("org/json/JSONWriter", DoNotGenerateAcw=true)]
	public class JSONWriter : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to the JNI class name. The "name.signature" strings used below are
		/// resolved against this table, which every instance shares.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/json/JSONWriter", typeof (JSONWriter));
		/// <summary>
		/// The raw JNI class handle, read from _members, for code that needs the jclass itself
		/// rather than an instance.
		/// </summary>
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

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper declares, so the runtime can tell a plain JSONWriter from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference that already exists, for example when
		/// GetObject turns a returned handle into a JSONWriter. transfer says whether this wrapper
		/// takes over that reference.
		/// </summary>
		protected JSONWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/constructor[@name='JSONWriter' and count(parameter)=1 and parameter[1][@type='java.lang.Appendable']]"
		[Register (".ctor", "(Ljava/lang/Appendable;)V", "")]
		public unsafe JSONWriter (global::Java.Lang.IAppendable w) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a nonzero handle here means a Java
			// peer is already attached, for example when Java created the object first. In that
			// case no second Java object may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null writer is sent to Java as a null reference. A non-null writer must also
				// be a Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (w == null ? IntPtr.Zero : ((global::Java.Lang.Object) w).Handle);
				// StartCreateInstance allocates the Java object from GetType(), so a managed
				// subclass gets its own peer class. SetHandle then takes ownership of the returned
				// local reference, and FinishCreateInstance runs the Java constructor with the
				// writer. FinishCreateInstance needs the handle already set, so this order must
				// stay.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Appendable;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Appendable;)V", this, __args);
			} finally {
			// Keeps w's managed wrapper reachable until the JNI calls finish, so its Java handle
			// cannot be released while Java still uses it as an argument.
			GC.KeepAlive (w);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of array. GetArrayHandler, which the Register
		/// attribute on Array names, builds it on first request and returns the same one
		/// afterwards.
		/// </summary>
		static Delegate cb_array;
#pragma warning disable 0169
		static Delegate GetArrayHandler ()
		{
			if (cb_array == null)
				cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
			return cb_array;
		}

		/// <summary>
		/// Entry point when Java calls array on the peer of a managed subclass. It looks up the
		/// managed object without taking over the Java reference, calls the virtual Array so an
		/// override runs, and returns a fresh local reference for Java to own.
		/// </summary>
		static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Array ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()Lorg/json/JSONWriter;", "GetArrayHandler")]
		public virtual unsafe global::Org.Json.JSONWriter Array ()
		{
			try {
				// When this is a plain JSONWriter the call is virtual; for a managed subclass it
				// is nonvirtual. That way base.Array() inside an override reaches the Java
				// implementation instead of looping back into the override. The null argument
				// pointer means the method takes no parameters.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("array.()Lorg/json/JSONWriter;", this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_endArray;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily, like GetArrayHandler, and reused for every later Java-side call of
		/// endArray.
		/// </summary>
		static Delegate GetEndArrayHandler ()
		{
			if (cb_endArray == null)
				cb_endArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EndArray);
			return cb_endArray;
		}

		/// <summary>
		/// Java-side calls of endArray land here and dispatch to the managed virtual EndArray, so a
		/// subclass override takes effect even when Java code is the caller.
		/// </summary>
		static IntPtr n_EndArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndArray ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='endArray' and count(parameter)=0]"
		[Register ("endArray", "()Lorg/json/JSONWriter;", "GetEndArrayHandler")]
		public virtual unsafe global::Org.Json.JSONWriter EndArray ()
		{
			try {
				// Uses the same virtual-or-nonvirtual dispatch as Array, with no arguments.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("endArray.()Lorg/json/JSONWriter;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_endObject;
#pragma warning disable 0169
		static Delegate GetEndObjectHandler ()
		{
			if (cb_endObject == null)
				cb_endObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EndObject);
			return cb_endObject;
		}

		/// <summary>
		/// Same reverse path as n_Array, for endObject: this is resolved without ownership
		/// transfer, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_EndObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndObject ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='endObject' and count(parameter)=0]"
		[Register ("endObject", "()Lorg/json/JSONWriter;", "GetEndObjectHandler")]
		public virtual unsafe global::Org.Json.JSONWriter EndObject ()
		{
			try {
				// Dispatches like Array; the wrapped result is whatever JSONWriter the Java
				// endObject returns.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("endObject.()Lorg/json/JSONWriter;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_key_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Key's delegate has an extra IntPtr parameter, which carries the Java string argument.
		/// </summary>
		static Delegate GetKey_Ljava_lang_String_Handler ()
		{
			if (cb_key_Ljava_lang_String_ == null)
				cb_key_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Key_Ljava_lang_String_);
			return cb_key_Ljava_lang_String_;
		}

		static IntPtr n_Key_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__string)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller still owns the string reference, so it is copied into a .NET string
			// without being released here.
			string p0 = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Key (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='key' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("key", "(Ljava/lang/String;)Lorg/json/JSONWriter;", "GetKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Json.JSONWriter Key (string @string)
		{
			// NewString creates a local reference that the finally block deletes whether the call
			// returns or throws. Without the delete, repeated calls in one loop would pile up
			// local references.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("key.(Ljava/lang/String;)Lorg/json/JSONWriter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate cb_object;
#pragma warning disable 0169
		static Delegate GetObjectHandler ()
		{
			if (cb_object == null)
				cb_object = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Object);
			return cb_object;
		}

		/// <summary>
		/// Reverse path for object: finds the managed instance and calls its virtual Object, so an
		/// override runs.
		/// </summary>
		static IntPtr n_Object (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Object ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='object' and count(parameter)=0]"
		[Register ("object", "()Lorg/json/JSONWriter;", "GetObjectHandler")]
		public virtual unsafe global::Org.Json.JSONWriter Object ()
		{
			try {
				// No arguments; the returned reference is wrapped and released through
				// TransferLocalRef, like the other builder calls.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("object.()Lorg/json/JSONWriter;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_value_Z;
#pragma warning disable 0169
		/// <summary>
		/// A boolean crosses JNI as a primitive, so the delegate takes a bool directly and there is
		/// no reference to release.
		/// </summary>
		static Delegate GetValue_ZHandler ()
		{
			if (cb_value_Z == null)
				cb_value_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_Value_Z);
			return cb_value_Z;
		}

		static IntPtr n_Value_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Value (b));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("value", "(Z)Lorg/json/JSONWriter;", "GetValue_ZHandler")]
		public virtual unsafe global::Org.Json.JSONWriter Value (bool b)
		{
			// C# overload resolution picks a Value overload by argument type. Value(true) binds
			// here. Value(5) binds to Value(long), because int converts to long more closely than
			// to double. Value(2.5) binds to Value(double). A string converts implicitly to
			// Java.Lang.Object and binds to that overload.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (b);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("value.(Z)Lorg/json/JSONWriter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_value_D;
#pragma warning disable 0169
		static Delegate GetValue_DHandler ()
		{
			if (cb_value_D == null)
				cb_value_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_Value_D);
			return cb_value_D;
		}

		static IntPtr n_Value_D (IntPtr jnienv, IntPtr native__this, double d)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Value (d));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("value", "(D)Lorg/json/JSONWriter;", "GetValue_DHandler")]
		public virtual unsafe global::Org.Json.JSONWriter Value (double d)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double is stored in the argument slot as a primitive; nothing is allocated
				// or freed.
				__args [0] = new JniArgumentValue (d);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("value.(D)Lorg/json/JSONWriter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_value_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_value_Ljava_lang_Object_ == null)
				cb_value_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Value_Ljava_lang_Object_);
			return cb_value_Ljava_lang_Object_;
		}

		static IntPtr n_Value_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like native__this, the Java argument is wrapped without taking over its reference,
			// because the Java caller still owns it.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Value (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("value", "(Ljava/lang/Object;)Lorg/json/JSONWriter;", "GetValue_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Org.Json.JSONWriter Value (global::Java.Lang.Object @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null @object is sent as a Java null. The finally block's KeepAlive keeps the
				// wrapper alive until the JNI call has used its handle.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("value.(Ljava/lang/Object;)Lorg/json/JSONWriter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			GC.KeepAlive (@object);
			}
		}

		static Delegate cb_value_J;
#pragma warning disable 0169
		static Delegate GetValue_JHandler ()
		{
			if (cb_value_J == null)
				cb_value_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Value_J);
			return cb_value_J;
		}

		/// <summary>
		/// A Java long is 64 bits like a C# long, so the value passes through unchanged.
		/// </summary>
		static IntPtr n_Value_J (IntPtr jnienv, IntPtr native__this, long l)
		{
			global::Org.Json.JSONWriter __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Value (l));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("value", "(J)Lorg/json/JSONWriter;", "GetValue_JHandler")]
		public virtual unsafe global::Org.Json.JSONWriter Value (long l)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (l);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("value.(J)Lorg/json/JSONWriter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONWriter> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/method[@name='valueToString' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("valueToString", "(Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string ValueToString (global::Java.Lang.Object value)
		{
			// Static, so it goes through StaticMethods and needs no instance. A null value is
			// passed to Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueToString.(Ljava/lang/Object;)Ljava/lang/String;", __args);
				// The returned Java string is copied into a .NET string, and its local reference
				// is freed by TransferLocalRef.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/field[@name='mode']"
		[Register ("mode")]
		protected char Mode {
			get {
				// Reads the Java field mode, of type char (C), on every access. Nothing is cached
				// on the managed side, so a value set by Java code shows up on the next read.
				char __ret = _members.InstanceFields.GetCharValue ("mode.C", this);
				return __ret;
			}
			set {
				try {
					// Writes straight into the Java field, so later Java method calls on this
					// writer see the new value.
					_members.InstanceFields.SetValue ("mode.C", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='JSONWriter']/field[@name='writer']"
		[Register ("writer")]
		protected global::Java.Lang.IAppendable Writer {
			get {
				// Each read wraps the field's current object; TransferLocalRef releases the local
				// reference that GetObjectValue returned.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IAppendable> (_members.InstanceFields.GetObjectValue ("writer.Ljava/lang/Appendable;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The value becomes a temporary local reference, which is stored in the field and
				// then deleted in finally. The field holds its own reference to the Java object,
				// so deleting the local one does not clear the field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("writer.Ljava/lang/Appendable;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
