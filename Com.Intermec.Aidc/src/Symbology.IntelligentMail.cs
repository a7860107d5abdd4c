/*
 * Binds the Java class com/intermec/aidc/Symbology$IntelligentMail to C#: a CodeMark string, a
 * read-only IsEnabled flag, a UserDefinedSymbologyId string, a SetEnable switch, and a nested Fid
 * class with three sbyte constants registered as ACTIVATION, CODE_MARK and UDSI. Every read and
 * write from C# is forwarded to the Java object through the static _members table, and nothing is
 * cached on the C# side, so each access sees the current Java value. Calls from Java run the other
 * way. Each Register attribute names a Get...Handler connector that lazily creates a delegate and
 * stores it in a cb_ field. That delegate's n_ method finds the C# wrapper and calls the virtual
 * member, so a managed override answers Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.IntelligentMail']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$IntelligentMail", DoNotGenerateAcw = true)]
		public class IntelligentMail : global::Java.Lang.Object
		{
			/// <summary>
			/// Delegate cache for the getCodeMark callback, filled on first request by
			/// GetGetCodeMarkHandler. The static field keeps the delegate reachable for as long as
			/// native code may call it.
			/// </summary>
			static Delegate cb_getCodeMark;
			
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			
			/// <summary>
			/// There is only a getter callback for isEnabled, because IsEnabled has no setter in
			/// this binding; the flag is changed through SetEnable.
			/// </summary>
			static Delegate cb_isEnabled;
			
			static Delegate cb_getUserDefinedSymbologyId;
			
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;

			static Delegate cb_setEnable_Z;
			/// <summary>
			/// The JNI class path must match the Java class exactly, with $ before the nested class
			/// name, or every method lookup made through this table fails.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$IntelligentMail", typeof (Symbology.IntelligentMail));
			/// <summary>
			/// Raw JNI class handle from the same table; new hides the Java.Lang.Object member of
			/// the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and C# type this binding
			/// belongs to, which lets the base object tell an exact IntelligentMail wrapper from a
			/// managed subclass.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap a Java object that already exists; transfer says whether this wrapper
			/// takes over the handle or only borrows it.
			/// </summary>
			protected IntelligentMail (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java gets its getCodeMark result here: the virtual CodeMark is read, so an override
			/// applies, and it is returned as a new Java local string reference.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}

			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// DoNotTransfer leaves native_value owned by the Java caller; only its text is copied
			/// before the virtual setter runs.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = value;
			}

			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef hands the returned reference to GetString, which frees
						// it after copying the characters.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
				
					// The Java copy of the value is a local reference. The finally deletes it on
					// both the normal and the throwing path, so repeated sets do not exhaust the
					// local reference table.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// The single argument slot is stack memory that lasts only for this call;
						// the pointer must not be kept past it.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// When this is a managed subclass, the call is made non-virtually on this
						// Java class, so base.CodeMark from an override does not re-enter the
						// override through Java.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// JNI booleans arrive and leave as C# bool, so this callback needs no conversion and
			/// no reference handling.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			public virtual unsafe bool IsEnabled {
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
				
					try {
						// Returns the Java boolean directly; no local reference is created, so
						// nothing has to be freed afterward.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Works the same way as n_GetCodeMark but for getUserDefinedSymbologyId; the two
			/// string properties share no state on the C# side.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = value;
			}

			/// <summary>
			/// Each get or set is a separate JNI round trip to the Java object, so reading right
			/// after writing returns whatever Java stored, not necessarily the value passed in.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
				
					// Same create-then-delete pattern as the CodeMark setter: the local reference
					// made here is released in the finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java's setEnable(boolean) lands here and is passed straight to the virtual
			/// SetEnable, so a subclass override sees it.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.IntelligentMail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.IntelligentMail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			/// <summary>
			/// (Z)V is the JNI signature for one boolean argument and a void return.
			/// </summary>
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The bool is packed into one JniArgumentValue and passed by value, so no
				// reference is created and no cleanup is needed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.IntelligentMail.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$IntelligentMail$Fid", DoNotGenerateAcw = true)]
			public class Fid : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.IntelligentMail.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = unchecked ((sbyte) 64);
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.IntelligentMail.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = unchecked ((sbyte) 72);
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.IntelligentMail.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = unchecked ((sbyte) -64);

				/// <summary>
				/// Inside Fid, _members resolves to Fid's own table, so this returns the
				/// Symbology$IntelligentMail$Fid class handle and not the outer class's.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}
				/// <summary>
				/// Fid's table; it shadows IntelligentMail's _members for all code inside Fid.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$IntelligentMail$Fid", typeof (Symbology.IntelligentMail.Fid));
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				protected override global::System.IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Fid's constants are compile-time consts, copied into the code that uses them, so
				/// reading them needs neither an instance nor a JNI call.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

		}
	}
}
