/*
 * Wraps a Java settings object through JNI: on/off flags for the object itself, check-digit
 * transmission and an unconventional stop, three integer lengths, a length mode, a code mark
 * string and a user-defined identifier string. Each .NET getter, setter or method builds a
 * name-plus-signature key, resolves it in the static _members table and invokes the Java method on
 * this instance's peer. For calls in the other direction, most members also have a static cb_
 * delegate field, a Get...Handler factory named in the Register attribute and an n_ function, so a
 * Java call on a managed subclass reaches that subclass's override. Integers and booleans pass as
 * plain JNI values, and strings pass as local references that are freed after each call.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

namespace Com.Intermec.Aidc {
    public partial class Symbology {
        [Register ("com/intermec/aidc/Symbology$Plessey", DoNotGenerateAcw=true)]
        public partial class Plessey : Java.Lang.Object
        {
            /// <summary>
            /// JNI handle of the Java class, held by _members for the life of the type; callers
            /// must not delete it.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Points base-class calls at this class's member table, so they resolve against the
            /// Plessey Java class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Together with ThresholdType, tells the invoke helpers which type is the binding
            /// itself; a managed subclass of it gets non-virtual Java calls.
            /// </summary>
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
            /// Used by the runtime to wrap a Java object that already exists; transfer decides who
            /// owns javaReference afterwards.
            /// </summary>
            protected Plessey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Holds the getCodeMark callback delegate once built; being static, it is shared by
            /// all instances and keeps the delegate reachable while Java uses it.
            /// </summary>
            static Delegate cb_getCodeMark;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate on first call and returns the cached one afterwards; there is no
            /// lock, so two first calls at once may each build one, and the last assignment wins.
            /// </summary>
            static Delegate GetGetCodeMarkHandler ()
            {
                // _JniMarshal_PP_L is the shape of two pointers in and a reference out, matching a
                // Java method that returns an object.
                if (cb_getCodeMark == null)
                    cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
                return cb_getCodeMark;
            }

            /// <summary>
            /// Called from Java; reads the possibly overridden CodeMark and hands back a new Java
            /// string as a local reference.
            /// </summary>
            static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.CodeMark);
            }

            /// <summary>
            /// Cache for the setCodeMark callback delegate.
            /// </summary>
            static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
            {
                if (cb_setCodeMark_Ljava_lang_String_ == null)
                    cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
                return cb_setCodeMark_Ljava_lang_String_;
            }

            /// <summary>
            /// The string argument is borrowed from the caller (DoNotTransfer), copied into .NET
            /// and assigned through the virtual property.
            /// </summary>
            static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.CodeMark = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Read-write property over getCodeMark and setCodeMark; each read makes one JNI call
            /// and converts a fresh Java string.
            /// </summary>
            public virtual unsafe string CodeMark {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getCodeMark' and count(parameter)=0]"
                [Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
                get {
                    const string __id = "getCodeMark.()Ljava/lang/String;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef frees the returned reference once its text is copied, so a loop
				// of reads does not pile up local references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
		set {
			const string __id = "setCodeMark.(Ljava/lang/String;)V";
			// The Java string is made before the try so that the finally only ever deletes a
			// reference that was actually created.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Always releases the argument string, even if setCodeMark throws on the Java
				// side.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Cache for the isEnabled callback delegate; null until GetIsEnabledHandler first runs.
	/// </summary>
	static Delegate cb_isEnabled;
#pragma warning disable 0169
	static Delegate GetIsEnabledHandler ()
	{
		if (cb_isEnabled == null)
			cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
		return cb_isEnabled;
	}

	/// <summary>
	/// Java-to-.NET path for isEnabled: finds the peer without taking over its reference, then
	/// reads the virtual property.
	/// </summary>
	static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only flag; to change it, call SetEnable.
	/// </summary>
	public virtual unsafe bool IsEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='isEnabled' and count(parameter)=0]"
		[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
		get {
			const string __id = "isEnabled.()Z";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// The boolean result comes back directly, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}

	static Delegate cb_isTransmitCheckDigitEnabled;
#pragma warning disable 0169
	/// <summary>
	/// Lazily builds and caches the callback for isTransmitCheckDigitEnabled.
	/// </summary>
	static Delegate GetIsTransmitCheckDigitEnabledHandler ()
	{
		if (cb_isTransmitCheckDigitEnabled == null)
			cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
		return cb_isTransmitCheckDigitEnabled;
	}

	static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsTransmitCheckDigitEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only; the matching write is a separate method and not a property setter.
	/// </summary>
	public virtual unsafe bool IsTransmitCheckDigitEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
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

	/// <summary>
	/// Cache for the isUnconventionalStopEnabled callback delegate.
	/// </summary>
	static Delegate cb_isUnconventionalStopEnabled;
#pragma warning disable 0169
	static Delegate GetIsUnconventionalStopEnabledHandler ()
	{
		if (cb_isUnconventionalStopEnabled == null)
			cb_isUnconventionalStopEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnconventionalStopEnabled);
		return cb_isUnconventionalStopEnabled;
	}

	/// <summary>
	/// Reached from Java and routed through the virtual property so an override decides the answer.
	/// </summary>
	static bool n_IsUnconventionalStopEnabled (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsUnconventionalStopEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only boolean over isUnconventionalStopEnabled, using the same no-argument,
	/// boolean-result call as IsEnabled.
	/// </summary>
	public virtual unsafe bool IsUnconventionalStopEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='isUnconventionalStopEnabled' and count(parameter)=0]"
		[Register ("isUnconventionalStopEnabled", "()Z", "GetIsUnconventionalStopEnabledHandler")]
		get {
			const string __id = "isUnconventionalStopEnabled.()Z";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}

	/// <summary>
	/// Cache for the getLength1 callback delegate.
	/// </summary>
	static Delegate cb_getLength1;
#pragma warning disable 0169
	/// <summary>
	/// _JniMarshal_PP_I marks a callback that takes the two JNI pointers and returns an int.
	/// </summary>
	static Delegate GetGetLength1Handler ()
	{
		if (cb_getLength1 == null)
			cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
		return cb_getLength1;
	}

	/// <summary>
	/// Returns the int straight to Java; unlike the string callbacks, no reference is created.
	/// </summary>
	static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Length1;
	}

	/// <summary>
	/// Cache for the setLength1 callback delegate.
	/// </summary>
	static Delegate cb_setLength1_I;
#pragma warning disable 0169
	static Delegate GetSetLength1_IHandler ()
	{
		if (cb_setLength1_I == null)
			cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
		return cb_setLength1_I;
	}

	/// <summary>
	/// The int arrives as a plain JNI value and is assigned through the virtual property, so an
	/// overriding setter runs.
	/// </summary>
	static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Length1 = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-write int over getLength1 and setLength1; this code does no range check, so a value
	/// such as -1 is sent to Java unchanged and any validation happens only on the Java side.
	/// </summary>
	public virtual unsafe int Length1 {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getLength1' and count(parameter)=0]"
		[Register ("getLength1", "()I", "GetGetLength1Handler")]
		get {
			// "()I" means no arguments and an int result.
			const string __id = "getLength1.()I";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Non-virtual when this is a managed subclass, so an override that reads
				// base.Length1 does not recurse through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
		set {
			// "(I)V" means one int argument and no result.
			const string __id = "setLength1.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int fits one argument slot by value; there is no reference, so the finally
				// below has nothing to clean up.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Cache for the getLength2 callback delegate.
	/// </summary>
	static Delegate cb_getLength2;
#pragma warning disable 0169
	static Delegate GetGetLength2Handler ()
	{
		if (cb_getLength2 == null)
			cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
		return cb_getLength2;
	}

	static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads the possibly overridden Length2 for the Java caller.
		return __this.Length2;
	}

	/// <summary>
	/// Cache for the setLength2 callback delegate.
	/// </summary>
	static Delegate cb_setLength2_I;
#pragma warning disable 0169
	static Delegate GetSetLength2_IHandler ()
	{
		if (cb_setLength2_I == null)
			cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
		return cb_setLength2_I;
	}

	static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Length2 = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same call path as Length1; only the Java method names in the keys differ.
	/// </summary>
	public virtual unsafe int Length2 {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getLength2' and count(parameter)=0]"
		[Register ("getLength2", "()I", "GetGetLength2Handler")]
		get {
			const string __id = "getLength2.()I";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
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

	/// <summary>
	/// Cache for the getLength3 callback delegate.
	/// </summary>
	static Delegate cb_getLength3;
#pragma warning disable 0169
	static Delegate GetGetLength3Handler ()
	{
		if (cb_getLength3 == null)
			cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
		return cb_getLength3;
	}

	static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Length3;
	}

	/// <summary>
	/// Cache for the setLength3 callback delegate.
	/// </summary>
	static Delegate cb_setLength3_I;
#pragma warning disable 0169
	static Delegate GetSetLength3_IHandler ()
	{
		if (cb_setLength3_I == null)
			cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
		return cb_setLength3_I;
	}

	static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Length3 = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Third int property, again identical in mechanics to Length1 and differing only in its Java
	/// method names.
	/// </summary>
	public virtual unsafe int Length3 {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getLength3' and count(parameter)=0]"
		[Register ("getLength3", "()I", "GetGetLength3Handler")]
		get {
			const string __id = "getLength3.()I";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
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

	/// <summary>
	/// Cache for the getUserDefinedSymbologyId callback delegate.
	/// </summary>
	static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
	static Delegate GetGetUserDefinedSymbologyIdHandler ()
	{
		if (cb_getUserDefinedSymbologyId == null)
			cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
		return cb_getUserDefinedSymbologyId;
	}

	static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Hands Java a new local string reference built from the managed property value.
		return JNIEnv.NewString (__this.UserDefinedSymbologyId);
	}

	static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
	{
		if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
			cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
		return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
	}

	/// <summary>
	/// Copies the borrowed Java string argument and assigns it through the virtual property.
	/// </summary>
	static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.UserDefinedSymbologyId = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-write string property over getUserDefinedSymbologyId and setUserDefinedSymbologyId.
	/// </summary>
	public virtual unsafe string UserDefinedSymbologyId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
		[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
		get {
			const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result's local reference is consumed and freed by the conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
		set {
			const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
			// This local reference belongs to the setter until the finally releases it.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the argument string whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Cache for the getLengthMode callback delegate.
	/// </summary>
	static Delegate cb_getLengthMode;
#pragma warning disable 0169
	static Delegate GetGetLengthModeHandler ()
	{
		if (cb_getLengthMode == null)
			cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
		return cb_getLengthMode;
	}

	static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java call lands in the virtual GetLengthMode method, not in a property.
		return __this.GetLengthMode ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='getLengthMode' and count(parameter)=0]"
	[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
	public virtual unsafe int GetLengthMode ()
	{
		// Length mode is read through a Get/Set method pair rather than a property, but the call
		// path matches Length1: a no-argument key and an int result.
		const string __id = "getLengthMode.()I";
		
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [0];
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Cache for the setEnable callback delegate.
	/// </summary>
	static Delegate cb_setEnable_Z;
#pragma warning disable 0169
	static Delegate GetSetEnable_ZHandler ()
	{
		if (cb_setEnable_Z == null)
			cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
		return cb_setEnable_Z;
	}

	static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Passes Java's boolean to the virtual SetEnable so an override sees the value first.
		__this.SetEnable (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
	public virtual unsafe void SetEnable (bool p0)
	{
		// "(Z)V": one boolean argument, no result; the empty finally reflects that no reference
		// needs freeing.
		const string __id = "setEnable.(Z)V";
		
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the setLengthMode callback delegate.
	/// </summary>
	static Delegate cb_setLengthMode_I;
#pragma warning disable 0169
	static Delegate GetSetLengthMode_IHandler ()
	{
		if (cb_setLengthMode_I == null)
			cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
		return cb_setLengthMode_I;
	}

	static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Routes Java's int argument into the virtual SetLengthMode method.
		__this.SetLengthMode (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
	public virtual unsafe void SetLengthMode (int p0)
	{
		// One int in and nothing back; the value goes to Java as is, with no check here.
		const string __id = "setLengthMode.(I)V";
		
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the setTransmitCheckDigitEnable callback delegate.
	/// </summary>
	static Delegate cb_setTransmitCheckDigitEnable_Z;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for setTransmitCheckDigitEnable on first call and returns the cached one
	/// after that.
	/// </summary>
	static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
	{
		if (cb_setTransmitCheckDigitEnable_Z == null)
			cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
		return cb_setTransmitCheckDigitEnable_Z;
	}

	/// <summary>
	/// Static slot, typed only as Delegate, for the setUnconventionalStopEnable callback; it stays
	/// null until something assigns it.
	/// </summary>
	static Delegate cb_setUnconventionalStopEnable_Z;
}
}
}
