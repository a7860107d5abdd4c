/*
 * Binds the Java class com/intermec/aidc/Symbology$Interleaved2Of5 to C#. It exposes CodeMark,
 * IsEnabled, IsTransmitCheckDigitEnabled, and the int properties Length1, Length2 and Length3,
 * each of which forwards every read and write to the Java object. Calls from C# go through the
 * static _members table, which looks up the Java method by the "name.signature" string in each
 * __id. Calls from Java come back through Get...Handler connectors: each one lazily builds a
 * delegate, caches it in a static cb_ field and hands it to the runtime. The delegate's n_ method
 * then locates the C# wrapper and calls the virtual member. The string properties create and free
 * JNI local references around each call, while the bool and int members pass plain values and hold
 * no references.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']"
		[global::Android.Runtime.Register("com/intermec/aidc/Symbology$Interleaved2Of5", DoNotGenerateAcw = true)]
		public partial class Interleaved2Of5 : global::Java.Lang.Object
		{
			/// <summary>
			/// Static delegate caches shared by all instances; each stays null until its connector
			/// is first asked for it, and the field then keeps the delegate alive.
			/// </summary>
			static Delegate cb_getCodeMark;
			
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			
			static Delegate cb_isEnabled;
			
			static Delegate cb_isTransmitCheckDigitEnabled;
			
			static Delegate cb_getLength1;
			
			static Delegate cb_setLength1_I;
			
			static Delegate cb_getLength2;
			
			static Delegate cb_setLength2_I;
			
			static Delegate cb_getLength3;
			
			static Delegate cb_setLength3_I;
			
			static Delegate cb_getUserDefinedSymbologyId;
			
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			
			static Delegate cb_getLengthMode;
			
			static Delegate cb_getReadingRange;
			
			static Delegate cb_getReadingTolerance;
			
			static Delegate cb_getVerifyCheckDigit;
			
			static Delegate cb_setEnable_Z;
			
			static Delegate cb_setLengthMode_I;
			
			static Delegate cb_setReadingRange_I;
			
			static Delegate cb_setReadingTolerance_I;
			
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			
			static Delegate cb_setVerifyCheckDigit_I;
			/// <summary>
			/// Raw JNI class handle for Symbology$Interleaved2Of5; new hides the inherited member
			/// of the same name.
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
			/// These report the Java class and C# type of this exact binding, so the base object
			/// can tell a plain wrapper from a managed subclass.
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
			/// Wraps an existing Java object; transfer decides whether the wrapper owns the handle
			/// or only borrows it.
			/// </summary>
			protected Interleaved2Of5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Reads the virtual CodeMark so an override answers Java, then returns it as a new
			/// local string reference that Java receives as the result.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}

			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// The Java string stays owned by the caller (DoNotTransfer); only its text is copied
			/// before assignment.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = value;
			}

			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// GetString with TransferLocalRef frees the returned local reference once
						// the text is copied.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
				
					// A local reference is created for the value and deleted in the finally even
					// if the Java setter throws, so repeated sets cannot leak references.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// For a managed subclass, the call is made non-virtually on this Java
						// class, so an override calling base does not come back into itself
						// through Java.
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
			/// The JNI boolean maps directly to C# bool, so the value goes back without conversion
			/// or cleanup.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			public virtual unsafe bool IsEnabled {
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Like isEnabled, isTransmitCheckDigitEnabled only has a getter callback; this binding
			/// offers no setter for it.
			/// </summary>
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsTransmitCheckDigitEnabled;
			}

			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				[global::Android.Runtime.Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
				
					try {
						// A fresh Java call on every read; the value is never cached here.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// A JNI int maps to a C# int, so the value from the virtual Length1 goes back to Java
			/// unchanged.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length1;
			}

			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// Java's setLength1(int) arrives here and is assigned through the virtual property, so
			/// an override sees every Java-side set.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length1 = p0;
			}

			public virtual unsafe int Length1 {
				[global::Android.Runtime.Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
				
					try {
						// InvokeVirtualInt32Method returns the Java int as is; no reference is
						// created, so none is freed.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					const string __id = "setLength1.(I)V";
				
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// For example, Length1 = 12 puts 12 in the single argument slot and calls
						// setLength1(I)V with 12. No range check happens here, so zero and
						// negative values reach Java unchanged, and as an int creates no local
						// reference, nothing is released afterward.
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Length2 repeats the Length1 handshake through its own cached delegate; setting one
			/// length does not touch the others on the C# side.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength2);
				return cb_getLength2;
			}

			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length2;
			}

			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength2_I);
				return cb_setLength2_I;
			}

			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length2 = p0;
			}

			public virtual unsafe int Length2 {
				[global::Android.Runtime.Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					// The __id must name setLength2 with signature (I)V exactly; a mismatch fails
					// only when this setter is first used.
					const string __id = "setLength2.(I)V";
				
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Length3 follows the same pattern: its own connector, its own cb_ field, and its own
			/// Java getter and setter.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength3);
				return cb_getLength3;
			}

			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length3;
			}

			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength3_I);
				return cb_setLength3_I;
			}

			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length3 = p0;
			}

			public virtual unsafe int Length3 {
				[global::Android.Runtime.Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
				
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
				
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// Each length is written with a separate JNI call, so setting all three
						// means three round trips, done in whatever order the caller chooses.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// The runtime calls this connector when Java's getUserDefinedSymbologyId must reach a
			/// managed override; the delegate is built once and reused on later requests.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}
		}
	}
}
