/*
 * Wraps two nested Java classes of the Symbology class so that .NET code on Android can read and
 * change MicroPDF417 and MSI barcode settings through JNI. For calls from managed code to Java,
 * each property accessor or method packs its arguments into a stack-allocated JniArgumentValue
 * buffer. It then asks its class's static _members table to invoke the Java method named by a
 * "name.descriptor" id. For calls from Java, each Register attribute names a static connector that
 * builds one delegate around an n_ callback and caches it; the callback maps the raw Java this
 * handle to its managed wrapper and calls the same virtual member, so a managed override answers
 * Java callers. Java strings cross as JNI local references that each side converts and then
 * releases or hands on, while booleans and ints pass by value. The nested Fid classes carry sbyte
 * constants registered to Java fields, plus the peer plumbing that ties each wrapper to its Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$MicroPdf417", DoNotGenerateAcw=true)]
		public partial class MicroPdf417 : global::Java.Lang.Object {


			/// <summary>
			/// Binds the Java getUserDefinedSymbologyId/setUserDefinedSymbologyId pair as one
			/// read-write property. Every get or set is a JNI call into the Java object, and no
			/// value is kept on the managed side.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// The first two arguments are the Java method name and its JNI descriptor
				// "()Ljava/lang/String;": no parameters, returns java.lang.String. The third names
				// the connector that supplies the Java-to-managed callback for this getter.
				[global::Android.Runtime.RegisterAttribute ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// The id joins the method name and descriptor with a dot, and _members
					// resolves it to a Java method ID. It must match the Java signature exactly,
					// or the lookup fails at run time.
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						// A zero-length stackalloc still yields a pointer, so calls with no
						// arguments use the same invoke signature as calls that have arguments.
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						// Dispatches virtually in Java and returns a JniObjectReference holding a
						// local reference to the result string.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						// TransferLocalRef lets GetString take over the local reference: it copies
						// the Java characters into a managed string and releases the reference, so
						// the read leaves no JNI reference behind.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// The descriptor "(Ljava/lang/String;)V" means one java.lang.String parameter and
				// a void return.
				[global::Android.Runtime.RegisterAttribute ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// NewString creates a Java string and returns a local reference that this
					// accessor owns. It is created before the try, so the finally only deletes a
					// reference that was actually made.
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The argument slot carries the raw JNI handle, so Java receives the
						// string object itself.
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deleting the local reference in finally frees it even when the Java
						// setter throws. Without this, references pile up until the JNI frame
						// ends, and a thread that sets the value many times could fill the local
						// reference table.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Java-to-managed callback for getUserDefinedSymbologyId. It runs when Java calls that
			/// getter on an object whose behaviour comes from this managed type.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because native__this belongs to the JNI caller's frame.
				// The managed peer is looked up or created without taking ownership of that
				// reference.
				global::Com.Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property, so a managed subclass override supplies the
				// value that Java receives.
				string __ret = __this.UserDefinedSymbologyId;
				// Returns a new local reference. JNI passes it back to the Java caller and frees
				// it with the native frame.
				return JNIEnv.NewString (__ret);
			}
		
			/// <summary>
			/// This is the connector named in the setter's Register attribute. The runtime calls it
			/// to obtain the delegate it registers as the native implementation.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				// The delegate is created once and kept in a static field, so it stays reachable
				// while native code may still call it.
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUserDefinedSymbologyId_Ljava_lang_String_));
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// native_p0 is the incoming Java string. The shape (env pointer, this handle, one
			/// object handle, void return) is what _JniMarshal_PPL_V describes.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer is used because the argument reference belongs to the Java caller:
				// GetString copies the text and leaves the reference alive.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual property, so an override can intercept the value;
				// the base setter sends it back to Java.
				__this.UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// The descriptor "(Z)V" means one boolean parameter and a void return. The JNI code Z
			/// stands for Java boolean.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is stored by value as a JNI boolean. No reference is created, so
					// nothing needs releasing afterwards.
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Builds the setEnable callback delegate on first use. _JniMarshal_PPZ_V matches
			/// n_SetEnable_Z: env pointer, this handle and a bool in, nothing out.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable_Z));
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java calls to setEnable on a managed-backed instance arrive here and are forwarded
			/// to the virtual SetEnable.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			/// <summary>
			/// Follows the same pattern as SetEnable, for Java's
			/// setMicroPDFCode128EmulationEnable(boolean); the flag is passed on unchanged.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("setMicroPDFCode128EmulationEnable", "(Z)V", "GetSetMicroPDFCode128EmulationEnable_ZHandler")]
			public virtual unsafe void SetMicroPDFCode128EmulationEnable (bool p0)
			{
				const string __id = "setMicroPDFCode128EmulationEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Connector for the emulation setter; it caches its delegate the same way as the other
			/// connectors.
			/// </summary>
			static Delegate GetSetMicroPDFCode128EmulationEnable_ZHandler ()
			{
				if (cb_setMicroPDFCode128EmulationEnable_Z == null)
					cb_setMicroPDFCode128EmulationEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetMicroPDFCode128EmulationEnable_Z));
				return cb_setMicroPDFCode128EmulationEnable_Z;
			}

			/// <summary>
			/// Maps the Java this handle to the managed peer and forwards the flag to the virtual
			/// method.
			/// </summary>
			static void n_SetMicroPDFCode128EmulationEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.MicroPdf417 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.MicroPdf417> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetMicroPDFCode128EmulationEnable (p0);
			}

			/// <summary>
			/// Binds this wrapper to the JNI class "com/intermec/aidc/Symbology$MicroPdf417", where
			/// the $ marks a nested Java class. Every InstanceMethods call above resolves its id
			/// against this class, and because the field is static readonly, all instances share
			/// it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$MicroPdf417", typeof (MicroPdf417));

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$MicroPdf417$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417.Fid']/field[@name='CODE128_EMULATION']"
				[Register ("CODE128_EMULATION")]
				public const sbyte Code128Emulation = 69;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417.Fid']/field[@name='MICRO_PDF417_ACTIVATION']"
				[Register ("MICRO_PDF417_ACTIVATION")]
				public const sbyte MicroPdf417Activation = 66;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417.Fid']/field[@name='MICRO_PDF417_CODE_MARK']"
				[Register ("MICRO_PDF417_CODE_MARK")]
				public const sbyte MicroPdf417CodeMark = 73;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.MicroPdf417.Fid']/field[@name='MICRO_PDF417_UDSI']"
				[Register ("MICRO_PDF417_UDSI")]
				public const sbyte MicroPdf417Udsi = -63;


				// This member is explicitly defined in a "no-families" class

				internal static new IntPtr class_ref {
					get {
						// Returns the JNI handle of the Java Fid class held by _members. The new
						// modifier hides the inherited class_ref, so this type reports its own
						// class.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
			
				/// <summary>
				/// Hands this class's member table to the Java.Lang.Object base, so calls made by
				/// the base class use the Fid Java class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Together with ThresholdType, tells the base class which Java class and managed
				/// type this binding stands for.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used when the runtime wraps an existing Java Fid object. transfer says whether
				/// the new wrapper takes over javaReference or leaves it with the caller.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				/// <summary>
				/// Member table for "com/intermec/aidc/Symbology$MicroPdf417$Fid". Inside Fid it
				/// hides MicroPdf417's _members, so the overrides above refer to this nested class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$MicroPdf417$Fid", typeof (Fid));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Msi", DoNotGenerateAcw=true)]
		public partial class Msi : global::Java.Lang.Object {


			// This member is explicitly defined in a "no-families" class

			internal static new IntPtr class_ref {
				get {
					// The static _members table is declared further down, but static initializers
					// run before any member of the type is used, so it is set by the time this
					// runs.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
		
			/// <summary>
			/// Exposes the Msi member table to the base class for its own Java calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class handle that the base class uses for this binding.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports Msi as the managed type matched to that Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Msi object; ownership of javaReference follows transfer.
			/// </summary>
			protected Msi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Cached delegate for the getCodeMark callback; it stays null until
			/// GetGetCodeMarkHandler first runs.
			/// </summary>
			static Delegate cb_getCodeMark;

			/// <summary>
			/// Read-write property over Java getCodeMark/setCodeMark. Strings are marshalled as in
			/// UserDefinedSymbologyId: the getter takes over the returned local reference, and the
			/// setter creates one and deletes it in finally.
			/// </summary>
			public virtual unsafe string CodeMark {
				[global::Android.Runtime.RegisterAttribute ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.RegisterAttribute ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		
			/// <summary>
			/// Connector named in the CodeMark getter's Register attribute. _JniMarshal_PP_L fits
			/// n_GetCodeMark: env and this pointers in, an object handle out.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCodeMark));
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java calls to getCodeMark on a managed-backed Msi land here.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __ret = __this.CodeMark;
				// Turns the managed result into a new Java string local reference, which JNI
				// returns to the Java caller.
				return JNIEnv.NewString (__ret);
			}
			/// <summary>
			/// Cached setter callback. Being static, it is shared by every Msi instance.
			/// </summary>
			static Delegate cb_setCodeMark_Ljava_lang_String_;
		
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCodeMark_Ljava_lang_String_));
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the incoming Java string without releasing it, then assigns it through the
			/// virtual CodeMark property.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			/// <summary>
			/// Cached delegate for isEnabled. IsEnabled has only a getter, so no setter callback
			/// goes with it.
			/// </summary>
			static Delegate cb_isEnabled;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				// Java's isEnabled()Z is bound as a read-only property; writes go through the
				// separate SetEnable method.
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						// InvokeVirtualBooleanMethod returns a plain bool, so there is no
						// reference to release, unlike the string getters.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
						return __rm;
					} finally {
					}
				}
			}
		
			/// <summary>
			/// Builds the isEnabled callback on first use; _JniMarshal_PP_Z returns a bool.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabled));
				return cb_isEnabled;
			}

			/// <summary>
			/// Passes the virtual property's value straight back to Java; booleans need no
			/// conversion.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.IsEnabled;
				return __ret;
			}
			/// <summary>
			/// Cached delegate for isTransmitCheckDigitEnabled.
			/// </summary>
			static Delegate cb_isTransmitCheckDigitEnabled;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Read-only property over isTransmitCheckDigitEnabled()Z. Its counterpart by name
				// is the SetTransmitCheckDigitEnable method below, so reading and writing this
				// flag use different members.
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
						return __rm;
					} finally {
					}
				}
			}
		
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsTransmitCheckDigitEnabled));
				return cb_isTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Forwards Java calls to the virtual property, so an override decides the answer.
			/// </summary>
			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.IsTransmitCheckDigitEnabled;
				return __ret;
			}
			/// <summary>
			/// Cached getter callback for Length1. Length1, Length2 and Length3 each keep their own
			/// getter and setter fields.
			/// </summary>
			static Delegate cb_getLength1;

			/// <summary>
			/// Read-write int property over getLength1/setLength1. There is no range check here:
			/// any int, including 0 or a negative value, reaches Java as given.
			/// </summary>
			public virtual unsafe int Length1 {
				[global::Android.Runtime.RegisterAttribute ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						// InvokeVirtualInt32Method maps the Java int (descriptor I) directly to a
						// 32-bit C# int.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
						return __rm;
					} finally {
					}
				}
				// The descriptor "(I)V" means one int parameter and a void return.
				[global::Android.Runtime.RegisterAttribute ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					const string __id = "setLength1.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The int is copied by value into the argument slot; no JNI reference is
						// involved.
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}
		
			/// <summary>
			/// Connector for the Length1 getter; _JniMarshal_PP_I returns an int.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength1));
				return cb_getLength1;
			}

			/// <summary>
			/// Forwards Java getLength1 calls to the virtual property.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.Length1;
				return __ret;
			}
			/// <summary>
			/// Cached setter callback for Length1.
			/// </summary>
			static Delegate cb_setLength1_I;
		
			/// <summary>
			/// _JniMarshal_PPI_V takes two pointers and an int and returns nothing, matching
			/// n_SetLength1_I.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength1_I));
				return cb_setLength1_I;
			}

			/// <summary>
			/// Java setLength1 calls on a managed-backed instance arrive here.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length1 = p0;
			}
			/// <summary>
			/// Cached getter callback for Length2.
			/// </summary>
			static Delegate cb_getLength2;

			/// <summary>
			/// Same shape as Length1, bound to getLength2/setLength2.
			/// </summary>
			public virtual unsafe int Length2 {
				[global::Android.Runtime.RegisterAttribute ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.RegisterAttribute ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					const string __id = "setLength2.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}
		
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength2));
				return cb_getLength2;
			}

			/// <summary>
			/// Forwards Java getLength2 calls to the virtual property.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.Length2;
				return __ret;
			}
			/// <summary>
			/// Cached setter callback for Length2.
			/// </summary>
			static Delegate cb_setLength2_I;
		
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength2_I));
				return cb_setLength2_I;
			}

			/// <summary>
			/// Forwards Java setLength2 calls to the virtual property.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length2 = p0;
			}
			/// <summary>
			/// Cached getter callback for Length3.
			/// </summary>
			static Delegate cb_getLength3;

			/// <summary>
			/// Same shape as Length1, bound to the ids "getLength3.()I" and "setLength3.(I)V".
			/// </summary>
			public virtual unsafe int Length3 {
				[global::Android.Runtime.RegisterAttribute ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.RegisterAttribute ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}
		
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLength3));
				return cb_getLength3;
			}

			/// <summary>
			/// Forwards Java getLength3 calls to the virtual property.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.Length3;
				return __ret;
			}
			static Delegate cb_setLength3_I;
		
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLength3_I));
				return cb_setLength3_I;
			}

			/// <summary>
			/// Forwards Java setLength3 calls to the virtual property.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length3 = p0;
			}
			/// <summary>
			/// Msi's cached getter callback for UserDefinedSymbologyId, separate from any field of
			/// the same name in MicroPdf417.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;

			/// <summary>
			/// Marshals the same way as MicroPdf417's property of this name, but calls through
			/// Msi's _members, so it reaches the Java Symbology$Msi method.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.RegisterAttribute ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [0];
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.RegisterAttribute ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		
			/// <summary>
			/// Wraps n_GetUserDefinedSymbologyId the first time Java needs it.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserDefinedSymbologyId));
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Converts the managed value into a new Java string local reference for the Java
			/// caller.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __ret = __this.UserDefinedSymbologyId;
				return JNIEnv.NewString (__ret);
			}
			/// <summary>
			/// Cached setter callback for UserDefinedSymbologyId.
			/// </summary>
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUserDefinedSymbologyId_Ljava_lang_String_));
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string argument without taking ownership, then assigns it through
			/// the virtual property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// Cached delegate for getLengthMode.
			/// </summary>
			static Delegate cb_getLengthMode;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// The int result is returned as is; this wrapper gives its values no meaning.
				// SetLengthMode is its counterpart by name.
				const string __id = "getLengthMode.()I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		
			/// <summary>
			/// Connector for getLengthMode; it returns the same cached delegate on every call after
			/// the first.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLengthMode));
				return cb_getLengthMode;
			}

			/// <summary>
			/// Forwards to the virtual GetLengthMode, so an override answers Java callers.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetLengthMode ();
				return __ret;
			}
			/// <summary>
			/// Cached delegate for getVerifyCheckDigit.
			/// </summary>
			static Delegate cb_getVerifyCheckDigit;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				// Reads an int setting, not a bool, and returns it without mapping it to named
				// values.
				const string __id = "getVerifyCheckDigit.()I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit == null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVerifyCheckDigit));
				return cb_getVerifyCheckDigit;
			}

			/// <summary>
			/// Forwards Java getVerifyCheckDigit calls to the virtual method.
			/// </summary>
			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetVerifyCheckDigit ();
				return __ret;
			}
			/// <summary>
			/// Msi's cached setEnable callback, separate from MicroPdf417's.
			/// </summary>
			static Delegate cb_setEnable_Z;

			/// <summary>
			/// Counterpart by name of the get-only IsEnabled property. Writes go through this
			/// method because that property has no setter.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Builds the setEnable callback once per process.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable_Z));
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java setEnable calls on a managed-backed Msi arrive here.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
			/// <summary>
			/// Cached delegate for setLengthMode.
			/// </summary>
			static Delegate cb_setLengthMode_I;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// Any int is passed to Java unchecked.
				const string __id = "setLengthMode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// _JniMarshal_PPI_V matches n_SetLengthMode_I's parameters: two pointers and an int.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLengthMode_I));
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Forwards the Java argument to the virtual SetLengthMode.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}
			/// <summary>
			/// Cached delegate for setTransmitCheckDigitEnable.
			/// </summary>
			static Delegate cb_setTransmitCheckDigitEnable_Z;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// Counterpart by name of the read-only IsTransmitCheckDigitEnabled property; the
				// flag goes to Java by value.
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Builds the setTransmitCheckDigitEnable callback on first use.
			/// </summary>
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetTransmitCheckDigitEnable_Z));
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Forwards the flag from Java to the virtual method.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}
			/// <summary>
			/// Cached delegate for setVerifyCheckDigit.
			/// </summary>
			static Delegate cb_setVerifyCheckDigit_I;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi']/method[@name='setVerifyCheckDigit' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
			public virtual unsafe void SetVerifyCheckDigit (int p0)
			{
				// Counterpart by name of GetVerifyCheckDigit; the int is passed on unchecked.
				const string __id = "setVerifyCheckDigit.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Builds the setVerifyCheckDigit callback on first use.
			/// </summary>
			static Delegate GetSetVerifyCheckDigit_IHandler ()
			{
				if (cb_setVerifyCheckDigit_I == null)
					cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetVerifyCheckDigit_I));
				return cb_setVerifyCheckDigit_I;
			}

			/// <summary>
			/// Forwards the Java argument to the virtual SetVerifyCheckDigit.
			/// </summary>
			static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Msi __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Msi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetVerifyCheckDigit (p0);
			}

			/// <summary>
			/// Member table for "com/intermec/aidc/Symbology$Msi". Every id string in Msi resolves
			/// against this class, and it also backs class_ref, JniPeerMembers and ThresholdClass
			/// above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Msi", typeof (Msi));

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Msi$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='CHECK_DIGIT_TRANSMISSION']"
				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = 84;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='CHECK_DIGIT_VERIFICATION']"
				[Register ("CHECK_DIGIT_VERIFICATION")]
				public const sbyte CheckDigitVerification = 76;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='LENGTH_1']"
				[Register ("LENGTH_1")]
				public const sbyte Length1 = 80;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='LENGTH_2']"
				[Register ("LENGTH_2")]
				public const sbyte Length2 = 81;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='LENGTH_3']"
				[Register ("LENGTH_3")]
				public const sbyte Length3 = 82;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='LENGTH_MODE']"
				[Register ("LENGTH_MODE")]
				public const sbyte LengthMode = 83;
			
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Msi.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -64;

				// This member is explicitly defined in a "no-families" class

				internal static new IntPtr class_ref {
					get {
						// Returns the JNI class handle held by the _members table in scope. The
						// new modifier hides the base class_ref, so this nested type reports its
						// own handle.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
			}
		}
	}
}
