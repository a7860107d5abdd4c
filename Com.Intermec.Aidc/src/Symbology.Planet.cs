/*
 * Wraps a Java settings object so .NET code can read and change it through JNI. Each public
 * property and method finds its Java counterpart by a name-plus-signature key in the static
 * _members table and calls it on this instance's Java peer. For calls coming from Java, the n_
 * functions are reached through delegates that the Get...Handler functions named in each Register
 * attribute build once and then cache, so a managed subclass override runs when Java calls the
 * method. The nested Fid class holds four signed-byte constants and the standard peer plumbing.
 * Strings cross the boundary as JNI local references, which setters create before each call and
 * release afterwards.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

namespace Com.Intermec.Aidc {
    public partial class Symbology {
        public partial class Planet {
            /// <summary>
            /// Binds to a nested Java class that already exists, named in the string;
            /// DoNotGenerateAcw stops the build from emitting a Java wrapper class for it.
            /// </summary>
            [Register ("com/intermec/aidc/Symbology$Planet$Fid", DoNotGenerateAcw=true)]
            public class Fid : Java.Lang.Object
            {
                /// <summary>
                /// Register ties each constant to its Java field name, but the value is a C# const,
                /// so reading it costs no JNI call and callers compile the number in; if the Java
                /// value changes, this file and every caller must be rebuilt.
                /// </summary>
                [Register ("ACTIVATION")]
                public const sbyte Activation = (sbyte)0x40; // 64
                [Register ("CHECK_DIGIT_TRANSMISSION")]
                public const sbyte CheckDigitTransmission = (sbyte)0x54; // 84
                [Register ("CODE_MARK")]
                public const sbyte CodeMark = (sbyte)0x48; // 72
                /// <summary>
                /// Written as a negative literal because sbyte only spans -128 to 127; read
                /// unsigned, the same eight bits are 0xC0.
                /// </summary>
                [Register ("UDSI")]
                public const sbyte Udsi = -64; // -64

                /// <summary>
                /// Raw JNI handle of the Java class, owned by the static _members table; callers
                /// may pass it on but must not delete it.
                /// </summary>
                internal static IntPtr class_ref {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Gives the base Java.Lang.Object this class's own member table, so inherited
                /// calls resolve against Fid's Java class and not a parent's.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                /// <summary>
                /// ThresholdClass and ThresholdType mark where the Java type and this .NET type
                /// meet; the invoke helpers compare an instance's runtime type with them to choose
                /// virtual or non-virtual dispatch.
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
                /// Called by the runtime when it wraps an existing Java object; transfer says
                /// whether the wrapper takes over, copies or leaves alone the incoming reference.
                /// </summary>
                protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }

                /// <summary>
                /// Built once at type initialization and shared by every instance; it resolves and
                /// caches the Java class and member IDs that the members above use.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Planet$Fid", typeof (Fid));
            }


#pragma warning disable 0169
            /// <summary>
            /// Named as the third argument of IsEnabled's Register attribute and called when
            /// natives are registered for a managed subclass; the delegate is kept in a static
            /// field so the same instance is reused and stays reachable while Java holds it.
            /// </summary>
            static Delegate GetIsEnabledHandler ()
            {
                // The cast picks the marshalling shape: JNI environment and object pointers in, a
                // boolean out; CreateDelegate wraps n_IsEnabled so a managed exception is caught
                // at the boundary instead of running through Java frames.
                if (cb_isEnabled == null)
                    cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
                return cb_isEnabled;
            }

            /// <summary>
            /// Entry point that Java reaches when isEnabled is called on an object whose .NET peer
            /// overrides IsEnabled.
            /// </summary>
            static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer because the incoming reference belongs to the calling JNI frame;
                // the peer is found or created without deleting that reference.
                global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Reads through the virtual property so a subclass override runs; the base getter
                // then calls Java non-virtually, which keeps it from looping back here.
                return __this.IsEnabled;
            }
#pragma warning restore 0169

            public virtual unsafe bool IsEnabled {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='isEnabled' and count(parameter)=0]"
                [Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
                get {
                    // The key is the method name, a dot and the JNI signature; "()Z" means no
                    // arguments and a boolean result, and it must match the Java method exactly or
                    // the lookup fails on first use.
                    const string __id = "isEnabled.()Z";
			
			try {
				// A zero-length stack buffer still gives the invoke helper the argument pointer it
				// requires.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Dispatches virtually when this is exactly Planet and non-virtually for a managed
				// subclass, as decided by the threshold type.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Same lazy caching as GetIsEnabledHandler, here for the isTransmitCheckDigitEnabled callback.
	/// </summary>
	static Delegate GetIsTransmitCheckDigitEnabledHandler ()
	{
		if (cb_isTransmitCheckDigitEnabled == null)
			cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
		return cb_isTransmitCheckDigitEnabled;
	}

	static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsTransmitCheckDigitEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only on the .NET side; to change the flag, call SetTransmitCheckDigitEnable.
	/// </summary>
	public virtual unsafe bool IsTransmitCheckDigitEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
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

#pragma warning disable 0169
	static Delegate GetGetUserDefinedSymbologyIdHandler ()
	{
		if (cb_getUserDefinedSymbologyId == null)
			cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
		return cb_getUserDefinedSymbologyId;
	}

	/// <summary>
	/// Builds a fresh Java string from the managed value and returns its local reference as the
	/// native method's result, which Java receives.
	/// </summary>
	static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.UserDefinedSymbologyId);
	}

#pragma warning disable 0169
	static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
	{
		if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
			cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
		return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
	}

	static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The argument reference belongs to the Java caller, so its characters are copied into a
		// .NET string and the reference is not deleted.
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.UserDefinedSymbologyId = p0;
	}
#pragma warning restore 0169

	public virtual unsafe string UserDefinedSymbologyId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
		[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
		get {
			const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the conversion delete the returned local reference after
				// copying its characters, so repeated reads do not fill the JNI local reference
				// table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
		set {
			const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
			// Created before the try: if NewString throws there is nothing to free, and once it
			// succeeds the finally always releases it.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The string goes as a jobject handle in the only argument slot.
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so each assignment leaves no local
				// reference behind.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

#pragma warning disable 0169
	static Delegate GetSetEnable_ZHandler ()
	{
		if (cb_setEnable_Z == null)
			cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
		return cb_setEnable_Z;
	}

	/// <summary>
	/// Java-side entry for setEnable; passes the raw boolean to the virtual SetEnable so a subclass
	/// override receives it.
	/// </summary>
	static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetEnable (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
	public virtual unsafe void SetEnable (bool p0)
	{
		// "(Z)V" is one boolean argument and no result.
		const string __id = "setEnable.(Z)V";
		
		// Nothing to release afterwards: a boolean argument owns no JNI reference.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached callback factory for setTransmitCheckDigitEnable, built the same way as the other
	/// handlers.
	/// </summary>
	static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
	{
		if (cb_setTransmitCheckDigitEnable_Z == null)
			cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
		return cb_setTransmitCheckDigitEnable_Z;
	}

	static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetTransmitCheckDigitEnable (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
	public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
	{
		// Same shape as SetEnable, one boolean in and nothing back, but against its own Java
		// method key.
		const string __id = "setTransmitCheckDigitEnable.(Z)V";
		
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Read-write string property over getCodeMark and setCodeMark, with the same local-reference
	/// handling as UserDefinedSymbologyId.
	/// </summary>
	public virtual unsafe string CodeMark {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='getCodeMark' and count(parameter)=0]"
		[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
		get {
			const string __id = "getCodeMark.()Ljava/lang/String;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is consumed by the conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Planet']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
		set {
			const string __id = "setCodeMark.(Ljava/lang/String;)V";
			// The setter owns this new local reference until the finally below deletes it.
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

#pragma warning disable 0169
	/// <summary>
	/// Callback for Java's setCodeMark: copies the borrowed Java string into .NET and assigns it
	/// through the virtual property, so an overriding setter runs.
	/// </summary>
	static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Intermec.Aidc.Symbology.Planet __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Planet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.CodeMark = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Member table for the Planet Java class, separate from Fid's; every instance call in this
	/// class resolves its method ID here by its __id key.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Planet", typeof (Planet));
}
}
}
