/*
 * Exposes a Java object's EAN/UPC boolean queries and string settings as .NET properties over JNI,
 * in two directions. Going from C# to Java, each getter or setter calls the Java method through
 * _members, keyed by the Java method name, a dot, and its JNI signature. Going from Java to C#,
 * each static Get...Handler builds and caches a delegate around an n_ method, and the Register
 * attribute on a property names that handler. When Java calls the method on a managed subclass,
 * the n_ method finds the managed peer and reads or writes the virtual property, so a C# override
 * answers. Strings cross as JNI local references made with NewString and read with GetString.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Intermec.Aidc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	[global::Android.Runtime.Register ("com/intermec/aidc/Symbology", DoNotGenerateAcw=true)]
	public partial class Symbology : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$EanUpc", DoNotGenerateAcw=true)]
		public partial class EanUpc : global::Java.Lang.Object
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isAddOn2DigitsEnabled' and count(parameter)=0]"
			public virtual bool IsAddOn2DigitsEnabled {
				// Register ties this getter to the Java method isAddOn2DigitsEnabled with JNI
				// signature ()Z, meaning no parameters and a boolean result. The third argument is
				// the name of the static handler method the runtime looks up when a managed type
				// overrides this property.
				[Register ("isAddOn2DigitsEnabled", "()Z", "GetIsAddOn2DigitsEnabledHandler")]
				get {
					// The key is the Java name, a dot, then the signature. _members resolves the
					// method for that key and invokes it on this object's Java peer. It passes
					// null because the method takes no arguments, and the jboolean result comes
					// back as a C# bool.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAddOn2DigitsEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Returns the delegate the runtime binds to isAddOn5DigitsEnabled when a managed type
			/// overrides IsAddOn5DigitsEnabled. The delegate is built on the first call and kept in
			/// cb_isAddOn5DigitsEnabled, and every later call returns that same instance.
			/// </summary>
			static Delegate GetIsAddOn5DigitsEnabledHandler ()
			{
				// CreateDelegate wraps n_IsAddOn5DigitsEnabled in a _JniMarshal_PP_Z delegate. The
				// wrapped method takes the JNI environment pointer and the Java object handle and
				// returns a bool, which matches ()Z plus the two arguments every JNI native method
				// receives.
				if (cb_isAddOn5DigitsEnabled == null)
					cb_isAddOn5DigitsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAddOn5DigitsEnabled);
				return cb_isAddOn5DigitsEnabled;
			}

			/// <summary>
			/// Entry point for a Java call to isAddOn5DigitsEnabled on an object whose managed type
			/// registered an override. jnienv is the calling thread's JNI environment and
			/// native__this is the handle of the Java object being called.
			/// </summary>
			static bool n_IsAddOn5DigitsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// GetObject maps the handle to its managed peer. DoNotTransfer leaves the handle
				// owned by the Java caller, so this method neither deletes it nor keeps it.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reading the virtual property runs the most-derived C# implementation of
				// IsAddOn5DigitsEnabled, and the answer goes back to Java as the method's boolean
				// result.
				return __this.IsAddOn5DigitsEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isAddOn5DigitsEnabled' and count(parameter)=0]"
			public virtual bool IsAddOn5DigitsEnabled {
				// The third argument names GetIsAddOn5DigitsEnabledHandler just above, which is
				// how the runtime finds the delegate for an override of this property.
				[Register ("isAddOn5DigitsEnabled", "()Z", "GetIsAddOn5DigitsEnabledHandler")]
				get {
					// Same call shape as IsAddOn2DigitsEnabled, using the key
					// isAddOn5DigitsEnabled.()Z and no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAddOn5DigitsEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Caches the delegate for isEan13CheckDigitEnabled in cb_isEan13CheckDigitEnabled. It
			/// is created once, on the first lookup, and returned unchanged afterwards.
			/// </summary>
			static Delegate GetIsEan13CheckDigitEnabledHandler ()
			{
				if (cb_isEan13CheckDigitEnabled == null)
					cb_isEan13CheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan13CheckDigitEnabled);
				return cb_isEan13CheckDigitEnabled;
			}

			/// <summary>
			/// Java-to-C# path for isEan13CheckDigitEnabled: it resolves the managed peer without
			/// taking ownership of the handle and returns the overridable property's value.
			/// </summary>
			static bool n_IsEan13CheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEan13CheckDigitEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan13CheckDigitEnabled' and count(parameter)=0]"
			public virtual bool IsEan13CheckDigitEnabled {
				// This signature must stay exactly ()Z. A different string would not match the
				// Java method, and the handler name must equal GetIsEan13CheckDigitEnabledHandler.
				[Register ("isEan13CheckDigitEnabled", "()Z", "GetIsEan13CheckDigitEnabledHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEan13CheckDigitEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isEan13Enabled. It follows the same lazy pattern and stores the delegate
			/// in cb_isEan13Enabled so later lookups reuse it.
			/// </summary>
			static Delegate GetIsEan13EnabledHandler ()
			{
				if (cb_isEan13Enabled == null)
					cb_isEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan13Enabled);
				return cb_isEan13Enabled;
			}

			static bool n_IsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// The managed peer comes from the Java handle. Any C# subclass overriding
				// IsEan13Enabled answers the Java call from here.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan13Enabled' and count(parameter)=0]"
			public virtual bool IsEan13Enabled {
				[Register ("isEan13Enabled", "()Z", "GetIsEan13EnabledHandler")]
				get {
					// Asks the Java peer directly with key isEan13Enabled.()Z. No managed state is
					// cached, so each read makes a fresh JNI call.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isEan8CheckDigitEnabled, cached in cb_isEan8CheckDigitEnabled after the
			/// first request.
			/// </summary>
			static Delegate GetIsEan8CheckDigitEnabledHandler ()
			{
				if (cb_isEan8CheckDigitEnabled == null)
					cb_isEan8CheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8CheckDigitEnabled);
				return cb_isEan8CheckDigitEnabled;
			}

			static bool n_IsEan8CheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer with DoNotTransfer, because the handle belongs to the Java
				// call frame, and then reads IsEan8CheckDigitEnabled.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEan8CheckDigitEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8CheckDigitEnabled' and count(parameter)=0]"
			public virtual bool IsEan8CheckDigitEnabled {
				[Register ("isEan8CheckDigitEnabled", "()Z", "GetIsEan8CheckDigitEnabledHandler")]
				get {
					// Each read calls isEan8CheckDigitEnabled.()Z on the Java peer and returns its
					// boolean unchanged.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEan8CheckDigitEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isEan8Enabled, stored in cb_isEan8Enabled once created.
			/// </summary>
			static Delegate GetIsEan8EnabledHandler ()
			{
				if (cb_isEan8Enabled == null)
					cb_isEan8Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8Enabled);
				return cb_isEan8Enabled;
			}

			static bool n_IsEan8Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Bridges a Java call to isEan8Enabled into the managed IsEan8Enabled property of
				// the peer object.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEan8Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8Enabled' and count(parameter)=0]"
			public virtual bool IsEan8Enabled {
				[Register ("isEan8Enabled", "()Z", "GetIsEan8EnabledHandler")]
				get {
					// Reads the flag through isEan8Enabled.()Z, which takes no arguments, so null
					// is passed.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEan8Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isEan8XmitAsEan13Enabled, cached in cb_isEan8XmitAsEan13Enabled.
			/// </summary>
			static Delegate GetIsEan8XmitAsEan13EnabledHandler ()
			{
				if (cb_isEan8XmitAsEan13Enabled == null)
					cb_isEan8XmitAsEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEan8XmitAsEan13Enabled);
				return cb_isEan8XmitAsEan13Enabled;
			}

			static bool n_IsEan8XmitAsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed peer for the Java object so an override of
				// IsEan8XmitAsEan13Enabled can answer.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEan8XmitAsEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isEan8XmitAsEan13Enabled' and count(parameter)=0]"
			public virtual bool IsEan8XmitAsEan13Enabled {
				[Register ("isEan8XmitAsEan13Enabled", "()Z", "GetIsEan8XmitAsEan13EnabledHandler")]
				get {
					// Calls isEan8XmitAsEan13Enabled.()Z and returns the Java boolean as is.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEan8XmitAsEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isGtinCompliantEnabled, built once into cb_isGtinCompliantEnabled.
			/// </summary>
			static Delegate GetIsGtinCompliantEnabledHandler ()
			{
				if (cb_isGtinCompliantEnabled == null)
					cb_isGtinCompliantEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGtinCompliantEnabled);
				return cb_isGtinCompliantEnabled;
			}

			static bool n_IsGtinCompliantEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Java-to-C# path for isGtinCompliantEnabled, ending in the virtual
				// IsGtinCompliantEnabled getter.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsGtinCompliantEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isGtinCompliantEnabled' and count(parameter)=0]"
			public virtual bool IsGtinCompliantEnabled {
				[Register ("isGtinCompliantEnabled", "()Z", "GetIsGtinCompliantEnabledHandler")]
				get {
					// Calls the Java method with key isGtinCompliantEnabled.()Z and no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGtinCompliantEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isIsbnConversionForEan13Enabled, cached in
			/// cb_isIsbnConversionForEan13Enabled.
			/// </summary>
			static Delegate GetIsIsbnConversionForEan13EnabledHandler ()
			{
				if (cb_isIsbnConversionForEan13Enabled == null)
					cb_isIsbnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIsbnConversionForEan13Enabled);
				return cb_isIsbnConversionForEan13Enabled;
			}

			static bool n_IsIsbnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer and returns IsIsbnConversionForEan13Enabled to the Java
				// caller.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsIsbnConversionForEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIsbnConversionForEan13Enabled' and count(parameter)=0]"
			public virtual bool IsIsbnConversionForEan13Enabled {
				[Register ("isIsbnConversionForEan13Enabled", "()Z", "GetIsIsbnConversionForEan13EnabledHandler")]
				get {
					// Reads the flag through isIsbnConversionForEan13Enabled.()Z on the Java peer.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isIsbnConversionForEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isIsmnConversionForEan13Enabled, cached in
			/// cb_isIsmnConversionForEan13Enabled.
			/// </summary>
			static Delegate GetIsIsmnConversionForEan13EnabledHandler ()
			{
				if (cb_isIsmnConversionForEan13Enabled == null)
					cb_isIsmnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIsmnConversionForEan13Enabled);
				return cb_isIsmnConversionForEan13Enabled;
			}

			static bool n_IsIsmnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Bridges a Java call to isIsmnConversionForEan13Enabled into the managed property
				// of the peer.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsIsmnConversionForEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIsmnConversionForEan13Enabled' and count(parameter)=0]"
			public virtual bool IsIsmnConversionForEan13Enabled {
				[Register ("isIsmnConversionForEan13Enabled", "()Z", "GetIsIsmnConversionForEan13EnabledHandler")]
				get {
					// Calls isIsmnConversionForEan13Enabled.()Z and returns its boolean.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isIsmnConversionForEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isIssnConversionForEan13Enabled, cached in
			/// cb_isIssnConversionForEan13Enabled.
			/// </summary>
			static Delegate GetIsIssnConversionForEan13EnabledHandler ()
			{
				if (cb_isIssnConversionForEan13Enabled == null)
					cb_isIssnConversionForEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIssnConversionForEan13Enabled);
				return cb_isIssnConversionForEan13Enabled;
			}

			static bool n_IsIssnConversionForEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer without owning the handle and returns
				// IsIssnConversionForEan13Enabled.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsIssnConversionForEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isIssnConversionForEan13Enabled' and count(parameter)=0]"
			public virtual bool IsIssnConversionForEan13Enabled {
				[Register ("isIssnConversionForEan13Enabled", "()Z", "GetIsIssnConversionForEan13EnabledHandler")]
				get {
					// Calls isIssnConversionForEan13Enabled.()Z with no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isIssnConversionForEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCACheckDigitEnabled, cached in cb_isUPCACheckDigitEnabled.
			/// </summary>
			static Delegate GetIsUPCACheckDigitEnabledHandler ()
			{
				if (cb_isUPCACheckDigitEnabled == null)
					cb_isUPCACheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCACheckDigitEnabled);
				return cb_isUPCACheckDigitEnabled;
			}

			static bool n_IsUPCACheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Java-to-C# path for isUPCACheckDigitEnabled, ending in the virtual
				// IsUPCACheckDigitEnabled getter.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCACheckDigitEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCACheckDigitEnabled' and count(parameter)=0]"
			public virtual bool IsUPCACheckDigitEnabled {
				[Register ("isUPCACheckDigitEnabled", "()Z", "GetIsUPCACheckDigitEnabledHandler")]
				get {
					// Calls isUPCACheckDigitEnabled.()Z on the Java peer.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCACheckDigitEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCAEnabled, cached in cb_isUPCAEnabled.
			/// </summary>
			static Delegate GetIsUPCAEnabledHandler ()
			{
				if (cb_isUPCAEnabled == null)
					cb_isUPCAEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCAEnabled);
				return cb_isUPCAEnabled;
			}

			static bool n_IsUPCAEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer and reads IsUPCAEnabled so an override can answer Java.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCAEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCAEnabled' and count(parameter)=0]"
			public virtual bool IsUPCAEnabled {
				[Register ("isUPCAEnabled", "()Z", "GetIsUPCAEnabledHandler")]
				get {
					// Calls isUPCAEnabled.()Z and returns the result.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCAEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCANumberSystemTransmissionEnabled, cached in
			/// cb_isUPCANumberSystemTransmissionEnabled.
			/// </summary>
			static Delegate GetIsUPCANumberSystemTransmissionEnabledHandler ()
			{
				if (cb_isUPCANumberSystemTransmissionEnabled == null)
					cb_isUPCANumberSystemTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCANumberSystemTransmissionEnabled);
				return cb_isUPCANumberSystemTransmissionEnabled;
			}

			static bool n_IsUPCANumberSystemTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Bridges a Java call to isUPCANumberSystemTransmissionEnabled into the managed
				// property.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCANumberSystemTransmissionEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCANumberSystemTransmissionEnabled' and count(parameter)=0]"
			public virtual bool IsUPCANumberSystemTransmissionEnabled {
				[Register ("isUPCANumberSystemTransmissionEnabled", "()Z", "GetIsUPCANumberSystemTransmissionEnabledHandler")]
				get {
					// Calls isUPCANumberSystemTransmissionEnabled.()Z with no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCANumberSystemTransmissionEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCAXmitAsEan13Enabled, cached in cb_isUPCAXmitAsEan13Enabled.
			/// </summary>
			static Delegate GetIsUPCAXmitAsEan13EnabledHandler ()
			{
				if (cb_isUPCAXmitAsEan13Enabled == null)
					cb_isUPCAXmitAsEan13Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCAXmitAsEan13Enabled);
				return cb_isUPCAXmitAsEan13Enabled;
			}

			static bool n_IsUPCAXmitAsEan13Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer and returns IsUPCAXmitAsEan13Enabled to Java.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCAXmitAsEan13Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCAXmitAsEan13Enabled' and count(parameter)=0]"
			public virtual bool IsUPCAXmitAsEan13Enabled {
				[Register ("isUPCAXmitAsEan13Enabled", "()Z", "GetIsUPCAXmitAsEan13EnabledHandler")]
				get {
					// Calls isUPCAXmitAsEan13Enabled.()Z on the Java peer.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCAXmitAsEan13Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCE1Enabled, cached in cb_isUPCE1Enabled.
			/// </summary>
			static Delegate GetIsUPCE1EnabledHandler ()
			{
				if (cb_isUPCE1Enabled == null)
					cb_isUPCE1Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCE1Enabled);
				return cb_isUPCE1Enabled;
			}

			static bool n_IsUPCE1Enabled (IntPtr jnienv, IntPtr native__this)
			{
				// Java-to-C# path for isUPCE1Enabled, ending in the virtual IsUPCE1Enabled getter.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCE1Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCE1Enabled' and count(parameter)=0]"
			public virtual bool IsUPCE1Enabled {
				[Register ("isUPCE1Enabled", "()Z", "GetIsUPCE1EnabledHandler")]
				get {
					// Calls isUPCE1Enabled.()Z and returns its boolean.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCE1Enabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCECheckDigitEnabled, cached in cb_isUPCECheckDigitEnabled.
			/// </summary>
			static Delegate GetIsUPCECheckDigitEnabledHandler ()
			{
				if (cb_isUPCECheckDigitEnabled == null)
					cb_isUPCECheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCECheckDigitEnabled);
				return cb_isUPCECheckDigitEnabled;
			}

			static bool n_IsUPCECheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer and reads IsUPCECheckDigitEnabled for the Java caller.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCECheckDigitEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCECheckDigitEnabled' and count(parameter)=0]"
			public virtual bool IsUPCECheckDigitEnabled {
				[Register ("isUPCECheckDigitEnabled", "()Z", "GetIsUPCECheckDigitEnabledHandler")]
				get {
					// Calls isUPCECheckDigitEnabled.()Z with no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCECheckDigitEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCEEnabled, cached in cb_isUPCEEnabled.
			/// </summary>
			static Delegate GetIsUPCEEnabledHandler ()
			{
				if (cb_isUPCEEnabled == null)
					cb_isUPCEEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCEEnabled);
				return cb_isUPCEEnabled;
			}

			static bool n_IsUPCEEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Bridges a Java call to isUPCEEnabled into the managed IsUPCEEnabled property.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCEEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCEEnabled' and count(parameter)=0]"
			public virtual bool IsUPCEEnabled {
				[Register ("isUPCEEnabled", "()Z", "GetIsUPCEEnabledHandler")]
				get {
					// Calls isUPCEEnabled.()Z on the Java peer.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCEEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCENumberSystemTransmissionEnabled, cached in
			/// cb_isUPCENumberSystemTransmissionEnabled.
			/// </summary>
			static Delegate GetIsUPCENumberSystemTransmissionEnabledHandler ()
			{
				if (cb_isUPCENumberSystemTransmissionEnabled == null)
					cb_isUPCENumberSystemTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCENumberSystemTransmissionEnabled);
				return cb_isUPCENumberSystemTransmissionEnabled;
			}

			static bool n_IsUPCENumberSystemTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer and returns IsUPCENumberSystemTransmissionEnabled to Java.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCENumberSystemTransmissionEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCENumberSystemTransmissionEnabled' and count(parameter)=0]"
			public virtual bool IsUPCENumberSystemTransmissionEnabled {
				[Register ("isUPCENumberSystemTransmissionEnabled", "()Z", "GetIsUPCENumberSystemTransmissionEnabledHandler")]
				get {
					// Calls isUPCENumberSystemTransmissionEnabled.()Z and returns the result.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCENumberSystemTransmissionEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isUPCEXmitAsUPCAEnabled, cached in cb_isUPCEXmitAsUPCAEnabled.
			/// </summary>
			static Delegate GetIsUPCEXmitAsUPCAEnabledHandler ()
			{
				if (cb_isUPCEXmitAsUPCAEnabled == null)
					cb_isUPCEXmitAsUPCAEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUPCEXmitAsUPCAEnabled);
				return cb_isUPCEXmitAsUPCAEnabled;
			}

			static bool n_IsUPCEXmitAsUPCAEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// Java-to-C# path for isUPCEXmitAsUPCAEnabled, ending in the virtual getter.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUPCEXmitAsUPCAEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='isUPCEXmitAsUPCAEnabled' and count(parameter)=0]"
			public virtual bool IsUPCEXmitAsUPCAEnabled {
				[Register ("isUPCEXmitAsUPCAEnabled", "()Z", "GetIsUPCEXmitAsUPCAEnabledHandler")]
				get {
					// Calls isUPCEXmitAsUPCAEnabled.()Z on the Java peer.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUPCEXmitAsUPCAEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for getUPCACodeMark. Its delegate type differs from the boolean handlers
			/// because the wrapped method returns a handle, not a bool.
			/// </summary>
			static Delegate GetGetUPCACodeMarkHandler ()
			{
				if (cb_getUPCACodeMark == null)
					cb_getUPCACodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCACodeMark);
				return cb_getUPCACodeMark;
			}

			/// <summary>
			/// Called when Java invokes getUPCACodeMark on a managed subclass. It returns a handle
			/// rather than a string because JNI passes objects as references.
			/// </summary>
			static IntPtr n_GetUPCACodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString copies the managed value into a new java.lang.String and returns its
				// local reference as the Java method's result. A null property value gives a zero
				// handle, which Java sees as null.
				return JNIEnv.NewString (__this.UPCACodeMark);
			}

			/// <summary>
			/// Handler for setUPCACodeMark(String). It wraps a method taking the environment, the
			/// object handle and one object handle, and returning nothing.
			/// </summary>
			static Delegate GetSetUPCACodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCACodeMark_Ljava_lang_String_ == null)
					cb_setUPCACodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCACodeMark_Ljava_lang_String_);
				return cb_setUPCACodeMark_Ljava_lang_String_;
			}

			static void n_SetUPCACodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The peer is looked up first so the assignment below goes through the virtual
				// setter.
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java argument into a .NET string, and a null argument gives
				// null. DoNotTransfer is used because the argument reference belongs to the JNI
				// call frame, which frees it when this method returns.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning the property runs the most-derived C# setter, so an override sees
				// every value Java passes in.
				__this.UPCACodeMark = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getUPCACodeMark' and count(parameter)=0]"
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCACodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public virtual unsafe string UPCACodeMark {
				// One property carries both Register attributes. The getter maps to
				// getUPCACodeMark()Ljava/lang/String; and the setter maps to
				// setUPCACodeMark(Ljava/lang/String;)V.
				[Register ("getUPCACodeMark", "()Ljava/lang/String;", "GetGetUPCACodeMarkHandler")]
				get {
					// InvokeVirtualObjectMethod returns a local reference to the Java string, and
					// GetString copies it into a .NET string. TransferLocalRef makes GetString
					// delete that reference afterwards, so repeated reads don't fill the thread's
					// local reference table. A null Java result yields null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUPCACodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUPCACodeMark", "(Ljava/lang/String;)V", "GetSetUPCACodeMark_Ljava_lang_String_Handler")]
				set {
					// NewString makes a Java copy of value and returns a local reference to it. A
					// null value gives a zero handle, which reaches Java as null.
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						// A single argument slot is allocated on the stack and filled with the
						// string handle. The stackalloc is why this property is declared unsafe.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The key pairs setUPCACodeMark with a signature of one String parameter
						// and a void result, so exactly one argument must be supplied.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUPCACodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// The finally block releases the local reference even if the Java call
						// throws. If the Java object kept the string, its own reference keeps it
						// alive after this point.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handler for getUPCAUserDefinedSymId, cached in cb_getUPCAUserDefinedSymId after
			/// first use.
			/// </summary>
			static Delegate GetGetUPCAUserDefinedSymIdHandler ()
			{
				if (cb_getUPCAUserDefinedSymId == null)
					cb_getUPCAUserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCAUserDefinedSymId);
				return cb_getUPCAUserDefinedSymId;
			}

			/// <summary>
			/// Returns a new local Java string built from the managed UPCAUserDefinedSymId, or a
			/// zero handle when that value is null.
			/// </summary>
			static IntPtr n_GetUPCAUserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UPCAUserDefinedSymId);
			}

			/// <summary>
			/// Handler for setUPCAUserDefinedSymId(String), cached in
			/// cb_setUPCAUserDefinedSymId_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetUPCAUserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCAUserDefinedSymId_Ljava_lang_String_ == null)
					cb_setUPCAUserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCAUserDefinedSymId_Ljava_lang_String_);
				return cb_setUPCAUserDefinedSymId_Ljava_lang_String_;
			}

			static void n_SetUPCAUserDefinedSymId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java argument without taking ownership of it, and a null argument
				// becomes null before the managed setter runs.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UPCAUserDefinedSymId = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getUPCAUserDefinedSymId' and count(parameter)=0]"
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCAUserDefinedSymId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public virtual unsafe string UPCAUserDefinedSymId {
				[Register ("getUPCAUserDefinedSymId", "()Ljava/lang/String;", "GetGetUPCAUserDefinedSymIdHandler")]
				get {
					// Reads getUPCAUserDefinedSymId, converts the result to a .NET string and
					// frees the returned local reference in the same call.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUPCAUserDefinedSymId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUPCAUserDefinedSymId", "(Ljava/lang/String;)V", "GetSetUPCAUserDefinedSymId_Ljava_lang_String_Handler")]
				set {
					// The setter follows the UPCACodeMark pattern: it creates a local string
					// reference, passes it as the only argument and deletes it in finally.
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Calls setUPCAUserDefinedSymId on the Java peer with the single String
						// argument.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUPCAUserDefinedSymId.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handler for getUPCECodeMark, cached in cb_getUPCECodeMark.
			/// </summary>
			static Delegate GetGetUPCECodeMarkHandler ()
			{
				if (cb_getUPCECodeMark == null)
					cb_getUPCECodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCECodeMark);
				return cb_getUPCECodeMark;
			}

			static IntPtr n_GetUPCECodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a fresh local string made from the managed UPCECodeMark, with null
				// mapped to a zero handle.
				return JNIEnv.NewString (__this.UPCECodeMark);
			}

			/// <summary>
			/// Handler for setUPCECodeMark(String), cached in
			/// cb_setUPCECodeMark_Ljava_lang_String_.
			/// </summary>
			static Delegate GetSetUPCECodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCECodeMark_Ljava_lang_String_ == null)
					cb_setUPCECodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCECodeMark_Ljava_lang_String_);
				return cb_setUPCECodeMark_Ljava_lang_String_;
			}

			static void n_SetUPCECodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java argument to a .NET string. The caller's frame keeps ownership of
				// the handle.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UPCECodeMark = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='getUPCECodeMark' and count(parameter)=0]"
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.EanUpc']/method[@name='setUPCECodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public virtual unsafe string UPCECodeMark {
				[Register ("getUPCECodeMark", "()Ljava/lang/String;", "GetGetUPCECodeMarkHandler")]
				get {
					// Calls getUPCECodeMark, copies the string and deletes the returned local
					// reference, so a null Java value reads as null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUPCECodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUPCECodeMark", "(Ljava/lang/String;)V", "GetSetUPCECodeMark_Ljava_lang_String_Handler")]
				set {
					// Creates the Java copy of value that the Java setter receives, and finally
					// deletes this local reference whether or not the call succeeds.
					IntPtr native_value  = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// The key uses the one-String, void signature of setUPCECodeMark, so the
						// argument array holds exactly one entry.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUPCECodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handler for getUPCEUserDefinedSymId, cached in cb_getUPCEUserDefinedSymId.
			/// </summary>
			static Delegate GetGetUPCEUserDefinedSymIdHandler ()
			{
				if (cb_getUPCEUserDefinedSymId == null)
					cb_getUPCEUserDefinedSymId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUPCEUserDefinedSymId);
				return cb_getUPCEUserDefinedSymId;
			}

			static IntPtr n_GetUPCEUserDefinedSymId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.EanUpc __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.EanUpc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local Java string from the managed UPCEUserDefinedSymId, or a zero
				// handle for null.
				return JNIEnv.NewString (__this.UPCEUserDefinedSymId);
			}

			/// <summary>
			/// Handler for setUPCEUserDefinedSymId(String). The delegate is created on the first
			/// request, stored in cb_setUPCEUserDefinedSymId_Ljava_lang_String_, and reused
			/// afterwards.
			/// </summary>
			static Delegate GetSetUPCEUserDefinedSymId_Ljava_lang_String_Handler ()
			{
				if (cb_setUPCEUserDefinedSymId_Ljava_lang_String_ == null)
					cb_setUPCEUserDefinedSymId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUPCEUserDefinedSymId_Ljava_lang_String_);
				return cb_setUPCEUserDefinedSymId_Ljava_lang_String_;
			}
		}
	}
}
