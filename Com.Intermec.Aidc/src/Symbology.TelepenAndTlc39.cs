/*
 * Exposes the Java classes Symbology$Telepen and Symbology$Tlc39, and Telepen's nested Fid, Format
 * and LengthMode classes, to managed code through JNI. Managed calls go out through each class's
 * JniPeerMembers table, keyed by a Java method name plus its JNI signature string. Calls come back
 * in through static n_ callbacks, which the lazily created Get...Handler delegates named in the
 * Register attributes wrap; each callback finds the managed peer and calls the virtual managed
 * member, so a managed override runs when Java calls it. Strings cross as JNI local references
 * that are created and released around each call. Fid, Format and LengthMode mainly carry
 * registered constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{

	public partial class Symbology : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Telepen", DoNotGenerateAcw=true)]
		public partial class Telepen : global::Java.Lang.Object {


			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']"
			[Register ("com/intermec/aidc/Symbology$Telepen$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='FORMAT']"
				[Register ("FORMAT")]
				public const sbyte Format = 88;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='LENGTH_1']"
				[Register ("LENGTH_1")]
				public const sbyte Length1 = 80;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='LENGTH_2']"
				[Register ("LENGTH_2")]
				public const sbyte Length2 = 81;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='LENGTH_3']"
				[Register ("LENGTH_3")]
				public const sbyte Length3 = 82;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='LENGTH_MODE']"
				[Register ("LENGTH_MODE")]
				public const sbyte LengthMode = 83;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -64;

				/// <summary>
				/// Binds Fid to its Java class name. Every JNI lookup for Fid resolves against this
				/// name, so it must match the Java class exactly, including the $ that separates
				/// nested class names.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$Fid", typeof (global::Com.Intermec.Aidc.Symbology.Telepen.Fid));

				/// <summary>
				/// JNI handle of the Java class behind Fid, taken from the peer table rather than
				/// looked up again on each call.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns Fid's own table so that member invocations inherited from
				/// Java.Lang.Object resolve against Fid's Java class and not a base class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Tells the binding runtime which Java class this binding level stands for; it is
				/// paired with ThresholdType below.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type registered with the peer table, which here is Fid itself.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used by the runtime to wrap a Java reference that already exists; transfer
				/// states whether this wrapper takes ownership of the handle.
				/// </summary>
				protected Fid (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
				{
				}
			}

			/// <summary>
			/// Cached callback delegates, one per Java method that Java can route back into managed
			/// code. Each stays null until its Get...Handler first runs, and that handler then
			/// creates it once and reuses it.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_isEnabled;
			static Delegate cb_getLength1;
			static Delegate cb_setLength1_I;
			static Delegate cb_getLength2;
			static Delegate cb_setLength2_I;
			static Delegate cb_getLength3;
			static Delegate cb_setLength3_I;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_getFormat;
			static Delegate cb_getLengthMode;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setFormat_I;
			static Delegate cb_setLengthMode_I;
			/// <summary>
			/// Peer table for Telepen. Every getter, setter and method below passes a
			/// "name.signature" id to it, and an id that does not match a Java method cannot be
			/// resolved.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen", typeof (global::Com.Intermec.Aidc.Symbology.Telepen));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// JNI handle of the Java Telepen class, resolved through the peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Wraps an existing Java Telepen; the class has no public constructor here, so managed
			/// code obtains instances from Java.
			/// </summary>
			protected Telepen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Named in the Register attribute on the CodeMark getter, so the runtime can find it
			/// when it binds native methods. It wraps n_GetCodeMark so that native code can call
			/// it.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java-to-managed path for getCodeMark: it resolves the managed peer and reads the
			/// virtual CodeMark, then returns a new Java string reference to the caller.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the this-reference belongs to the JNI caller;
				// taking ownership would free a reference the caller still uses.
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}

			/// <summary>
			/// Lazily creates and caches the setCodeMark callback, in the same way as the getter
			/// handler.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for setCodeMark. It copies the incoming Java string into a
			/// managed string and then assigns the virtual CodeMark property.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument reference is left with the caller (DoNotTransfer); only its
				// characters are copied.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			/// <summary>
			/// Reads and writes the Java object's code mark as a string. Each access is a JNI call,
			/// so no value is cached on the managed side.
			/// </summary>
			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					// The Java call returns a local reference. TransferLocalRef lets GetString
					// release it after copying the text, so repeated reads do not pile up local
					// references in the current native frame.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Creates a Java string for the value as a local reference. The finally block
					// deletes it even if the Java setter throws.
					IntPtr native_value = JNIEnv.NewString (value);
					// One argument slot on the stack; it only has to live for the duration of the
					// synchronous call below.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						const string __id = "setCodeMark.(Ljava/lang/String;)V";
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Lazily creates and caches the isEnabled callback for native registration.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Java-to-managed path for isEnabled; it returns whatever the virtual managed
			/// IsEnabled yields.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			/// <summary>
			/// Read-only on the managed side. Changing the state goes through SetEnable, which
			/// matches the separate Java isEnabled and setEnable methods.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					// Calls the Java boolean method with no arguments (null argument pointer).
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Lazily creates and caches the getLength1 callback.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Java-to-managed path for getLength1. The int is returned by value, so no reference
			/// handling is needed.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length1;
			}

			/// <summary>
			/// Lazily creates and caches the setLength1 callback.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// Java-to-managed path for setLength1; it forwards the int to the virtual managed
			/// setter.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length1 = p0;
			}

			/// <summary>
			/// Int length setting on the Java object. The managed side does no range check: a value
			/// such as -1 is passed to Java unchanged.
			/// </summary>
			public virtual unsafe int Length1 {
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					// Unlike the string setters, the int goes directly into the argument slot, so
					// there is no local reference to release afterwards.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					const string __id = "setLength1.(I)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Lazily creates and caches the getLength2 callback.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Java-to-managed path for getLength2.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length2;
			}

			/// <summary>
			/// Lazily creates and caches the setLength2 callback.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Java-to-managed path for setLength2.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length2 = p0;
			}

			/// <summary>
			/// Same pattern as Length1, bound to the getLength2 and setLength2 Java methods.
			/// </summary>
			public virtual unsafe int Length2 {
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					const string __id = "setLength2.(I)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Lazily creates and caches the getLength3 callback.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Java-to-managed path for getLength3.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length3;
			}

			/// <summary>
			/// Lazily creates and caches the setLength3 callback.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// Java-to-managed path for setLength3.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length3 = p0;
			}

			/// <summary>
			/// Same pattern as Length1, bound to the getLength3 and setLength3 Java methods.
			/// </summary>
			public virtual unsafe int Length3 {
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					const string __id = "setLength3.(I)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Lazily creates and caches the getUserDefinedSymbologyId callback.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Java-to-managed path. It reads the virtual managed property and returns it as a new
			/// Java string reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Lazily creates and caches the setUserDefinedSymbologyId callback.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path. It copies the caller-owned Java string and assigns the managed
			/// property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// String setting handled exactly like CodeMark: the getter releases the returned local
			/// reference, and the setter deletes its argument reference in finally.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Local reference for the outgoing string, released in the finally block
					// below.
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Lazily creates and caches the getFormat callback.
			/// </summary>
			static Delegate GetGetFormatHandler ()
			{
				if (cb_getFormat == null)
					cb_getFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFormat);
				return cb_getFormat;
			}

			/// <summary>
			/// Java-to-managed path for getFormat; it calls the virtual managed GetFormat.
			/// </summary>
			static int n_GetFormat (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetFormat ();
			}

			/// <summary>
			/// Returns the Java object's format value as a plain int, exactly as Java reports it,
			/// without mapping it to any constant.
			/// </summary>
			[Register ("getFormat", "()I", "GetGetFormatHandler")]
			public virtual unsafe int GetFormat ()
			{
				const string __id = "getFormat.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			/// <summary>
			/// Lazily creates and caches the getLengthMode callback.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Java-to-managed path for getLengthMode.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetLengthMode ();
			}

			/// <summary>
			/// Returns the Java object's length mode as a plain int with no managed-side
			/// interpretation.
			/// </summary>
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				const string __id = "getLengthMode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			/// <summary>
			/// Lazily creates and caches the setEnable callback.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java-to-managed path for setEnable; it forwards the flag to the virtual SetEnable.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			/// <summary>
			/// Sets the enabled state on the Java object; IsEnabled reads the state back through a
			/// separate Java call.
			/// </summary>
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				const string __id = "setEnable.(Z)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Lazily creates and caches the setFormat callback.
			/// </summary>
			static Delegate GetSetFormat_IHandler ()
			{
				if (cb_setFormat_I == null)
					cb_setFormat_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFormat_I);
				return cb_setFormat_I;
			}

			/// <summary>
			/// Java-to-managed path for setFormat.
			/// </summary>
			static void n_SetFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetFormat (p0);
			}

			/// <summary>
			/// Passes p0 to Java unchanged. SetFormat(5), for example, reaches Java as 5, because
			/// nothing here checks the value against the Format constants.
			/// </summary>
			[Register ("setFormat", "(I)V", "GetSetFormat_IHandler")]
			public virtual unsafe void SetFormat (int p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				const string __id = "setFormat.(I)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Lazily creates and caches the setLengthMode callback.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Java-to-managed path for setLengthMode.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Telepen __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Telepen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}

			/// <summary>
			/// Passes p0 to Java unchanged, with no managed-side check against the LengthMode
			/// constants.
			/// </summary>
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				const string __id = "setLengthMode.(I)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Format']"
			[Register ("com/intermec/aidc/Symbology$Telepen$Format", DoNotGenerateAcw=true)]
			public partial class Format : global::Java.Lang.Object {

				/// <summary>
				/// Binds Format to its Java nested-class name; Format's constructor uses it to
				/// create the Java instance.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$Format", typeof (global::Com.Intermec.Aidc.Symbology.Telepen.Format));

				/// <summary>
				/// JNI handle of the Java Format class.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns Format's own peer table for inherited member lookups.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Java class for this binding level, paired with ThresholdType.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type registered in Format's peer table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Format']/field[@name='ASCII']"
				[Register ("ASCII")]
				public const int Ascii = 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Format']/field[@name='NUMERIC']"
				[Register ("NUMERIC")]
				public const int Numeric = 1;

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='Format']/constructor"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Telepen;)V", "")]
				public unsafe Format (global::Com.Intermec.Aidc.Symbology.Telepen __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Builds the constructor signature from the declaring type's JNI name. For
					// Format itself the declaring type is Telepen, which gives
					// "(Lcom/intermec/aidc/Symbology$Telepen;)V": the Java constructor takes the
					// enclosing Telepen instance.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";)V";

					// A nonzero Handle means this object is already bound to a Java instance, so
					// no second one is created.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passes the enclosing Telepen's handle; a null __self becomes a null JNI
						// reference.
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
						// Creates the Java object first. SetHandle binds it to this wrapper and
						// takes ownership of the local reference, and only then does
						// FinishCreateInstance complete construction, so the wrapper is already
						// bound while that step runs.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Only the raw handle of __self sits in the argument slot. KeepAlive stops
						// the managed Telepen from being collected, and its reference released,
						// before the Java constructor has used it.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Wraps an existing Java Format reference with the given ownership.
				/// </summary>
				protected Format (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
				{
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='LengthMode']"
			[Register ("com/intermec/aidc/Symbology$Telepen$LengthMode", DoNotGenerateAcw=true)]
			public partial class LengthMode : global::Java.Lang.Object {

				/// <summary>
				/// Binds LengthMode to its Java nested-class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Telepen$LengthMode", typeof (global::Com.Intermec.Aidc.Symbology.Telepen.LengthMode));

				/// <summary>
				/// JNI handle of the Java LengthMode class.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns LengthMode's own peer table for inherited lookups.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Java class for this binding level.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type registered in LengthMode's peer table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='LengthMode']/field[@name='LENGTH_1_2_3_FIXED']"
				[Register ("LENGTH_1_2_3_FIXED")]
				public const int Length123Fixed = 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='LengthMode']/field[@name='LENGTH_1_MINIMUM']"
				[Register ("LENGTH_1_MINIMUM")]
				public const int Length1Minimum = 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='LengthMode']/field[@name='LENGTH_1_MUNIMUM_LENGTH_2_MAXIMUM']"
				[Register ("LENGTH_1_MUNIMUM_LENGTH_2_MAXIMUM")]
				public const int Length1MunimumLength2Maximum = 2;

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Telepen']/class[@name='LengthMode']/constructor"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Telepen;)V", "")]
				public unsafe LengthMode (global::Com.Intermec.Aidc.Symbology.Telepen __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same signature derivation as in Format: for LengthMode it yields a
					// constructor that takes the enclosing Telepen.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((object) this).GetType ().DeclaringType) + ";)V";

					// Skips creation when a Java instance is already bound.
					if (Handle != IntPtr.Zero)
						return;

					// Same three-step creation as Format: start, bind the handle with ownership,
					// then finish.
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the enclosing Telepen alive until the Java constructor has
						// received its handle.
						global::System.GC.KeepAlive (__self);
					}
				}

				/// <summary>
				/// Wraps an existing Java LengthMode reference.
				/// </summary>
				protected LengthMode (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
				{
				}
			}
		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Tlc39", DoNotGenerateAcw=true)]
		public partial class Tlc39 : global::Java.Lang.Object {

			/// <summary>
			/// Cached callback delegates for Tlc39, separate from Telepen's fields of the same
			/// names. Each stays null until its handler first runs.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_getECISecurity;
			static Delegate cb_setECISecurity_I;
			static Delegate cb_isEnabled;
			static Delegate cb_isLinearOnlyXmitModeEnabled;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setLinearOnlyXmitModeEnable_Z;

			/// <summary>
			/// JNI handle of the Java Tlc39 class, read through Tlc39's peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns Tlc39's peer table for inherited member lookups.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class for this binding level.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered in Tlc39's peer table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Tlc39; as with Telepen, there is no public constructor here.
			/// </summary>
			protected Tlc39 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Lazily creates and caches the getCodeMark callback for Tlc39.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java-to-managed path for Tlc39's getCodeMark. It resolves the caller-owned peer and
			/// returns the managed CodeMark as a new Java string reference.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}

			/// <summary>
			/// Lazily creates and caches the setCodeMark callback for Tlc39.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}
		}
	}
}
