/*
 * Binds a nested Java type whose settings are mostly strings: code marks, user-defined symbology
 * ids for Code128 and GS1_128, and FNC1 conversion, plus a read-only bool for ISBT concatenation.
 * Each property accessor calls the matching Java method through _members by name and JNI
 * signature, converting between Java and C# strings. For each Java method there is a static
 * delegate slot, a handler factory named in the Register attribute and an n_ callback. Together
 * they carry calls from Java back into the virtual property, so managed overrides take effect.
 * DeviceId differs: it reads and writes a Java field directly instead of calling a method.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		[global::Android.Runtime.RegisterAttribute ("com/intermec/aidc/Symbology$Code128", DoNotGenerateAcw = true)]
		public partial class Code128 : global::Java.Lang.Object
		{
			/// <summary>
			/// Works on the Java instance field deviceId rather than a getter or setter.
			/// GetObjectValue returns a local reference, which GetString converts and then releases
			/// because of TransferLocalRef.
			/// </summary>
			[global::Android.Runtime.Register ("deviceId")]
			protected string DeviceId {
				get {
					const string __id = "deviceId.Ljava/lang/String;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "deviceId.Ljava/lang/String;";
					// NewString creates a local reference for value. The finally deletes it even
					// when SetValue throws, so repeated writes do not pile up local references.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// The id must name both the field and its type, Ljava/lang/String;, or the
						// field lookup fails.
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Returns the raw JNI class handle of the Java class that this wrapper's _members
			/// table describes.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// These overrides expose the same _members table to the base class, so inherited
			/// member access resolves against this Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java reference; transfer says whether this
			/// wrapper takes ownership of it.
			/// </summary>
			protected Code128 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Stays null until the handler factory first runs, then holds the delegate for every
			/// later request.
			/// </summary>
			static Delegate cb_getCode128CodeMark;
#pragma warning disable 0169
			/// <summary>
			/// The runtime looks up this factory by the name in the getter's Register attribute.
			/// The _JniMarshal_PP_L cast sets the native shape: env and object pointers in, one
			/// object reference out.
			/// </summary>
			static Delegate GetGetCode128CodeMarkHandler ()
			{
				if (cb_getCode128CodeMark == null)
					cb_getCode128CodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCode128CodeMark);
				return cb_getCode128CodeMark;
			}

			/// <summary>
			/// Resolves the managed peer without taking ownership of native__this, then reads the
			/// virtual property so a managed override supplies the value. NewString hands Java a
			/// new string reference as the return value.
			/// </summary>
			static IntPtr n_GetCode128CodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Code128CodeMark);
			}
#pragma warning restore 0169

			static Delegate cb_setCode128CodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPL_V takes one reference argument and returns nothing, matching the
			/// setter's (Ljava/lang/String;)V signature.
			/// </summary>
			static Delegate GetSetCode128CodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCode128CodeMark_Ljava_lang_String_ == null)
					cb_setCode128CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCode128CodeMark_Ljava_lang_String_);
				return cb_setCode128CodeMark_Ljava_lang_String_;
			}

			static void n_SetCode128CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer is used because the argument reference belongs to the Java caller;
				// it is copied to a C# string without being released here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Code128CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter passes null arguments because getCode128CodeMark takes none, and
			/// TransferLocalRef makes GetString release the returned reference after copying it.
			/// The setter turns value into a Java string and passes it in a one-slot stack array.
			/// It then deletes that reference in the finally, whether or not the call throws.
			/// </summary>
			public virtual unsafe string Code128CodeMark {
				[global::Android.Runtime.Register ("getCode128CodeMark", "()Ljava/lang/String;", "GetGetCode128CodeMarkHandler")]
				get {
					const string __id = "getCode128CodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCode128CodeMark", "(Ljava/lang/String;)V", "GetSetCode128CodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCode128CodeMark.(Ljava/lang/String;)V";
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

			/// <summary>
			/// The handler trio and property below repeat the Code128CodeMark pattern for
			/// getCode128UserDefinedSymbologyId and its setter. Only the names in the ids and
			/// Register attributes differ.
			/// </summary>
			static Delegate cb_getCode128UserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetCode128UserDefinedSymbologyIdHandler ()
			{
				if (cb_getCode128UserDefinedSymbologyId == null)
					cb_getCode128UserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCode128UserDefinedSymbologyId);
				return cb_getCode128UserDefinedSymbologyId;
			}

			static IntPtr n_GetCode128UserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// As in the code-mark callback, the value is returned to Java as a newly created
				// string reference.
				return JNIEnv.NewString (__this.Code128UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			static Delegate cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCode128UserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCode128UserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setCode128UserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetCode128UserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Code128UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Mirrors Code128CodeMark: the getter releases its local reference through
			/// TransferLocalRef, and the setter releases its own through DeleteLocalRef in the
			/// finally.
			/// </summary>
			public virtual unsafe string Code128UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getCode128UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetCode128UserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getCode128UserDefinedSymbologyId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCode128UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetCode128UserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCode128UserDefinedSymbologyId.(Ljava/lang/String;)V";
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

			/// <summary>
			/// Same pattern for getFnc1Conversion and setFnc1Conversion. The string content is
			/// neither checked nor converted on the managed side.
			/// </summary>
			static Delegate cb_getFnc1Conversion;
#pragma warning disable 0169
			static Delegate GetGetFnc1ConversionHandler ()
			{
				if (cb_getFnc1Conversion == null)
					cb_getFnc1Conversion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFnc1Conversion);
				return cb_getFnc1Conversion;
			}

			static IntPtr n_GetFnc1Conversion (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Fnc1Conversion);
			}
#pragma warning restore 0169

			static Delegate cb_setFnc1Conversion_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetFnc1Conversion_Ljava_lang_String_Handler ()
			{
				if (cb_setFnc1Conversion_Ljava_lang_String_ == null)
					cb_setFnc1Conversion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFnc1Conversion_Ljava_lang_String_);
				return cb_setFnc1Conversion_Ljava_lang_String_;
			}

			static void n_SetFnc1Conversion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Fnc1Conversion = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// This property is virtual, so a subclass override is what Java reaches through
			/// n_GetFnc1Conversion and n_SetFnc1Conversion_Ljava_lang_String_.
			/// </summary>
			public virtual unsafe string Fnc1Conversion {
				[global::Android.Runtime.Register ("getFnc1Conversion", "()Ljava/lang/String;", "GetGetFnc1ConversionHandler")]
				get {
					const string __id = "getFnc1Conversion.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setFnc1Conversion", "(Ljava/lang/String;)V", "GetSetFnc1Conversion_Ljava_lang_String_Handler")]
				set {
					const string __id = "setFnc1Conversion.(Ljava/lang/String;)V";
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

			/// <summary>
			/// Same pattern again for the GS1_128 code mark. The underscore in GS1_128 is part of
			/// the Java method names, so it appears unchanged in the ids, delegate fields and n_
			/// callbacks.
			/// </summary>
			static Delegate cb_getGS1_128CodeMark;
#pragma warning disable 0169
			static Delegate GetGetGS1_128CodeMarkHandler ()
			{
				if (cb_getGS1_128CodeMark == null)
					cb_getGS1_128CodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGS1_128CodeMark);
				return cb_getGS1_128CodeMark;
			}

			static IntPtr n_GetGS1_128CodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GS1_128CodeMark);
			}
#pragma warning restore 0169

			static Delegate cb_setGS1_128CodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetGS1_128CodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setGS1_128CodeMark_Ljava_lang_String_ == null)
					cb_setGS1_128CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGS1_128CodeMark_Ljava_lang_String_);
				return cb_setGS1_128CodeMark_Ljava_lang_String_;
			}

			static void n_SetGS1_128CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GS1_128CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Serves both the Java getGS1_128CodeMark and setGS1_128CodeMark calls made from C#
			/// and the n_ callbacks, which read and assign this same property.
			/// </summary>
			public virtual unsafe string GS1_128CodeMark {
				[global::Android.Runtime.Register ("getGS1_128CodeMark", "()Ljava/lang/String;", "GetGetGS1_128CodeMarkHandler")]
				get {
					const string __id = "getGS1_128CodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setGS1_128CodeMark", "(Ljava/lang/String;)V", "GetSetGS1_128CodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setGS1_128CodeMark.(Ljava/lang/String;)V";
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

			/// <summary>
			/// The last string property in this pattern, for the GS1_128 user-defined symbology id.
			/// </summary>
			static Delegate cb_getGS1_128UserDefinedSymbologyId;
#pragma warning disable 0169
			static Delegate GetGetGS1_128UserDefinedSymbologyIdHandler ()
			{
				if (cb_getGS1_128UserDefinedSymbologyId == null)
					cb_getGS1_128UserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGS1_128UserDefinedSymbologyId);
				return cb_getGS1_128UserDefinedSymbologyId;
			}

			static IntPtr n_GetGS1_128UserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GS1_128UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			static Delegate cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetGS1_128UserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGS1_128UserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setGS1_128UserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetGS1_128UserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GS1_128UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// As with the other string properties, the getter and setter each make exactly one JNI
			/// call and clean up the string reference they handle.
			/// </summary>
			public virtual unsafe string GS1_128UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getGS1_128UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetGS1_128UserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getGS1_128UserDefinedSymbologyId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setGS1_128UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetGS1_128UserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setGS1_128UserDefinedSymbologyId.(Ljava/lang/String;)V";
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

			/// <summary>
			/// The _JniMarshal_PP_Z cast declares a boolean (Z) result and no arguments beyond the
			/// env and object pointers.
			/// </summary>
			static Delegate cb_isConcatenateISBTCodesEnabled;
#pragma warning disable 0169
			static Delegate GetIsConcatenateISBTCodesEnabledHandler ()
			{
				if (cb_isConcatenateISBTCodesEnabled == null)
					cb_isConcatenateISBTCodesEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConcatenateISBTCodesEnabled);
				return cb_isConcatenateISBTCodesEnabled;
			}

			/// <summary>
			/// Returns the managed bool directly; unlike the string callbacks, there is no Java
			/// object to create or release.
			/// </summary>
			static bool n_IsConcatenateISBTCodesEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsConcatenateISBTCodesEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Only a getter is bound here, so the property is read-only from C#. The ()Z signature
			/// means no arguments and a boolean result. InvokeVirtualBooleanMethod returns the
			/// value directly, so there is no reference to clean up.
			/// </summary>
			public virtual unsafe bool IsConcatenateISBTCodesEnabled {
				[global::Android.Runtime.Register ("isConcatenateISBTCodesEnabled", "()Z", "GetIsConcatenateISBTCodesEnabledHandler")]
				get {
					const string __id = "isConcatenateISBTCodesEnabled.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// More delegate slots of the same caching kind. Their names follow cb_ plus the Java
			/// method name, with a suffix for the argument: _I for an int, _Z for a boolean and
			/// none when there is no argument. For example, cb_setLength1_I pairs with a setLength1
			/// that takes one int.
			/// </summary>
			static Delegate cb_isEnabled;
			static Delegate cb_isGS1_128Enabled;
			static Delegate cb_isGS1_128IdentifierEnabled;
			static Delegate cb_isGTINcompliantEnabled;
			static Delegate cb_isISBT128Enabled;
			static Delegate cb_getLength1;
			static Delegate cb_setLength1_I;
			static Delegate cb_getLength2;
			static Delegate cb_setLength2_I;
			static Delegate cb_getLength3;
			static Delegate cb_setLength3_I;
			static Delegate cb_getISBTConcatTrans;
			static Delegate cb_getLengthMode;
			static Delegate cb_getReaderTolerance;
			static Delegate cb_getReadingRange;
			static Delegate cb_getUnconventionalGS1With128;
			static Delegate cb_getVerifyCheckDigit;
			static Delegate cb_setConcatenateISBTCodesEnable_Z;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setGS1_128Enable_Z;
			static Delegate cb_setGS1_128IdentifierEnable_Z;
			static Delegate cb_setGTINcompliantEnable_Z;
			static Delegate cb_setISBT128Enable_Z;
			static Delegate cb_setISBTConcatTrans_I;
			static Delegate cb_setLengthMode_I;
			static Delegate cb_setReaderTolerance_I;
			static Delegate cb_setReadingRange_I;
			static Delegate cb_setUnconventionalGS1With128_I;
			static Delegate cb_setVerifyCheckDigit_I;
		}
	}
}
