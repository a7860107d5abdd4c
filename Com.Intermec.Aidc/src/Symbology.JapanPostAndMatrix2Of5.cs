/*
 * Exposes the Java classes Symbology.JapanPost and Symbology.Matrix2Of5, and the constant holder
 * JapanPost.Fid, to C# through JNI. Each managed property or method packs its arguments and calls
 * the Java method of the same name through a static JniPeerMembers table, keyed by a
 * name-plus-signature string, then converts the result back. Calls also run the other way: the
 * Register attributes name static handler methods that build and cache delegates around the n_
 * methods. When Java calls a member on an object whose managed class overrides it, control enters
 * the n_ method and then the virtual C# member. Apart from that table and those delegates nothing
 * is cached in managed code, so every read goes to Java.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']"
		public partial class JapanPost : global::Java.Lang.Object {
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute on the CodeMark getter. The runtime
			/// calls it when a managed subclass overrides that getter, to get a native callback for
			/// Java's getCodeMark. The delegate is built on the first request and the same instance
			/// is returned after that.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point for Java calls to getCodeMark on an overriding managed object. It finds
			/// the managed peer and reads the virtual CodeMark property, so a subclass override
			/// runs. It returns a new Java string reference as the native method's result.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the this handle belongs to the calling JNI frame, so the
				// lookup must not delete it.
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for setCodeMark(String), built once on demand in the same way as the
			/// getter's handler.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setCodeMark. It copies the Java string into a managed
			/// string before assigning the virtual property, so an override receives an ordinary C#
			/// string.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument reference stays owned by the Java caller. Only its characters are
				// copied, and the handle is not deleted here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$JapanPost$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost.Fid']/field[@name='CHECK_DIGIT_TRANSMISSION']"
				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = 84;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -64;

				/// <summary>
				/// The sbyte values above are C# consts, so their numbers are compiled into any
				/// calling code and never fetched from Java at run time. Udsi is negative within
				/// the sbyte range. This property exposes the raw JNI class handle from the shared
				/// peer table.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the Java.Lang.Object base the shared lookup table for Fid. It is hidden
				/// from the debugger and IntelliSense because only the binding machinery uses it.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Reports Fid's Java class handle to the base class, taken from the same peer
				/// table as class_ref.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Reports the managed type registered with the peer table, which is Fid itself.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used by the runtime to wrap an existing Java Fid object. The transfer value says
				/// whether the wrapper takes over the given reference or leaves it with the caller.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Built once per type and shared by every Fid instance. The JNI name uses $
				/// separators because Fid is nested inside JapanPost inside Symbology.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$JapanPost$Fid", typeof (Com.Intermec.Aidc.Symbology.JapanPost.Fid));
			}
#pragma warning disable 0169
			/// <summary>
			/// Connector named by the IsEnabled getter. It builds the boolean-returning callback
			/// once and reuses it.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Forwards a Java isEnabled call on an overriding managed object to the virtual
			/// IsEnabled property. The boolean needs no reference handling.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for isTransmitCheckDigitEnabled, created lazily and cached like the other
			/// handlers.
			/// </summary>
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Java-to-managed path for isTransmitCheckDigitEnabled. It resolves the peer without
			/// taking ownership and returns the virtual property's value.
			/// </summary>
			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsTransmitCheckDigitEnabled;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for getUserDefinedSymbologyId overrides. It wraps
			/// n_GetUserDefinedSymbologyId once.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Returns the managed property's value to Java as a freshly created Java string
			/// reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for setUserDefinedSymbologyId(String) overrides.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming Java string to managed form, then assigns the virtual
			/// UserDefinedSymbologyId property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for setEnable(boolean). Unlike the others it forwards to a method,
			/// SetEnable, not a property setter.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Passes Java's boolean straight into the virtual SetEnable, so a managed override
			/// sees the call Java made.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Connector for setTransmitCheckDigitEnable(boolean), built once and cached.
			/// </summary>
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Forwards Java's call to the virtual SetTransmitCheckDigitEnable on the resolved
			/// managed peer.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.JapanPost __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.JapanPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Each get and each set is a full JNI round trip to the Java object, and no value is
			/// kept in managed code.
			/// </summary>
			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")] get {
					// Lookup key of method name plus JNI signature. It must match the Java method
					// exactly, and a mismatch shows up only at run time.
					const string __id = "getCodeMark.()Ljava/lang/String;";
			
					// Virtual invocation, so a Java subclass override is honoured. The null
					// argument pointer reflects the method having no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString take ownership of the returned local
					// reference and release it after copying the characters into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")] set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Creates a JNI local reference that this setter owns until the finally block.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// A one-slot argument buffer on the stack. It lives only for the duration
						// of the call, so nothing is allocated on the heap.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs even if the Java call throws. Without it each set would leave a
						// local reference behind and could exhaust the thread's local reference
						// table in a long native frame.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				// Register ties this getter to Java isEnabled()Z and to the connector used when a
				// subclass overrides it.
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
			
					// The boolean comes back directly with no reference to convert or release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsTransmitCheckDigitEnabled
			{
				// Binds the getter to Java isTransmitCheckDigitEnabled()Z and its override
				// connector.
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
			
					// Plain boolean round trip to the Java object on every read.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// String property backed by Java get and set calls, with the same reference handling
			/// as CodeMark.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")] get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
					// The object result arrives as a local reference wrapped in a
					// JniObjectReference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership passes to GetString, which frees the reference once the managed
					// string is built.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")] set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// The local reference created here is owned by this setter.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Virtual call, so an overriding Java implementation receives the string.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deleting in finally keeps the reference count balanced whether or not
						// the call succeeds.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0) {
				// Signature (Z)V is one boolean argument with a void return. It must match the
				// Java declaration for the lookup to succeed.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A boolean argument creates no JNI reference, so no try/finally cleanup is
				// needed, unlike the string setters.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.JapanPost']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// Key for Java setTransmitCheckDigitEnable(boolean).
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The value is passed to Java unchanged, and this wrapper applies no validation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// The shared peer table that every property and method body in JapanPost uses to find
			/// its Java method.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$JapanPost", typeof (Com.Intermec.Aidc.Symbology.JapanPost));

			/// <summary>
			/// Constructor the runtime uses to wrap an existing Java JapanPost object with the
			/// given ownership of its reference.
			/// </summary>
			protected JapanPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Matrix2Of5", DoNotGenerateAcw=true)]
		public partial class Matrix2Of5 : global::Java.Lang.Object {
			/// <summary>
			/// Holds the getCodeMark callback delegate. It stays null until the connector below is
			/// first asked for it.
			/// </summary>
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// Connector named by the CodeMark getter. It fills the field above on first use and
			/// returns it on every later call.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java-to-managed entry for getCodeMark on an overriding Matrix2Of5. It returns the
			/// virtual property's value as a new Java string reference.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// The this handle is borrowed from the JNI caller, hence DoNotTransfer.
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setCodeMark callback, null until requested.
			/// </summary>
			static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setCodeMark callback on demand.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string argument into a managed string, then assigns the virtual
			/// CodeMark property.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169
			/// <summary>
			/// Cache for the isEnabled callback.
			/// </summary>
			static Delegate cb_isEnabled;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the isEnabled callback for overriding subclasses.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Forwards Java isEnabled to the virtual managed property.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getLength1 callback.
			/// </summary>
			static Delegate cb_getLength1;
#pragma warning disable 0169
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Returns the virtual Length1 value to Java as a plain int.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length1;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setLength1 callback.
			/// </summary>
			static Delegate cb_setLength1_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength1(int) overrides.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// Assigns Java's int argument to the virtual Length1 property without conversion.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length1 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getLength2 callback.
			/// </summary>
			static Delegate cb_getLength2;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLength2 overrides, built once.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Returns Length2 from the managed peer to the Java caller.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length2;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setLength2 callback.
			/// </summary>
			static Delegate cb_setLength2_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength2(int) overrides.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Forwards Java's int straight to the virtual Length2 setter.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length2 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getLength3 callback.
			/// </summary>
			static Delegate cb_getLength3;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLength3 overrides.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Returns Length3 from the managed peer.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length3;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setLength3 callback.
			/// </summary>
			static Delegate cb_setLength3_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength3(int) overrides.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// Forwards the int to the virtual Length3 setter.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length3 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getUserDefinedSymbologyId callback.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the string getter override.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Returns the managed string to Java as a new Java string reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setUserDefinedSymbologyId callback.
			/// </summary>
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the string setter override.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the borrowed Java string and assigns the virtual property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getLengthMode callback.
			/// </summary>
			static Delegate cb_getLengthMode;
#pragma warning disable 0169
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Calls the virtual GetLengthMode method, not a property, and returns its int to Java.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetLengthMode ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getStartStopTransmit callback.
			/// </summary>
			static Delegate cb_getStartStopTransmit;
#pragma warning disable 0169
			static Delegate GetGetStartStopTransmitHandler ()
			{
				if (cb_getStartStopTransmit == null)
					cb_getStartStopTransmit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartStopTransmit);
				return cb_getStartStopTransmit;
			}

			/// <summary>
			/// Returns the virtual GetStartStopTransmit result to Java.
			/// </summary>
			static int n_GetStartStopTransmit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetStartStopTransmit ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setEnable callback.
			/// </summary>
			static Delegate cb_setEnable_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setEnable(boolean) overrides.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Forwards Java's boolean to the virtual SetEnable method.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setLengthMode callback.
			/// </summary>
			static Delegate cb_setLengthMode_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLengthMode(int) overrides.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Passes Java's int to the virtual SetLengthMode method.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the setStartStopTransmit callback delegate.
			/// </summary>
			static Delegate cb_setStartStopTransmit_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector that wraps n_SetStartStopTransmit_I once and keeps it in the field above.
			/// </summary>
			static Delegate GetSetStartStopTransmit_IHandler ()
			{
				if (cb_setStartStopTransmit_I == null)
					cb_setStartStopTransmit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartStopTransmit_I);
				return cb_setStartStopTransmit_I;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads and writes go to Java each time, with local string references converted and
			/// released as in JapanPost.CodeMark.
			/// </summary>
			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")] get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString takes over the returned local reference and frees it after
					// copying.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")] set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Local reference created for the argument and deleted in the finally block.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Releases the argument reference even when the Java call throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				// Binds this getter to Java isEnabled()Z and its connector.
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
			
					// Boolean result with no reference handling.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Int property mapped onto Java getLength1 and setLength1. The value crosses JNI as a
			/// plain 32-bit int in both directions.
			/// </summary>
			public virtual unsafe int Length1 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getLength1' and count(parameter)=0]"
				[Register ("getLength1", "()I", "GetGetLength1Handler")] get {
					const string __id = "getLength1.()I";
			
					// The Java int is returned unchanged, with no range check or conversion.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")] set {
					const string __id = "setLength1.(I)V";
					// Int arguments create no JNI references, so unlike the string setters no
					// cleanup block is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Same int round trip as Length1, against getLength2 and setLength2.
			/// </summary>
			public virtual unsafe int Length2 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getLength2' and count(parameter)=0]"
				[Register ("getLength2", "()I", "GetGetLength2Handler")] get {
					const string __id = "getLength2.()I";
			
					// Returns Java's value unchanged.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")] set {
					// Key must match Java setLength2(int) exactly.
					const string __id = "setLength2.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Same int round trip, against getLength3 and setLength3.
			/// </summary>
			public virtual unsafe int Length3 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getLength3' and count(parameter)=0]"
				[Register ("getLength3", "()I", "GetGetLength3Handler")] get {
					const string __id = "getLength3.()I";
			
					// Returns Java's value unchanged.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")] set {
					const string __id = "setLength3.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is passed as is, and this wrapper does not validate it.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// String property whose Java round trips manage local references like CodeMark.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")] get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Ownership of the result reference passes to GetString.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")] set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// Argument reference owned here until the finally block.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Balances the NewString call on every exit path.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// Exposed as a method rather than a property, so it pairs with SetLengthMode below
				// instead of forming a get/set pair.
				const string __id = "getLengthMode.()I";
			
				// The int is returned as Java reports it. Its meaning is defined by the Java side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='getStartStopTransmit' and count(parameter)=0]"
			[Register ("getStartStopTransmit", "()I", "GetGetStartStopTransmitHandler")]
			public virtual unsafe int GetStartStopTransmit ()
			{
				const string __id = "getStartStopTransmit.()I";
			
				// Returns Java's int result unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0) {
				// Key for Java setEnable(boolean).
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Virtual call, so a Java override of setEnable takes effect.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0) {
				// Key for Java setLengthMode(int).
				const string __id = "setLengthMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Passes the int mode to Java without validation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Raw JNI class handle for Symbology$Matrix2Of5 from the shared peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the shared lookup table. It is hidden from the debugger and
			/// editor because only the binding plumbing reads it.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle reported to the Java.Lang.Object base.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered with the peer table, which is Matrix2Of5 itself.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime constructor for wrapping an existing Java Matrix2Of5 reference with the
			/// stated ownership.
			/// </summary>
			protected Matrix2Of5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

	}
}
