/*
 * Binds the Java HanXin symbology class so managed code can get and set its code mark and
 * user-defined symbology ID, read whether it is enabled, and switch it on or off. Managed-to-Java
 * calls go through the static _members table, which resolves each Java method from a
 * "name.signature" key and invokes it on the wrapped object. Java-to-managed calls go the other
 * way, through static n_ methods. Their delegates are created on demand by the connector methods
 * named in the Register attributes and kept in static fields. String values cross as JNI local
 * references that are freed once copied.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$HanXin", DoNotGenerateAcw=true)]
		public class HanXin : global::Java.Lang.Object {
			/// <summary>
			/// Resolves the Java class by its JNI name and is shared by every HanXin wrapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$HanXin", typeof (global::Com.Intermec.Aidc.Symbology.HanXin));

			/// <summary>
			/// Returns the JNI handle of the Java class held by the peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members report this binding's own Java class and managed type, which
			/// lets the base class tell this bound type from a managed subclass of it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime entry for wrapping an existing Java HanXin object; transfer decides who owns
			/// javaReference.
			/// </summary>
			protected HanXin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$HanXin$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -64;
				/// <summary>
				/// Fid holds only constants; its peer table exists so the type can be wrapped like
				/// any other Java object.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$HanXin$Fid", typeof (global::Com.Intermec.Aidc.Symbology.HanXin.Fid));

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin']/method[@name='getCodeMark' and count(parameter)=0]"
			public virtual unsafe string CodeMark {
				// The connector name links this getter to GetGetCodeMarkHandler when a subclass
				// overrides it.
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";

					// Returns a JniObjectReference to a Java string, which is still a local
					// reference at this point.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands that reference to GetString, which releases it after
					// copying.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";

					// New local reference, owned by this setter until the finally block.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Wraps the string handle as the single JNI argument of setCodeMark.
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs even if the Java call throws, so the local reference never leaks.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate cb_getCodeMark;
			#pragma warning disable 0169
			/// <summary>
			/// Builds the getCodeMark callback delegate once and returns the same instance on later
			/// requests.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// The Java caller keeps ownership of native__this, hence DoNotTransfer.
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString gives Java a fresh reference to a copy of the managed value.
				return JNIEnv.NewString (__this.CodeMark);
			}
			#pragma warning restore 0169

			static Delegate cb_setCodeMark_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the incoming Java string without owning it and assigns it through the virtual
			/// CodeMark setter, so any override receives it.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";

					// isEnabled returns a JNI boolean that maps straight to bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for isEnabled; it stays null until the connector first runs.
			/// </summary>
			static Delegate cb_isEnabled;
			#pragma warning disable 0169
			/// <summary>
			/// Connector for isEnabled overrides; there is no matching setter, because SetEnable is
			/// separate.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed wrapper for the Java object, so an override of IsEnabled
				// answers the Java call.
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";

					// getUserDefinedSymbologyId follows the CodeMark getter: a local reference
					// comes in, a .NET string goes out, and GetString frees the reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";

					// Converts the managed value to a Java string for setUserDefinedSymbologyId;
					// it is freed below after the call.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate cb_getUserDefinedSymbologyId;
			#pragma warning disable 0169
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cache for the setUserDefinedSymbologyId delegate, filled by the connector below.
			/// </summary>
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for setUserDefinedSymbologyId: wrap the object, copy the
			/// string, then assign it through the property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
			#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.HanXin']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// A bool argument is passed by value, so this method holds no reference and needs
				// no cleanup.
				const string __id = "setEnable.(Z)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Filled on the first connector call and reused afterwards.
			/// </summary>
			static Delegate cb_setEnable_Z;
			#pragma warning disable 0169
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Forwards a Java setEnable call to the managed SetEnable, which may be overridden.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.HanXin __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.HanXin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
			#pragma warning restore 0169
		}
	}
}
