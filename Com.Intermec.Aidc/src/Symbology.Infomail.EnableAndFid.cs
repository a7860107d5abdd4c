/*
 * Binds part of the Java class com/intermec/aidc/Symbology$Infomail to C#: a
 * UserDefinedSymbologyId string property, a SetEnable switch, and a nested Fid class whose three
 * sbyte constants are registered under the Java field names ACTIVATION, CODE_MARK and UDSI. Calls
 * from C# are forwarded to the Java object through the static _members table, which finds each
 * method by the Java name and signature in its __id. Calls from Java come back the other way. Each
 * Register attribute names a Get...Handler connector that returns a cached delegate, and the
 * delegate's n_ method calls the virtual C# member, so a managed override answers Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		public partial class Infomail : global::Java.Lang.Object
		{
			/// <summary>
			/// Lookup table for Symbology$Infomail, keyed by "name.signature" strings. If an __id
			/// below stops matching the Java method, the lookup fails when that member is called,
			/// not when the class loads.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Infomail", typeof (Symbology.Infomail));

			/// <summary>
			/// Builds the Java-callable delegate only on the first request and keeps it in a static
			/// field, so it is never collected while native code may still call it.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Runs when Java calls getUserDefinedSymbologyId. It wraps the borrowed handle without
			/// taking ownership, reads the virtual property so that an override supplies the value,
			/// and returns the result as a new Java local string reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Infomail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Infomail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// The incoming Java string is copied into a C# string while native_value stays owned
			/// by the Java caller, then it is assigned through the virtual setter.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
			{
				global::Com.Intermec.Aidc.Symbology.Infomail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Infomail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = value;
			}

			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef makes GetString delete the returned local reference
						// after copying the text, so repeated reads do not pile up local
						// references.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
				
					// Creates a Java local reference for the value. The finally below deletes it
					// even when the Java setter throws; without that, each assignment would leak
					// one local reference.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// The one-slot argument block lives on the stack and is valid only for
						// this call, which is why the member is unsafe.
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

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Infomail __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Infomail> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// For an instance of a managed subclass, this call goes non-virtually to the Java
				// setEnable, so an override that calls base.SetEnable does not loop back through
				// Java into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Infomail.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Infomail$Fid", DoNotGenerateAcw = true)]
			public class Fid : global::Java.Lang.Object
			{
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Infomail.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = unchecked ((sbyte) 64);
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Infomail.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = unchecked ((sbyte) 72);
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Infomail.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = unchecked ((sbyte) -64);

				/// <summary>
				/// Inside Fid, the name _members refers to Fid's own table, which shadows
				/// Infomail's table of the same name, so this is the handle of
				/// Symbology$Infomail$Fid.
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
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Infomail$Fid", typeof (Symbology.Infomail.Fid));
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
				/// Wraps an existing Java object handle, and transfer decides whether this wrapper
				/// owns the reference. Fid's constants are C# consts, so they are copied into
				/// calling code and need no instance.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

		}
	}
}
