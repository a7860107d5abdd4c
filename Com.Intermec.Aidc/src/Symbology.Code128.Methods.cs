/*
 * Wraps the Java class com/intermec/aidc/Symbology$Code128 so managed code can read and change its
 * boolean and integer settings through JNI. Calls from managed code go from a property or method,
 * through the shared static _members table, to the Java method named by a "name.signature" id
 * string. Calls from Java into a managed subclass go the other way: the runtime asks the handler
 * named in each Register attribute for a delegate, the delegate runs the matching n_ method, and
 * that method finds the managed wrapper and calls the virtual member. Every handler caches its
 * delegate in a static cb_ field, so each is built only once. No value is checked on the managed
 * side, and the Java object must already exist before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']"
		public partial class Code128 : global::Java.Lang.Object {
			/// <summary>
			/// Built once for the type and shared by every instance member below. It ties the JNI
			/// class name to Code128 and resolves each "name.signature" id to a Java method on
			/// first use, then keeps it. If the class name here did not match the Java class, every
			/// call in this file would fail at lookup.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code128", typeof (Code128));


#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on IsEnabled names this method. When a managed subclass
			/// overrides IsEnabled, the runtime calls it to get the callback that Java uses, so a
			/// Java call to isEnabled reaches n_IsEnabled.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				// The delegate is made on the first request only and reused after that. Later
				// calls return the cached cb_isEnabled without building a new wrapper.
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Entry point from Java. jnienv and native__this are raw JNI handles. DoNotTransfer
			/// leaves the reference owned by the calling Java frame, so the wrapper that is found
			/// or made here must not release it. Reading the virtual property runs the subclass
			/// override.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// This member is read-only. The flag is turned on or off through SetEnable, so the
			/// read side and the write side are separate members, each with its own handler.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// The id is the Java method name plus its JNI signature: no parameters and a
					// boolean result. It must match the Java method exactly, or the lookup fails
					// the first time this getter runs.
					const string __id = "isEnabled.()Z";
			
					// Null is passed because there are no arguments. When this object's runtime
					// type is Code128 itself, the call is virtual, so a Java-side override runs.
					// For a managed subclass, Java.Interop calls the Code128 method non-virtually,
					// so a base call from an override does not loop back through n_IsEnabled.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Same pattern as the IsEnabled handler, cached in cb_isGS1_128Enabled. It is used
			/// only when a managed subclass overrides IsGS1_128Enabled.
			/// </summary>
			static Delegate GetIsGS1_128EnabledHandler ()
			{
				if (cb_isGS1_128Enabled == null)
					cb_isGS1_128Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1_128Enabled);
				return cb_isGS1_128Enabled;
			}

			/// <summary>
			/// Java calls this with its own object handle. The managed wrapper is found without
			/// taking over the reference, and the overridable property supplies the bool that goes
			/// back to Java.
			/// </summary>
			static bool n_IsGS1_128Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsGS1_128Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. The value is changed through SetGS1_128Enable, not through a setter here.
			/// </summary>
			public virtual unsafe bool IsGS1_128Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='isGS1_128Enabled' and count(parameter)=0]"
				[Register ("isGS1_128Enabled", "()Z", "GetIsGS1_128EnabledHandler")]
				get {
					const string __id = "isGS1_128Enabled.()Z";
			
					// A boolean getter with no arguments, so it uses the Boolean invoke variant
					// with a null argument pointer. The result comes straight from Java.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached in cb_isGS1_128IdentifierEnabled after the first request. Its Register
			/// attribute ties it to the getter below.
			/// </summary>
			static Delegate GetIsGS1_128IdentifierEnabledHandler ()
			{
				if (cb_isGS1_128IdentifierEnabled == null)
					cb_isGS1_128IdentifierEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1_128IdentifierEnabled);
				return cb_isGS1_128IdentifierEnabled;
			}

			static bool n_IsGS1_128IdentifierEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// The same borrowed-handle lookup as the other n_ methods. The wrapper is resolved
				// from native__this, and the property read runs any override.
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsGS1_128IdentifierEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. SetGS1_128IdentifierEnable writes the same setting.
			/// </summary>
			public virtual unsafe bool IsGS1_128IdentifierEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='isGS1_128IdentifierEnabled' and count(parameter)=0]"
				[Register ("isGS1_128IdentifierEnabled", "()Z", "GetIsGS1_128IdentifierEnabledHandler")]
				get {
					const string __id = "isGS1_128IdentifierEnabled.()Z";
			
					// Passes the Java boolean back unchanged. The id has the "()Z" signature: no
					// parameters, boolean result.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for IsGTINcompliantEnabled. Its delegate is stored once in
			/// cb_isGTINcompliantEnabled.
			/// </summary>
			static Delegate GetIsGTINcompliantEnabledHandler ()
			{
				if (cb_isGTINcompliantEnabled == null)
					cb_isGTINcompliantEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGTINcompliantEnabled);
				return cb_isGTINcompliantEnabled;
			}

			/// <summary>
			/// Forwards a Java call to the managed property, so an override of
			/// IsGTINcompliantEnabled answers Java callers too.
			/// </summary>
			static bool n_IsGTINcompliantEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsGTINcompliantEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. The matching writer is SetGTINcompliantEnable.
			/// </summary>
			public virtual unsafe bool IsGTINcompliantEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='isGTINcompliantEnabled' and count(parameter)=0]"
				[Register ("isGTINcompliantEnabled", "()Z", "GetIsGTINcompliantEnabledHandler")]
				get {
					const string __id = "isGTINcompliantEnabled.()Z";
			
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for IsISBT128Enabled, created lazily and kept in cb_isISBT128Enabled.
			/// </summary>
			static Delegate GetIsISBT128EnabledHandler ()
			{
				if (cb_isISBT128Enabled == null)
					cb_isISBT128Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsISBT128Enabled);
				return cb_isISBT128Enabled;
			}

			/// <summary>
			/// Java-to-managed bridge for the ISBT 128 flag. The borrowed handle gives the wrapper,
			/// and the virtual property gives the result.
			/// </summary>
			static bool n_IsISBT128Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsISBT128Enabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. SetISBT128Enable is the writer for this setting.
			/// </summary>
			public virtual unsafe bool IsISBT128Enabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='isISBT128Enabled' and count(parameter)=0]"
				[Register ("isISBT128Enabled", "()Z", "GetIsISBT128EnabledHandler")]
				get {
					const string __id = "isISBT128Enabled.()Z";
			
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter handler for Length1. The getter and the setter are separate Java methods, so
			/// each has its own handler and its own cached delegate: this one in cb_getLength1.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Returns the int from the managed Length1 getter to Java. An override of the
			/// property's get accessor is what runs here.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length1;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter handler for Length1. Its delegate takes an extra int parameter, matching the
			/// "(I)V" signature of setLength1.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// p0 is the int Java passed in. It is assigned through the property, so an overriding
			/// setter sees it unchanged. No range check is done here.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length1 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// getLength1 and setLength1 are joined into one read/write property. The other int
			/// settings in this file, such as the length mode, are split into separate Get and Set
			/// methods instead.
			/// </summary>
			public virtual unsafe int Length1 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getLength1' and count(parameter)=0]"
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
			
					// The Int32 invoke variant matches the "()I" signature. The Java int is
					// returned as is.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					// The signature "(I)V" means one int parameter and no result, so the Void
					// invoke variant is used below.
					const string __id = "setLength1.(I)V";
					
					// One argument slot on the stack, so there is no heap allocation. The slot is
					// valid only for the duration of this call. For example, Length1 = 20 stores
					// 20 in slot 0, and Java receives setLength1(20).
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter handler for Length2, cached in cb_getLength2.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Bridges Java's getLength2 to the managed property, including any override.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length2;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter handler for Length2. It is separate from the getter handler because
			/// setLength2 has its own Register attribute.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Hands the Java int straight to the Length2 setter.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length2 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The second length value, read and written through getLength2 and setLength2. Each
			/// access makes a JNI call; nothing is stored on the managed side.
			/// </summary>
			public virtual unsafe int Length2 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getLength2' and count(parameter)=0]"
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
			
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					const string __id = "setLength2.(I)V";
					
					// Same one-slot stack buffer as the Length1 setter. Any int, including
					// negative values, is passed through unchanged.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter handler for Length3, cached in cb_getLength3.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Java-to-managed getter bridge for Length3.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length3;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter handler for Length3, cached in cb_setLength3_I.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// Writes the Java-supplied int through the Length3 property so an override runs.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Length3 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The third length value, backed by getLength3 and setLength3. The same per-access JNI
			/// call applies as for Length1 and Length2.
			/// </summary>
			public virtual unsafe int Length3 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getLength3' and count(parameter)=0]"
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
			
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
					
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the GetISBTConcatTrans method, kept in cb_getISBTConcatTrans. Its write
			/// side, SetISBTConcatTrans, has its own handler further down.
			/// </summary>
			static Delegate GetGetISBTConcatTransHandler ()
			{
				if (cb_getISBTConcatTrans == null)
					cb_getISBTConcatTrans = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetISBTConcatTrans);
				return cb_getISBTConcatTrans;
			}

			/// <summary>
			/// Calls the overridable method rather than a property, since this int is exposed as a
			/// Get/Set method pair.
			/// </summary>
			static int n_GetISBTConcatTrans (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetISBTConcatTrans ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getISBTConcatTrans' and count(parameter)=0]"
			[Register ("getISBTConcatTrans", "()I", "GetGetISBTConcatTransHandler")]
			public virtual unsafe int GetISBTConcatTrans ()
			{
				const string __id = "getISBTConcatTrans.()I";
			
				// Returns the Java int with no mapping. Callers get the raw value Java reports.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for GetLengthMode, created on first use and cached in cb_getLengthMode.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Forwards Java's getLengthMode to the managed method so an override answers Java
			/// callers.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetLengthMode ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				const string __id = "getLengthMode.()I";
			
				// The raw int from getLengthMode is returned without translation. SetLengthMode
				// writes the same setting.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for GetReaderTolerance, cached in cb_getReaderTolerance.
			/// </summary>
			static Delegate GetGetReaderToleranceHandler ()
			{
				if (cb_getReaderTolerance == null)
					cb_getReaderTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReaderTolerance);
				return cb_getReaderTolerance;
			}

			/// <summary>
			/// Java-to-managed bridge. native__this is looked up without taking over ownership of
			/// the reference.
			/// </summary>
			static int n_GetReaderTolerance (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetReaderTolerance ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getReaderTolerance' and count(parameter)=0]"
			[Register ("getReaderTolerance", "()I", "GetGetReaderToleranceHandler")]
			public virtual unsafe int GetReaderTolerance ()
			{
				const string __id = "getReaderTolerance.()I";
			
				// Passes back whatever int Java returns. SetReaderTolerance is the matching
				// writer.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for GetReadingRange, cached in cb_getReadingRange.
			/// </summary>
			static Delegate GetGetReadingRangeHandler ()
			{
				if (cb_getReadingRange == null)
					cb_getReadingRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadingRange);
				return cb_getReadingRange;
			}

			/// <summary>
			/// Routes a Java call for getReadingRange to the overridable managed method.
			/// </summary>
			static int n_GetReadingRange (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetReadingRange ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getReadingRange' and count(parameter)=0]"
			[Register ("getReadingRange", "()I", "GetGetReadingRangeHandler")]
			public virtual unsafe int GetReadingRange ()
			{
				const string __id = "getReadingRange.()I";
			
				// The raw int from Java is returned as is. SetReadingRange changes the same value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for GetUnconventionalGS1With128, cached in cb_getUnconventionalGS1With128.
			/// </summary>
			static Delegate GetGetUnconventionalGS1With128Handler ()
			{
				if (cb_getUnconventionalGS1With128 == null)
					cb_getUnconventionalGS1With128 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnconventionalGS1With128);
				return cb_getUnconventionalGS1With128;
			}

			/// <summary>
			/// Java-to-managed bridge for this int setting. Override GetUnconventionalGS1With128 to
			/// change what Java sees.
			/// </summary>
			static int n_GetUnconventionalGS1With128 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetUnconventionalGS1With128 ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getUnconventionalGS1With128' and count(parameter)=0]"
			[Register ("getUnconventionalGS1With128", "()I", "GetGetUnconventionalGS1With128Handler")]
			public virtual unsafe int GetUnconventionalGS1With128 ()
			{
				const string __id = "getUnconventionalGS1With128.()I";
			
				// No argument buffer is needed. The int result is returned unchanged, and the
				// write side is SetUnconventionalGS1With128.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for GetVerifyCheckDigit, cached in cb_getVerifyCheckDigit.
			/// </summary>
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit == null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerifyCheckDigit);
				return cb_getVerifyCheckDigit;
			}

			/// <summary>
			/// Forwards Java's getVerifyCheckDigit to the managed virtual method.
			/// </summary>
			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetVerifyCheckDigit ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				const string __id = "getVerifyCheckDigit.()I";
			
				// The value is an int, not a bool, and is returned exactly as Java gives it.
				// SetVerifyCheckDigit writes it.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the boolean setter. Its delegate takes a bool after the two handles,
			/// matching the "(Z)V" signature.
			/// </summary>
			static Delegate GetSetConcatenateISBTCodesEnable_ZHandler ()
			{
				if (cb_setConcatenateISBTCodesEnable_Z == null)
					cb_setConcatenateISBTCodesEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetConcatenateISBTCodesEnable_Z);
				return cb_setConcatenateISBTCodesEnable_Z;
			}

			/// <summary>
			/// p0 is the Java boolean. It is passed to the overridable method so a managed subclass
			/// can intercept the change.
			/// </summary>
			static void n_SetConcatenateISBTCodesEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetConcatenateISBTCodesEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setConcatenateISBTCodesEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setConcatenateISBTCodesEnable", "(Z)V", "GetSetConcatenateISBTCodesEnable_ZHandler")]
			public virtual unsafe void SetConcatenateISBTCodesEnable (bool p0)
			{
				// This setter has no getter in this file. The Java method takes one boolean
				// parameter and returns nothing.
				const string __id = "setConcatenateISBTCodesEnable.(Z)V";
			
				// One stack slot holds the boolean for the call. For example,
				// SetConcatenateISBTCodesEnable(true) places true in slot 0 before invoking Java.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetEnable, cached in cb_setEnable_Z.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java-to-managed bridge for setEnable. The override, if any, receives the same bool.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// Writes the flag that IsEnabled reads. Nothing is cached locally, so a later
				// IsEnabled read asks Java again.
				const string __id = "setEnable.(Z)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetGS1_128Enable, cached in cb_setGS1_128Enable_Z.
			/// </summary>
			static Delegate GetSetGS1_128Enable_ZHandler ()
			{
				if (cb_setGS1_128Enable_Z == null)
					cb_setGS1_128Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1_128Enable_Z);
				return cb_setGS1_128Enable_Z;
			}

			/// <summary>
			/// Passes the Java boolean to the overridable setter.
			/// </summary>
			static void n_SetGS1_128Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetGS1_128Enable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setGS1_128Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGS1_128Enable", "(Z)V", "GetSetGS1_128Enable_ZHandler")]
			public virtual unsafe void SetGS1_128Enable (bool p0)
			{
				// The write side of IsGS1_128Enabled, sent as a single boolean argument.
				const string __id = "setGS1_128Enable.(Z)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetGS1_128IdentifierEnable, cached in cb_setGS1_128IdentifierEnable_Z.
			/// </summary>
			static Delegate GetSetGS1_128IdentifierEnable_ZHandler ()
			{
				if (cb_setGS1_128IdentifierEnable_Z == null)
					cb_setGS1_128IdentifierEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1_128IdentifierEnable_Z);
				return cb_setGS1_128IdentifierEnable_Z;
			}

			/// <summary>
			/// Java-to-managed bridge for the identifier flag setter.
			/// </summary>
			static void n_SetGS1_128IdentifierEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetGS1_128IdentifierEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setGS1_128IdentifierEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGS1_128IdentifierEnable", "(Z)V", "GetSetGS1_128IdentifierEnable_ZHandler")]
			public virtual unsafe void SetGS1_128IdentifierEnable (bool p0)
			{
				// Writes the flag that IsGS1_128IdentifierEnabled reads back.
				const string __id = "setGS1_128IdentifierEnable.(Z)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetGTINcompliantEnable, cached in cb_setGTINcompliantEnable_Z.
			/// </summary>
			static Delegate GetSetGTINcompliantEnable_ZHandler ()
			{
				if (cb_setGTINcompliantEnable_Z == null)
					cb_setGTINcompliantEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGTINcompliantEnable_Z);
				return cb_setGTINcompliantEnable_Z;
			}

			/// <summary>
			/// Forwards Java's boolean to the managed setter so an override runs.
			/// </summary>
			static void n_SetGTINcompliantEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetGTINcompliantEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setGTINcompliantEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setGTINcompliantEnable", "(Z)V", "GetSetGTINcompliantEnable_ZHandler")]
			public virtual unsafe void SetGTINcompliantEnable (bool p0)
			{
				// The write side of IsGTINcompliantEnabled, sent through one stack argument slot.
				const string __id = "setGTINcompliantEnable.(Z)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetISBT128Enable, cached in cb_setISBT128Enable_Z.
			/// </summary>
			static Delegate GetSetISBT128Enable_ZHandler ()
			{
				if (cb_setISBT128Enable_Z == null)
					cb_setISBT128Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetISBT128Enable_Z);
				return cb_setISBT128Enable_Z;
			}

			/// <summary>
			/// Java-to-managed bridge for the ISBT 128 enable setter.
			/// </summary>
			static void n_SetISBT128Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetISBT128Enable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setISBT128Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setISBT128Enable", "(Z)V", "GetSetISBT128Enable_ZHandler")]
			public virtual unsafe void SetISBT128Enable (bool p0)
			{
				// Writes the flag that IsISBT128Enabled reads.
				const string __id = "setISBT128Enable.(Z)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for the int setter SetISBTConcatTrans. Its delegate has an int parameter,
			/// matching "(I)V".
			/// </summary>
			static Delegate GetSetISBTConcatTrans_IHandler ()
			{
				if (cb_setISBTConcatTrans_I == null)
					cb_setISBTConcatTrans_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetISBTConcatTrans_I);
				return cb_setISBTConcatTrans_I;
			}

			/// <summary>
			/// Hands Java's int to the overridable managed method unchanged.
			/// </summary>
			static void n_SetISBTConcatTrans_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetISBTConcatTrans (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setISBTConcatTrans' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setISBTConcatTrans", "(I)V", "GetSetISBTConcatTrans_IHandler")]
			public virtual unsafe void SetISBTConcatTrans (int p0)
			{
				// The write side of GetISBTConcatTrans. The int goes to Java with no range check
				// here, so any limits are left to the Java side.
				const string __id = "setISBTConcatTrans.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetLengthMode, cached in cb_setLengthMode_I.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Java-to-managed bridge for setLengthMode.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// Writes the value GetLengthMode reads. Any int is forwarded unchanged.
				const string __id = "setLengthMode.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetReaderTolerance, cached in cb_setReaderTolerance_I.
			/// </summary>
			static Delegate GetSetReaderTolerance_IHandler ()
			{
				if (cb_setReaderTolerance_I == null)
					cb_setReaderTolerance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReaderTolerance_I);
				return cb_setReaderTolerance_I;
			}

			/// <summary>
			/// Passes Java's int to the overridable managed setter.
			/// </summary>
			static void n_SetReaderTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetReaderTolerance (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setReaderTolerance' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReaderTolerance", "(I)V", "GetSetReaderTolerance_IHandler")]
			public virtual unsafe void SetReaderTolerance (int p0)
			{
				// The write side of GetReaderTolerance. The int goes to Java in a single stack
				// slot.
				const string __id = "setReaderTolerance.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetReadingRange, cached in cb_setReadingRange_I.
			/// </summary>
			static Delegate GetSetReadingRange_IHandler ()
			{
				if (cb_setReadingRange_I == null)
					cb_setReadingRange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReadingRange_I);
				return cb_setReadingRange_I;
			}

			/// <summary>
			/// Java-to-managed bridge for setReadingRange.
			/// </summary>
			static void n_SetReadingRange_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetReadingRange (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setReadingRange' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReadingRange", "(I)V", "GetSetReadingRange_IHandler")]
			public virtual unsafe void SetReadingRange (int p0)
			{
				// Writes the value GetReadingRange returns. No validation is done on the managed
				// side.
				const string __id = "setReadingRange.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetUnconventionalGS1With128, cached in cb_setUnconventionalGS1With128_I.
			/// </summary>
			static Delegate GetSetUnconventionalGS1With128_IHandler ()
			{
				if (cb_setUnconventionalGS1With128_I == null)
					cb_setUnconventionalGS1With128_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnconventionalGS1With128_I);
				return cb_setUnconventionalGS1With128_I;
			}

			/// <summary>
			/// Forwards the Java int to the managed method so an override sees it.
			/// </summary>
			static void n_SetUnconventionalGS1With128_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetUnconventionalGS1With128 (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setUnconventionalGS1With128' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setUnconventionalGS1With128", "(I)V", "GetSetUnconventionalGS1With128_IHandler")]
			public virtual unsafe void SetUnconventionalGS1With128 (int p0)
			{
				// The write side of GetUnconventionalGS1With128, using the same one-int call shape
				// as the other int setters.
				const string __id = "setUnconventionalGS1With128.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for SetVerifyCheckDigit, cached in cb_setVerifyCheckDigit_I.
			/// </summary>
			static Delegate GetSetVerifyCheckDigit_IHandler ()
			{
				if (cb_setVerifyCheckDigit_I == null)
					cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerifyCheckDigit_I);
				return cb_setVerifyCheckDigit_I;
			}

			/// <summary>
			/// Java-to-managed bridge for setVerifyCheckDigit. The override receives the same int.
			/// </summary>
			static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetVerifyCheckDigit (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code128']/method[@name='setVerifyCheckDigit' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
			public virtual unsafe void SetVerifyCheckDigit (int p0)
			{
				// Writes the int that GetVerifyCheckDigit reads back. The value is passed through
				// without checks.
				const string __id = "setVerifyCheckDigit.(I)V";
			
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
			
		}
	}
}
