/*
 * Exposes the Java class com/intermec/aidc/Symbology$EanUpc to C# as virtual members that hold
 * EAN/UPC scanner options: one string property, one int getter, and setters taking a bool or an
 * int. Each managed call builds its arguments on the stack and looks up and invokes the Java
 * method through the shared _members table, using a "name.signature" key. Calls from Java back
 * into managed code take the opposite path: a cached handler delegate reaches a static n_ method,
 * which resolves the managed peer and calls the same virtual member, so managed overrides see
 * those calls too. The nested AddOnDigits class only holds two int constants bound to Java fields.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
    public partial class Symbology : global::Java.Lang.Object
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']"
        public partial class EanUpc : global::Java.Lang.Object
        {
            /// <summary>
            /// Peer-member table keyed on the JNI class name; every wrapper below, and the nested
            /// AddOnDigits, gets its class handle and its cached Java method IDs from this one
            /// static instance, so it must be initialized before any member is used, which the
            /// static readonly initializer guarantees.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc", typeof (global::Com.Intermec.Aidc.Symbology.EanUpc));

            // Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc.AddOnDigits']"
            [global::Android.Runtime.Register("com/intermec/aidc/Symbology$EanUpc$AddOnDigits", DoNotGenerateAcw=true)]
            public partial class AddOnDigits : global::Java.Lang.Object
            {
                // Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc.AddOnDigits']/field[@name='CONTROLLED_BY_ADD_ON_DIGITS']"
                [global::Android.Runtime.Register ("CONTROLLED_BY_ADD_ON_DIGITS")]
                public const int ControlledByAddOnDigits = 1;

                // Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc.AddOnDigits']/field[@name='TRANSMIT_IF_FOUND']"
                [global::Android.Runtime.Register ("TRANSMIT_IF_FOUND")]
                public const int TransmitIfFound = 0;

                /// <summary>
                /// Raw JNI class handle read from the enclosing EanUpc's _members; the reference
                /// belongs to that peer type, so callers use it without deleting it, and `new`
                /// hides the inherited member of the same name.
                /// </summary>
                internal static new IntPtr class_ref {
                    get {
                        // PeerReference.Handle unwraps the JniObjectReference to the bare IntPtr
                        // that older Android.Runtime APIs expect.
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                /// <summary>
                /// Hands the base Java.Lang.Object the member table it uses for this peer; hidden
                /// from the debugger and IntelliSense because it is plumbing, not part of the
                /// option API.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                /// <summary>
                /// Reports the class handle to the base Java.Lang.Object; it is the same _members
                /// handle that class_ref returns.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }
            }

		/// <summary>
		/// Entry point that Java calls with raw JNI pointers: jnienv is the calling thread's
		/// environment, native__this the Java object, and native_p0 a java.lang.String reference.
		/// </summary>
		static void n_SetUPCEUserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the Java caller owns these local references; GetObject finds
			// or creates the managed peer without taking ownership, so the reference is not freed
			// here.
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string, again without releasing native_p0, which
			// stays valid until the Java frame returns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Going through the property setter, not the JNI call directly, lets a managed
			// subclass that overrides UPCEUserDefinedSymId receive the value.
			__this.UPCEUserDefinedSymId = p0;
		}

		/// <summary>
		/// Maps the Java getter/setter pair to one C# property; unsafe is needed for the stackalloc
		/// pointer used by the setter.
		/// </summary>
		public virtual unsafe string UPCEUserDefinedSymId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getUPCEUserDefinedSymId' and count(parameter)=0]"
			[Register ("getUPCEUserDefinedSymId", "()Ljava/lang/String;", "GetGetUPCEUserDefinedSymIdHandler")]
			get {
				// Lookup key is the Java method name, a dot, then the JNI descriptor:
				// ()Ljava/lang/String; means no parameters and a java.lang.String result, and it
				// must match the Java signature exactly or the method lookup fails.
				const string __id = "getUPCEUserDefinedSymId.()Ljava/lang/String;";
			
				// Null argument pointer because the Java method takes no parameters; the result is
				// a JNI local reference to the returned string, and a Java exception surfaces here
				// as a managed exception.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the local reference after copying the
				// characters, so repeated reads do not pile up references in the current JNI
				// frame.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCEUserDefinedSymId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUPCEUserDefinedSymId", "(Ljava/lang/String;)V", "GetSetUPCEUserDefinedSymId_Ljava_lang_String_Handler")]
		
			set {
				// Descriptor (Ljava/lang/String;)V: one java.lang.String parameter and a void
				// return.
				const string __id = "setUPCEUserDefinedSymId.(Ljava/lang/String;)V";
			
				// Creates a fresh JNI local reference holding a Java copy of value; this code owns
				// it and must delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try block makes sure the finally clause runs even when the Java call throws,
				// so the string reference is released on every path.
				try {
					// A single-slot argument array on the stack; it only has to live until the
					// synchronous call below returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Wraps the string handle as an object-typed argument for the JNI call.
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Without this delete, every assignment would leave one local reference in the
					// current frame, and a long loop of sets on one thread could exhaust the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Handler factory named in the Register attribute on GetAddOnDigits; the runtime looks it
		/// up by that name when it needs the managed implementation for Java to call.
		/// </summary>
		static Delegate GetGetAddOnDigitsHandler ()
		{
			if (cb_getAddOnDigits == null)
				cb_getAddOnDigits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAddOnDigits);
			return cb_getAddOnDigits;
		}

		/// <summary>
		/// Java-to-managed callback for getAddOnDigits; the int result goes straight back to Java
		/// as a jint, with no reference to manage.
		/// </summary>
		static int n_GetAddOnDigits (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for the calling Java object without taking ownership of
			// the borrowed handle.
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so an override in a managed subclass provides the value Java receives.
			return __this.GetAddOnDigits ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getAddOnDigits' and count(parameter)=0]"
		[Register ("getAddOnDigits", "()I", "GetGetAddOnDigitsHandler")]
		public virtual unsafe int GetAddOnDigits ()
		{
			// Descriptor ()I: no parameters, and an int return.
			const string __id = "getAddOnDigits.()I";
			
			// Null argument pointer for the parameterless call; the int comes back by value, so
			// unlike the string getter nothing needs to be freed.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setAddOn2DigitsEnable; Action&lt;IntPtr, IntPtr, bool&gt; mirrors (Z)V, a
		/// boolean in and nothing returned, after the env and this pointers.
		/// </summary>
		static Delegate GetSetAddOn2DigitsEnable_ZHandler ()
		{
			// Builds the delegate on the first request only and reuses it afterwards.
			if (cb_setAddOn2DigitsEnable_Z == null)
				cb_setAddOn2DigitsEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAddOn2DigitsEnable_Z);
			return cb_setAddOn2DigitsEnable_Z;
		}

		/// <summary>
		/// Callback for the 2-digit add-on switch; p0 arrives already converted from jboolean to
		/// bool.
		/// </summary>
		static void n_SetAddOn2DigitsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes to the virtual setter, so a managed override handles Java-originated calls.
			__this.SetAddOn2DigitsEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setAddOn2DigitsEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAddOn2DigitsEnable", "(Z)V", "GetSetAddOn2DigitsEnable_ZHandler")]
		public virtual unsafe void SetAddOn2DigitsEnable (bool p0)
		{
			// Descriptor (Z)V: one boolean parameter, void return.
			const string __id = "setAddOn2DigitsEnable.(Z)V";
			
			// One stack slot for the single argument; it is not touched after the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool constructor fills the jboolean slot that the Z in the descriptor requires;
			// the value goes through with no managed-side validation.
			__args [0] = new JniArgumentValue (p0);
			// Blocks until the Java method returns; any Java exception surfaces as a managed
			// exception.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setAddOn5DigitsEnable, which has the same delegate shape as the
		/// 2-digit variant but its own cache field.
		/// </summary>
		static Delegate GetSetAddOn5DigitsEnable_ZHandler ()
		{
			if (cb_setAddOn5DigitsEnable_Z == null)
				cb_setAddOn5DigitsEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAddOn5DigitsEnable_Z);
			return cb_setAddOn5DigitsEnable_Z;
		}

		/// <summary>
		/// Java-to-managed path for the 5-digit add-on flag.
		/// </summary>
		static void n_SetAddOn5DigitsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAddOn5DigitsEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setAddOn5DigitsEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAddOn5DigitsEnable", "(Z)V", "GetSetAddOn5DigitsEnable_ZHandler")]
		public virtual unsafe void SetAddOn5DigitsEnable (bool p0)
		{
			// Same (Z)V shape as the 2-digit setter; the two flags are separate Java methods and
			// neither call affects the other on the managed side.
			const string __id = "setAddOn5DigitsEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls through the cached method ID for this key.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setAddOnDigits; the delegate takes an int because the descriptor is (I)V.
		/// </summary>
		static Delegate GetSetAddOnDigits_IHandler ()
		{
			if (cb_setAddOnDigits_I == null)
				cb_setAddOnDigits_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAddOnDigits_I);
			return cb_setAddOnDigits_I;
		}

		/// <summary>
		/// p0 is the raw jint from Java, passed on unchanged.
		/// </summary>
		static void n_SetAddOnDigits_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAddOnDigits (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setAddOnDigits' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAddOnDigits", "(I)V", "GetSetAddOnDigits_IHandler")]
		public virtual unsafe void SetAddOnDigits (int p0)
		{
			// Descriptor (I)V: one int parameter and a void return. AddOnDigits declares the int
			// constants 0 (TransmitIfFound) and 1 (ControlledByAddOnDigits), but this method
			// accepts any int.
			const string __id = "setAddOnDigits.(I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int constructor fills a jint slot; there is no range check here, so out-of-range
			// values reach Java as they are.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setEan13CheckDigitEnable, cached in its own static field.
		/// </summary>
		static Delegate GetSetEan13CheckDigitEnable_ZHandler ()
		{
			if (cb_setEan13CheckDigitEnable_Z == null)
				cb_setEan13CheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan13CheckDigitEnable_Z);
			return cb_setEan13CheckDigitEnable_Z;
		}

		/// <summary>
		/// Java-to-managed callback for the EAN-13 check digit switch.
		/// </summary>
		static void n_SetEan13CheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan13CheckDigitEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setEan13CheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan13CheckDigitEnable", "(Z)V", "GetSetEan13CheckDigitEnable_ZHandler")]
		public virtual unsafe void SetEan13CheckDigitEnable (bool p0)
		{
			// (Z)V key for the EAN-13 check digit setter.
			const string __id = "setEan13CheckDigitEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the flag as a jboolean.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setEan13Enable.
		/// </summary>
		static Delegate GetSetEan13Enable_ZHandler ()
		{
			if (cb_setEan13Enable_Z == null)
				cb_setEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan13Enable_Z);
			return cb_setEan13Enable_Z;
		}

		/// <summary>
		/// Callback that forwards Java's call to the virtual SetEan13Enable.
		/// </summary>
		static void n_SetEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan13Enable", "(Z)V", "GetSetEan13Enable_ZHandler")]
		public virtual unsafe void SetEan13Enable (bool p0)
		{
			// (Z)V key; the name part must match setEan13Enable exactly, including case.
			const string __id = "setEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Runs the Java setter on the object this wrapper stands for.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setEan8CheckDigitEnable.
		/// </summary>
		static Delegate GetSetEan8CheckDigitEnable_ZHandler ()
		{
			if (cb_setEan8CheckDigitEnable_Z == null)
				cb_setEan8CheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan8CheckDigitEnable_Z);
			return cb_setEan8CheckDigitEnable_Z;
		}

		/// <summary>
		/// Callback for the EAN-8 check digit flag.
		/// </summary>
		static void n_SetEan8CheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan8CheckDigitEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setEan8CheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan8CheckDigitEnable", "(Z)V", "GetSetEan8CheckDigitEnable_ZHandler")]
		public virtual unsafe void SetEan8CheckDigitEnable (bool p0)
		{
			// (Z)V key for the EAN-8 check digit setter.
			const string __id = "setEan8CheckDigitEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invokes the Java method with the single boolean argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setEan8Enable.
		/// </summary>
		static Delegate GetSetEan8Enable_ZHandler ()
		{
			if (cb_setEan8Enable_Z == null)
				cb_setEan8Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan8Enable_Z);
			return cb_setEan8Enable_Z;
		}

		/// <summary>
		/// Callback that forwards Java's call to the virtual SetEan8Enable.
		/// </summary>
		static void n_SetEan8Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan8Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setEan8Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan8Enable", "(Z)V", "GetSetEan8Enable_ZHandler")]
		public virtual unsafe void SetEan8Enable (bool p0)
		{
			// (Z)V key for the EAN-8 enable setter.
			const string __id = "setEan8Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setEan8XmitAsEan13Enable.
		/// </summary>
		static Delegate GetSetEan8XmitAsEan13Enable_ZHandler ()
		{
			if (cb_setEan8XmitAsEan13Enable_Z == null)
				cb_setEan8XmitAsEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEan8XmitAsEan13Enable_Z);
			return cb_setEan8XmitAsEan13Enable_Z;
		}

		/// <summary>
		/// Callback for the EAN-8-as-EAN-13 transmit flag.
		/// </summary>
		static void n_SetEan8XmitAsEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEan8XmitAsEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setEan8XmitAsEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEan8XmitAsEan13Enable", "(Z)V", "GetSetEan8XmitAsEan13Enable_ZHandler")]
		public virtual unsafe void SetEan8XmitAsEan13Enable (bool p0)
		{
			// (Z)V key; the managed code does not relate this flag to SetEan8Enable, and any link
			// between them is up to the Java side.
			const string __id = "setEan8XmitAsEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setGtinCompliantEnable.
		/// </summary>
		static Delegate GetSetGtinCompliantEnable_ZHandler ()
		{
			if (cb_setGtinCompliantEnable_Z == null)
				cb_setGtinCompliantEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGtinCompliantEnable_Z);
			return cb_setGtinCompliantEnable_Z;
		}

		/// <summary>
		/// Callback for the GTIN compliance flag.
		/// </summary>
		static void n_SetGtinCompliantEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGtinCompliantEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setGtinCompliantEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setGtinCompliantEnable", "(Z)V", "GetSetGtinCompliantEnable_ZHandler")]
		public virtual unsafe void SetGtinCompliantEnable (bool p0)
		{
			// (Z)V key for the GTIN compliance setter.
			const string __id = "setGtinCompliantEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setIsbnConversionForEan13Enable.
		/// </summary>
		static Delegate GetSetIsbnConversionForEan13Enable_ZHandler ()
		{
			if (cb_setIsbnConversionForEan13Enable_Z == null)
				cb_setIsbnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsbnConversionForEan13Enable_Z);
			return cb_setIsbnConversionForEan13Enable_Z;
		}

		/// <summary>
		/// Callback for the ISBN conversion flag.
		/// </summary>
		static void n_SetIsbnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsbnConversionForEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setIsbnConversionForEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsbnConversionForEan13Enable", "(Z)V", "GetSetIsbnConversionForEan13Enable_ZHandler")]
		public virtual unsafe void SetIsbnConversionForEan13Enable (bool p0)
		{
			// (Z)V key for the ISBN conversion setter.
			const string __id = "setIsbnConversionForEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setIsmnConversionForEan13Enable; the name differs from the ISBN one
		/// by a single letter, so the cache fields and keys must not be mixed up.
		/// </summary>
		static Delegate GetSetIsmnConversionForEan13Enable_ZHandler ()
		{
			if (cb_setIsmnConversionForEan13Enable_Z == null)
				cb_setIsmnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsmnConversionForEan13Enable_Z);
			return cb_setIsmnConversionForEan13Enable_Z;
		}

		/// <summary>
		/// Callback for the ISMN conversion flag.
		/// </summary>
		static void n_SetIsmnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsmnConversionForEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setIsmnConversionForEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsmnConversionForEan13Enable", "(Z)V", "GetSetIsmnConversionForEan13Enable_ZHandler")]
		public virtual unsafe void SetIsmnConversionForEan13Enable (bool p0)
		{
			// (Z)V key for the ISMN conversion setter.
			const string __id = "setIsmnConversionForEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setIssnConversionForEan13Enable.
		/// </summary>
		static Delegate GetSetIssnConversionForEan13Enable_ZHandler ()
		{
			if (cb_setIssnConversionForEan13Enable_Z == null)
				cb_setIssnConversionForEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIssnConversionForEan13Enable_Z);
			return cb_setIssnConversionForEan13Enable_Z;
		}

		/// <summary>
		/// Callback for the ISSN conversion flag.
		/// </summary>
		static void n_SetIssnConversionForEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIssnConversionForEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setIssnConversionForEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIssnConversionForEan13Enable", "(Z)V", "GetSetIssnConversionForEan13Enable_ZHandler")]
		public virtual unsafe void SetIssnConversionForEan13Enable (bool p0)
		{
			// (Z)V key for the ISSN conversion setter.
			const string __id = "setIssnConversionForEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCACheckDigitEnable.
		/// </summary>
		static Delegate GetSetUPCACheckDigitEnable_ZHandler ()
		{
			if (cb_setUPCACheckDigitEnable_Z == null)
				cb_setUPCACheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCACheckDigitEnable_Z);
			return cb_setUPCACheckDigitEnable_Z;
		}

		/// <summary>
		/// Callback for the UPC-A check digit flag.
		/// </summary>
		static void n_SetUPCACheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCACheckDigitEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCACheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCACheckDigitEnable", "(Z)V", "GetSetUPCACheckDigitEnable_ZHandler")]
		public virtual unsafe void SetUPCACheckDigitEnable (bool p0)
		{
			// (Z)V key for the UPC-A check digit setter.
			const string __id = "setUPCACheckDigitEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCAEnable.
		/// </summary>
		static Delegate GetSetUPCAEnable_ZHandler ()
		{
			if (cb_setUPCAEnable_Z == null)
				cb_setUPCAEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCAEnable_Z);
			return cb_setUPCAEnable_Z;
		}

		/// <summary>
		/// Callback that forwards Java's call to the virtual SetUPCAEnable.
		/// </summary>
		static void n_SetUPCAEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCAEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCAEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCAEnable", "(Z)V", "GetSetUPCAEnable_ZHandler")]
		public virtual unsafe void SetUPCAEnable (bool p0)
		{
			// (Z)V key for the UPC-A enable setter.
			const string __id = "setUPCAEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCANumberSystemTransmissionEnable.
		/// </summary>
		static Delegate GetSetUPCANumberSystemTransmissionEnable_ZHandler ()
		{
			if (cb_setUPCANumberSystemTransmissionEnable_Z == null)
				cb_setUPCANumberSystemTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCANumberSystemTransmissionEnable_Z);
			return cb_setUPCANumberSystemTransmissionEnable_Z;
		}

		/// <summary>
		/// Callback for the UPC-A number system transmission flag.
		/// </summary>
		static void n_SetUPCANumberSystemTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCANumberSystemTransmissionEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCANumberSystemTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCANumberSystemTransmissionEnable", "(Z)V", "GetSetUPCANumberSystemTransmissionEnable_ZHandler")]
		public virtual unsafe void SetUPCANumberSystemTransmissionEnable (bool p0)
		{
			// (Z)V key for the UPC-A number system setter.
			const string __id = "setUPCANumberSystemTransmissionEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCAXmitAsEan13Enable.
		/// </summary>
		static Delegate GetSetUPCAXmitAsEan13Enable_ZHandler ()
		{
			if (cb_setUPCAXmitAsEan13Enable_Z == null)
				cb_setUPCAXmitAsEan13Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCAXmitAsEan13Enable_Z);
			return cb_setUPCAXmitAsEan13Enable_Z;
		}

		/// <summary>
		/// Callback for the UPC-A-as-EAN-13 transmit flag.
		/// </summary>
		static void n_SetUPCAXmitAsEan13Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCAXmitAsEan13Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCAXmitAsEan13Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCAXmitAsEan13Enable", "(Z)V", "GetSetUPCAXmitAsEan13Enable_ZHandler")]
		public virtual unsafe void SetUPCAXmitAsEan13Enable (bool p0)
		{
			// (Z)V key for the UPC-A-as-EAN-13 setter.
			const string __id = "setUPCAXmitAsEan13Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCE1Enable.
		/// </summary>
		static Delegate GetSetUPCE1Enable_ZHandler ()
		{
			if (cb_setUPCE1Enable_Z == null)
				cb_setUPCE1Enable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCE1Enable_Z);
			return cb_setUPCE1Enable_Z;
		}

		/// <summary>
		/// Callback for the UPC-E1 flag.
		/// </summary>
		static void n_SetUPCE1Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCE1Enable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCE1Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCE1Enable", "(Z)V", "GetSetUPCE1Enable_ZHandler")]
		public virtual unsafe void SetUPCE1Enable (bool p0)
		{
			// (Z)V key; UPCE1 is a separate Java method from UPCE, so the two flags are set
			// independently.
			const string __id = "setUPCE1Enable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCECheckDigitEnable.
		/// </summary>
		static Delegate GetSetUPCECheckDigitEnable_ZHandler ()
		{
			if (cb_setUPCECheckDigitEnable_Z == null)
				cb_setUPCECheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCECheckDigitEnable_Z);
			return cb_setUPCECheckDigitEnable_Z;
		}

		/// <summary>
		/// Callback for the UPC-E check digit flag.
		/// </summary>
		static void n_SetUPCECheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCECheckDigitEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCECheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCECheckDigitEnable", "(Z)V", "GetSetUPCECheckDigitEnable_ZHandler")]
		public virtual unsafe void SetUPCECheckDigitEnable (bool p0)
		{
			// (Z)V key for the UPC-E check digit setter.
			const string __id = "setUPCECheckDigitEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCEEnable.
		/// </summary>
		static Delegate GetSetUPCEEnable_ZHandler ()
		{
			if (cb_setUPCEEnable_Z == null)
				cb_setUPCEEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCEEnable_Z);
			return cb_setUPCEEnable_Z;
		}

		/// <summary>
		/// Callback that forwards Java's call to the virtual SetUPCEEnable.
		/// </summary>
		static void n_SetUPCEEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCEEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCEEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCEEnable", "(Z)V", "GetSetUPCEEnable_ZHandler")]
		public virtual unsafe void SetUPCEEnable (bool p0)
		{
			// (Z)V key for the UPC-E enable setter.
			const string __id = "setUPCEEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCENumberSystemTransmissionEnable.
		/// </summary>
		static Delegate GetSetUPCENumberSystemTransmissionEnable_ZHandler ()
		{
			if (cb_setUPCENumberSystemTransmissionEnable_Z == null)
				cb_setUPCENumberSystemTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCENumberSystemTransmissionEnable_Z);
			return cb_setUPCENumberSystemTransmissionEnable_Z;
		}

		/// <summary>
		/// Callback for the UPC-E number system transmission flag.
		/// </summary>
		static void n_SetUPCENumberSystemTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCENumberSystemTransmissionEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCENumberSystemTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCENumberSystemTransmissionEnable", "(Z)V", "GetSetUPCENumberSystemTransmissionEnable_ZHandler")]
		public virtual unsafe void SetUPCENumberSystemTransmissionEnable (bool p0)
		{
			// (Z)V key for the UPC-E number system setter.
			const string __id = "setUPCENumberSystemTransmissionEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for setUPCEXmitAsUPCAEnable.
		/// </summary>
		static Delegate GetSetUPCEXmitAsUPCAEnable_ZHandler ()
		{
			if (cb_setUPCEXmitAsUPCAEnable_Z == null)
				cb_setUPCEXmitAsUPCAEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUPCEXmitAsUPCAEnable_Z);
			return cb_setUPCEXmitAsUPCAEnable_Z;
		}

		/// <summary>
		/// Callback for the UPC-E-as-UPC-A transmit flag.
		/// </summary>
		static void n_SetUPCEXmitAsUPCAEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUPCEXmitAsUPCAEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCEXmitAsUPCAEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUPCEXmitAsUPCAEnable", "(Z)V", "GetSetUPCEXmitAsUPCAEnable_ZHandler")]
		public virtual unsafe void SetUPCEXmitAsUPCAEnable (bool p0)
		{
			// (Z)V key for the last setter; like the others, it resolves its method ID through the
			// shared _members table on first use and reuses it afterwards.
			const string __id = "setUPCEXmitAsUPCAEnable.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call; the stack argument slot is released when the method returns.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
        }
    }
}
