/*
 * Exposes the QR code settings of a Java object to managed code through JNI. Each managed property
 * or method calls the matching Java method through the shared static _members table, which finds
 * the method by a "name.(signature)" key. In the other direction, each Java method has a static n_
 * callback that finds the managed peer of the Java object and forwards to the virtual member, so a
 * managed override answers calls that arrive from Java. The nested Fid and ReverseVideoType
 * classes hold constant values, and each has its own _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	public partial class Symbology
	{
		public partial class QrCode : global::Java.Lang.Object
		{
			/// <summary>
			/// Binding table for the named Java class. Every call made by QrCode looks up its JNI
			/// method IDs here. The type argument records which managed type mirrors that Java
			/// class exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$QrCode", typeof (global::Com.Intermec.Aidc.Symbology.QrCode));

			/// <summary>
			/// Creates the delegate for Java's setReverseVideo(int) on the first request and keeps
			/// it in a static field, so later requests reuse the same wrapper.
			/// </summary>
			private static Delegate GetSetReverseVideo_IHandler ()
			{
				if (cb_setReverseVideo_I == null)
					cb_setReverseVideo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReverseVideo_I);
				return cb_setReverseVideo_I;
			}

			/// <summary>
			/// Native entry point for setReverseVideo. DoNotTransfer leaves the this-reference
			/// owned by the JNI caller. The int arrives as a plain value, so it needs no conversion
			/// before it is assigned through the virtual property.
			/// </summary>
			static void n_SetReverseVideo_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ReverseVideo = p0;
			}

			/// <summary>
			/// The int passes to and from Java unchanged. No range check happens on this side.
			/// </summary>
			public virtual unsafe int ReverseVideo {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='getReverseVideo' and count(parameter)=0]"
				[Register ("getReverseVideo", "()I", "GetGetReverseVideoHandler")]
				get {
					// A null argument pointer is used because getReverseVideo takes no parameters.
					// The "name.(signature)" key selects exactly this overload.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getReverseVideo.()I", this, null);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='setReverseVideo' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setReverseVideo", "(I)V", "GetSetReverseVideo_IHandler")]
				set {
					const string __id = "setReverseVideo.(I)V";
					// One stack slot for the single int parameter. Memory from stackalloc lasts
					// only until this setter returns, which is long enough because the array is
					// read only during the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Handler for the Java getter of the user-defined symbology ID. Like the other
			/// handlers, it builds its delegate once and then returns the cached one.
			/// </summary>
			private static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a new local reference, which goes back to Java as the method
				// result.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			private static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer because the string argument's reference belongs to the Java caller
				// and must not be released here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// With TransferLocalRef, GetString releases the local reference returned by
					// Java once the text has been copied into a managed string. This keeps
					// repeated reads from piling up local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Creates a Java string local reference that this setter owns and must
					// release.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Runs in finally, so the local reference is freed even when the Java
						// setter throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Delegate for Java's setEnable(boolean). The Z in these names is the JNI type code
			/// for boolean.
			/// </summary>
			private static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual SetEnable, so a managed override receives calls that
				// come from Java.
				__this.SetEnable (p0);
			}

			/// <summary>
			/// The bool is wrapped as a single JNI boolean argument. The call returns nothing, so
			/// an exception thrown by the Java method is the only failure signal.
			/// </summary>
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			private static Delegate GetSetStructuredAppendEnable_ZHandler ()
			{
				if (cb_setStructuredAppendEnable_Z == null)
					cb_setStructuredAppendEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStructuredAppendEnable_Z);
				return cb_setStructuredAppendEnable_Z;
			}

			/// <summary>
			/// Same forwarding pattern as n_SetEnable_Z, but for the structured-append flag.
			/// </summary>
			static void n_SetStructuredAppendEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendEnable (p0);
			}

			/// <summary>
			/// Same argument handling as SetEnable. Only the method key differs, and each flag
			/// setter resolves its own method ID through _members.
			/// </summary>
			[Register ("setStructuredAppendEnable", "(Z)V", "GetSetStructuredAppendEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendEnable (bool p0)
			{
				const string __id = "setStructuredAppendEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			private static Delegate GetSetStructuredAppendHeaderTransmissionEnable_ZHandler ()
			{
				if (cb_setStructuredAppendHeaderTransmissionEnable_Z == null)
					cb_setStructuredAppendHeaderTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStructuredAppendHeaderTransmissionEnable_Z);
				return cb_setStructuredAppendHeaderTransmissionEnable_Z;
			}

			static void n_SetStructuredAppendHeaderTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.QrCode __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.QrCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendHeaderTransmissionEnable (p0);
			}

			/// <summary>
			/// A separate Java method from SetStructuredAppendEnable. This code sets each of the
			/// two flags on its own and imposes no order between them.
			/// </summary>
			[Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendHeaderTransmissionEnable (bool p0)
			{
				const string __id = "setStructuredAppendHeaderTransmissionEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$QrCode$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object
			{
				/// <summary>
				/// JNI class handle of Fid. Inside Fid, the name _members refers to Fid's own
				/// table, not to QrCode's.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Lets base-class code reach this class's binding table from any instance.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					// Java class handle for the exact binding type, taken from the same table.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used by the runtime to wrap an existing Java Fid object. The transfer argument
				/// says whether the wrapper takes over the given reference.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Declared below the members that read it. It is still set by static
				/// initialization before any of those members can read it.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/intermec/aidc/Symbology$QrCode$Fid", typeof (global::Com.Intermec.Aidc.Symbology.QrCode.Fid));

				/// <summary>
				/// Compile-time sbyte constants that stand for Java byte fields, so a caller's code
				/// holds the number itself. Register maps each one to its Java field name.
				/// </summary>
				[global::Android.Runtime.Register ("ACTIVATION")] public const sbyte Activation = 64;
				[global::Android.Runtime.Register ("CODE_MARK")] public const sbyte CodeMark = 72;
				[global::Android.Runtime.Register ("INVERSE_VIDEO")] public const sbyte InverseVideo = 66;
				[global::Android.Runtime.Register ("STRUCTURED_APPEND")] public const sbyte StructuredAppend = 69;
				[global::Android.Runtime.Register ("STRUCTURED_APPEND_HEADER_TRANSMISSION")] public const sbyte StructuredAppendHeaderTransmission = 70;
				/// <summary>
				/// Udsi is the only negative value. Because sbyte is signed, widening it to int
				/// gives -64, not a number above 127.
				/// </summary>
				[global::Android.Runtime.Register ("UDSI")] public const sbyte Udsi = -64;
			}

			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$QrCode$ReverseVideoType", DoNotGenerateAcw=true)]
			public partial class ReverseVideoType : global::Java.Lang.Object
			{
				/// <summary>
				/// JNI class handle of ReverseVideoType, read from its own _members table.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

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
				/// Runtime constructor for wrapping an existing Java ReverseVideoType object.
				/// </summary>
				protected ReverseVideoType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/intermec/aidc/Symbology$QrCode$ReverseVideoType", typeof (global::Com.Intermec.Aidc.Symbology.QrCode.ReverseVideoType));

				/// <summary>
				/// Plain int constants 0, 1 and 2. Because they are ints and not an enum, the
				/// compiler does not check them against other ints.
				/// </summary>
				[global::Android.Runtime.Register ("AUTOMATIC")] public const int Automatic = 2;
				[global::Android.Runtime.Register ("INVERSE")] public const int Inverse = 1;
				[global::Android.Runtime.Register ("NORMAL")] public const int Normal = 0;

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.QrCode.ReverseVideoType']/constructor[@name='Symbology.QrCode.ReverseVideoType' and count(parameter)=1 and parameter[1][@type='com.intermec.aidc.Symbology.QrCode']]"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$QrCode;)V", "")]
				public unsafe ReverseVideoType (global::Com.Intermec.Aidc.Symbology.QrCode __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Builds the constructor signature from the JNI name of the declaring type,
					// giving (Lcom/intermec/aidc/Symbology$QrCode;)V for this class. The one
					// parameter is the outer QrCode object.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// A non-zero handle means a Java peer is already attached, so no second Java
					// object is created.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null outer object is passed to Java as a null reference.
						__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// These three steps stay in this order. The Java object is started from
						// the runtime type, SetHandle then takes ownership of its local reference,
						// and FinishCreateInstance runs only after the managed object has its
						// handle.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps __self reachable until the Java calls are done, because __args
						// holds only its raw handle.
						global::System.GC.KeepAlive (__self);
					}
				}
			}
		}
	}
}
