/*
 * Exposes the Java class com/intermec/aidc/Symbology$Code39 to .NET by forwarding each managed
 * property accessor and method to its Java counterpart over JNI, and lets Java call back into
 * managed overrides. Calls from managed code build a key from the Java method name plus its JNI
 * signature and pass it, with this object and any arguments, to the shared _members lookup, which
 * finds the Java method and invokes it with virtual dispatch. Calls from Java enter through
 * Get...Handler methods named in each Register attribute. Each handler lazily builds and caches
 * one delegate around a static n_ method, which finds the managed wrapper for the Java handle and
 * calls the virtual managed member. Java getter/setter pairs surface as properties, the remaining
 * accessors stay Get/Set methods, and the nested Fid class mirrors the Java class's byte
 * constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	public partial class Symbology {
		public partial class Code39 {
			/// <summary>
			/// Binds the Java class name to this managed type and serves every Java method lookup
			/// and invocation in this class. All calls key into it with a string of the form
			/// name.signature, so a key must match a real Java method exactly or the lookup fails
			/// at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code39", typeof (global::Com.Intermec.Aidc.Symbology.Code39));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Links this getter to the Java method isTransmitCheckDigitEnabled with JNI
				// signature ()Z, meaning no parameters and a boolean result. It also names the
				// handler method Java uses to reach a managed override.
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					// The key joins the Java name and signature with a dot. It must agree with the
					// Register attribute above, since both describe the same Java method.
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					try {
						// A null argument pointer means the Java method takes no parameters.
						// Virtual invocation lets a Java subclass override run, and the Java
						// boolean comes back as a C# bool.
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Runs when Java needs the native entry point for isTransmitCheckDigitEnabled. It
			/// returns a delegate that the runtime registers for a managed subclass, so Java calls
			/// land in n_IsTransmitCheckDigitEnabled.
			/// </summary>
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				// The delegate is built only on the first request and then kept in a static field,
				// so later requests return the same instance. Keeping the reference also stops the
				// delegate from being collected while native code still holds it.
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Entry point for Java. It receives the JNI environment and a handle to the Java
			/// object the method was called on.
			/// </summary>
			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the JNI reference owned by the Java caller, so getting the
				// wrapper neither frees nor takes over that handle.
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reading the virtual property runs a managed override when there is one. Without
				// an override, the base getter calls back into Java.
				return __this.IsTransmitCheckDigitEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='isUnconventionalCode39Enabled' and count(parameter)=0]"
			public virtual unsafe bool IsUnconventionalCode39Enabled {
				// Follows the same boolean pattern as IsTransmitCheckDigitEnabled, bound to
				// isUnconventionalCode39Enabled with signature ()Z. The matching setter is the
				// separate SetUnconventionalCode39Enable method, not a property setter.
				[Register ("isUnconventionalCode39Enabled", "()Z", "GetIsUnconventionalCode39EnabledHandler")]
				get {
					const string __id = "isUnconventionalCode39Enabled.()Z";
					try {
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Caches the delegate for Java calls to isUnconventionalCode39Enabled in the same lazy
			/// way as the other handlers.
			/// </summary>
			static Delegate GetIsUnconventionalCode39EnabledHandler ()
			{
				if (cb_isUnconventionalCode39Enabled == null)
					cb_isUnconventionalCode39Enabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnconventionalCode39Enabled);
				return cb_isUnconventionalCode39Enabled;
			}

			/// <summary>
			/// Resolves the managed wrapper without taking ownership of the handle, then returns
			/// the virtual property's value to Java.
			/// </summary>
			static bool n_IsUnconventionalCode39Enabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUnconventionalCode39Enabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getLength1' and count(parameter)=0]"
			public virtual unsafe int Length1 {
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
					try {
						// Returns the raw Java int unchanged. This code applies no range check or
						// conversion.
						return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					} finally {
					}
				}
				// (I)V marks a method taking one int and returning void. Java's getLength1 and
				// setLength1 pair is what lets them share one property.
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					const string __id = "setLength1.(I)V";
					try {
						// One argument slot is allocated on the stack for the call and released
						// when the accessor returns, so no heap allocation occurs.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Wraps the int as a JNI int argument. Any C# int passes through as is,
						// including negative values.
						__args [0] = new JniArgumentValue (value);
						// The void call returns nothing. Any validation of the value happens only
						// on the Java side.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Supplies the cached delegate for Java calls to getLength1, wrapping n_GetLength1.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Returns the managed property's value to Java. If a subclass overrides Length1, that
			/// override's result is what Java sees.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length1;
			}

			/// <summary>
			/// Supplies the cached delegate for Java calls to setLength1. It uses the marshal shape
			/// for one int argument and a void result.
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// p0 is the int value Java passed. It is handed to the property setter unchanged.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Assigning through the virtual property runs a managed override if one exists.
				// Otherwise the base setter forwards the value back to Java.
				__this.Length1 = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getLength2' and count(parameter)=0]"
			public virtual unsafe int Length2 {
				// Same get/set int pattern as Length1, bound to getLength2 and setLength2.
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
					try {
						// Returns Java's getLength2 result directly.
						return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					} finally {
					}
				}
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					const string __id = "setLength2.(I)V";
					try {
						// A single stack slot holds the one int argument for setLength2.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getLength2.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length2;
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setLength2.
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Routes the Java-supplied value through the virtual property so a managed
				// override sees it.
				__this.Length2 = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getLength3' and count(parameter)=0]"
			public virtual unsafe int Length3 {
				// Same get/set int pattern as Length1, bound to getLength3 and setLength3.
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
					try {
						return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					} finally {
					}
				}
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// Forwards the new value to Java's setLength3 through the shared _members
						// lookup.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getLength3.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Length3;
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setLength3.
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Assigns through the virtual property, so any managed override runs.
				__this.Length3 = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				// ()Ljava/lang/String; marks a method with no parameters that returns a
				// java.lang.String object reference.
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						// The object call returns a JNI local reference. TransferLocalRef lets
						// GetString copy the text into a .NET string and release that reference,
						// so none builds up across repeated reads.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// (Ljava/lang/String;)V marks a method that takes one java.lang.String and returns
				// void.
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// A Java string is created from the .NET value before the call. This yields a
					// new local reference that this setter owns.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The argument slot carries the raw handle of the new Java string.
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deleting the local reference in finally frees it even if the Java call
						// throws. Repeated calls therefore do not fill the JNI local reference
						// table.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getUserDefinedSymbologyId.
			/// The delegate's marshal shape returns an object reference.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// The returned IntPtr is a JNI reference that Java receives as the method's String
			/// result.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed string into a new Java string. Its local reference is
				// handed back to the Java caller as the return value.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setUserDefinedSymbologyId.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer copies the text out of Java's argument without releasing it,
				// because the caller still owns that reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Passes the copied string through the virtual property setter, so a managed
				// override sees it.
				__this.UserDefinedSymbologyId = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getFullAsciiConversion' and count(parameter)=0]"
			[Register ("getFullAsciiConversion", "()I", "GetGetFullAsciiConversionHandler")]
			public virtual unsafe int GetFullAsciiConversion ()
			{
				const string __id = "getFullAsciiConversion.()I";
				try {
					// Returns Java's int result as is. This code gives no meaning to particular
					// values.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getFullAsciiConversion.
			/// </summary>
			static Delegate GetGetFullAsciiConversionHandler ()
			{
				if (cb_getFullAsciiConversion == null)
					cb_getFullAsciiConversion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFullAsciiConversion);
				return cb_getFullAsciiConversion;
			}

			static int n_GetFullAsciiConversion (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual method so a managed override supplies the value Java receives.
				return __this.GetFullAsciiConversion ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				const string __id = "getLengthMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getLengthMode.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the result of the virtual method so overrides apply.
				return __this.GetLengthMode ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getReaderTolerance' and count(parameter)=0]"
			[Register ("getReaderTolerance", "()I", "GetGetReaderToleranceHandler")]
			public virtual unsafe int GetReaderTolerance ()
			{
				const string __id = "getReaderTolerance.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getReaderTolerance.
			/// </summary>
			static Delegate GetGetReaderToleranceHandler ()
			{
				if (cb_getReaderTolerance == null)
					cb_getReaderTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReaderTolerance);
				return cb_getReaderTolerance;
			}

			static int n_GetReaderTolerance (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetReaderTolerance ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getReadingRange' and count(parameter)=0]"
			[Register ("getReadingRange", "()I", "GetGetReadingRangeHandler")]
			public virtual unsafe int GetReadingRange ()
			{
				const string __id = "getReadingRange.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getReadingRange.
			/// </summary>
			static Delegate GetGetReadingRangeHandler ()
			{
				if (cb_getReadingRange == null)
					cb_getReadingRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadingRange);
				return cb_getReadingRange;
			}

			static int n_GetReadingRange (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetReadingRange ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getStartCharacter' and count(parameter)=0]"
			[Register ("getStartCharacter", "()I", "GetGetStartCharacterHandler")]
			public virtual unsafe int GetStartCharacter ()
			{
				const string __id = "getStartCharacter.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getStartCharacter.
			/// </summary>
			static Delegate GetGetStartCharacterHandler ()
			{
				if (cb_getStartCharacter == null)
					cb_getStartCharacter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartCharacter);
				return cb_getStartCharacter;
			}

			static int n_GetStartCharacter (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetStartCharacter ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				const string __id = "getVerifyCheckDigit.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to getVerifyCheckDigit.
			/// </summary>
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit == null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerifyCheckDigit);
				return cb_getVerifyCheckDigit;
			}

			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetVerifyCheckDigit ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// (Z)V marks one boolean parameter and a void result. No matching getter is bound
				// in this class.
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Wraps the C# bool as a JNI boolean argument.
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setEnable. It uses the
			/// marshal shape for one boolean argument and a void result.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// p0 is the boolean Java passed. It reaches the virtual method unchanged.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setFullAsciiConversion' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFullAsciiConversion", "(I)V", "GetSetFullAsciiConversion_IHandler")]
			public virtual unsafe void SetFullAsciiConversion (int p0)
			{
				// (I)V forwards one int to Java's setFullAsciiConversion. GetFullAsciiConversion
				// reads the value back.
				const string __id = "setFullAsciiConversion.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setFullAsciiConversion.
			/// </summary>
			static Delegate GetSetFullAsciiConversion_IHandler ()
			{
				if (cb_setFullAsciiConversion_I == null)
					cb_setFullAsciiConversion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFullAsciiConversion_I);
				return cb_setFullAsciiConversion_I;
			}

			static void n_SetFullAsciiConversion_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetFullAsciiConversion (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// Forwards one int to Java's setLengthMode. GetLengthMode reads the value back.
				const string __id = "setLengthMode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setLengthMode.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setReaderTolerance' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReaderTolerance", "(I)V", "GetSetReaderTolerance_IHandler")]
			public virtual unsafe void SetReaderTolerance (int p0)
			{
				// Forwards one int to Java's setReaderTolerance. GetReaderTolerance reads the
				// value back.
				const string __id = "setReaderTolerance.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setReaderTolerance.
			/// </summary>
			static Delegate GetSetReaderTolerance_IHandler ()
			{
				if (cb_setReaderTolerance_I == null)
					cb_setReaderTolerance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReaderTolerance_I);
				return cb_setReaderTolerance_I;
			}

			static void n_SetReaderTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetReaderTolerance (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setReadingRange' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReadingRange", "(I)V", "GetSetReadingRange_IHandler")]
			public virtual unsafe void SetReadingRange (int p0)
			{
				// Forwards one int to Java's setReadingRange. GetReadingRange reads the value
				// back.
				const string __id = "setReadingRange.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setReadingRange.
			/// </summary>
			static Delegate GetSetReadingRange_IHandler ()
			{
				if (cb_setReadingRange_I == null)
					cb_setReadingRange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReadingRange_I);
				return cb_setReadingRange_I;
			}

			static void n_SetReadingRange_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetReadingRange (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setStartCharacter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStartCharacter", "(I)V", "GetSetStartCharacter_IHandler")]
			public virtual unsafe void SetStartCharacter (int p0)
			{
				// Forwards one int to Java's setStartCharacter. GetStartCharacter reads the value
				// back.
				const string __id = "setStartCharacter.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setStartCharacter.
			/// </summary>
			static Delegate GetSetStartCharacter_IHandler ()
			{
				if (cb_setStartCharacter_I == null)
					cb_setStartCharacter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartCharacter_I);
				return cb_setStartCharacter_I;
			}

			static void n_SetStartCharacter_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStartCharacter (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setStartStopTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStartStopTransmissionEnable", "(Z)V", "GetSetStartStopTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStartStopTransmissionEnable (bool p0)
			{
				// Forwards one boolean to Java's setStartStopTransmissionEnable. No getter for it
				// is bound here.
				const string __id = "setStartStopTransmissionEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to
			/// setStartStopTransmissionEnable.
			/// </summary>
			static Delegate GetSetStartStopTransmissionEnable_ZHandler ()
			{
				if (cb_setStartStopTransmissionEnable_Z == null)
					cb_setStartStopTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStartStopTransmissionEnable_Z);
				return cb_setStartStopTransmissionEnable_Z;
			}

			static void n_SetStartStopTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStartStopTransmissionEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// Forwards one boolean to Java's setTransmitCheckDigitEnable.
				// IsTransmitCheckDigitEnabled reads the value back.
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to
			/// setTransmitCheckDigitEnable.
			/// </summary>
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setUnconventionalCode39Enable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUnconventionalCode39Enable", "(Z)V", "GetSetUnconventionalCode39Enable_ZHandler")]
			public virtual unsafe void SetUnconventionalCode39Enable (bool p0)
			{
				// Forwards one boolean to Java's setUnconventionalCode39Enable.
				// IsUnconventionalCode39Enabled reads the value back.
				const string __id = "setUnconventionalCode39Enable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to
			/// setUnconventionalCode39Enable.
			/// </summary>
			static Delegate GetSetUnconventionalCode39Enable_ZHandler ()
			{
				if (cb_setUnconventionalCode39Enable_Z == null)
					cb_setUnconventionalCode39Enable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUnconventionalCode39Enable_Z);
				return cb_setUnconventionalCode39Enable_Z;
			}

			static void n_SetUnconventionalCode39Enable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetUnconventionalCode39Enable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']/class[@name='Code39']/method[@name='setVerifyCheckDigit' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
			public virtual unsafe void SetVerifyCheckDigit (int p0)
			{
				// Forwards one int to Java's setVerifyCheckDigit. GetVerifyCheckDigit reads the
				// value back.
				const string __id = "setVerifyCheckDigit.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for Java calls to setVerifyCheckDigit.
			/// </summary>
			static Delegate GetSetVerifyCheckDigit_IHandler ()
			{
				if (cb_setVerifyCheckDigit_I == null)
					cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerifyCheckDigit_I);
				return cb_setVerifyCheckDigit_I;
			}

			static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual method so a managed override receives Java's value.
				__this.SetVerifyCheckDigit (p0);
			}

			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code39$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Returns the JNI class handle held by the _members in scope. Other binding code
				/// can use it to refer to the Java class.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						// Reads the handle from the peer type each time rather than storing it in
						// a field.
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Gives the Java.Lang.Object base the member lookup that its own calls should
					// use.
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					// The base class compares this class handle with the object's actual Java
					// class when it decides how to dispatch.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					// The managed counterpart of ThresholdClass. The base class uses it to tell
					// whether the object is a managed subclass.
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this constructor to wrap an existing Java object. The transfer
				/// value says whether the new wrapper takes over the given reference.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Each constant carries the value of the Java byte field named in its Register
				/// attribute, typed as sbyte to match Java's signed byte. C# inlines const values
				/// into callers, so callers must be rebuilt if a value changes.
				/// </summary>
				[Register ("ACCEPTED_START_CHARACTER")]
				public const sbyte AcceptedStartCharacter = 89;

				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;

				[Register ("CHECK_DIGIT_TRANSMISSION")]
				public const sbyte CheckDigitTransmission = 84;

				[Register ("CHECK_DIGIT_VERIFICATION")]
				public const sbyte CheckDigitVerification = 76;

				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				[Register ("FULL_ASCII_CONVERSION")]
				public const sbyte FullAsciiConversion = 90;

				/// <summary>
				/// The Length1 to Length3 constants sit next to the Length1 to Length3 properties
				/// in name only. This code never links them.
				/// </summary>
				[Register ("LENGTH_1")]
				public const sbyte Length1 = 80;

				[Register ("LENGTH_2")]
				public const sbyte Length2 = 81;

				[Register ("LENGTH_3")]
				public const sbyte Length3 = 82;

				[Register ("LENGTH_MODE")]
				public const sbyte LengthMode = 83;

				[Register ("READING_RANGE")]
				public const sbyte ReadingRange = 71;

				[Register ("TRIOPTIC_READING_TOLERANCE")]
				public const sbyte TriopticReadingTolerance = 79;

				[Register ("TRIOPTIC_START_STOP_TRANSMISSION")]
				public const sbyte TriopticStartStopTransmission = 88;

				/// <summary>
				/// Negative because Java bytes are signed. sbyte holds the same range, from -128 to
				/// 127, so the value keeps its sign and is not widened.
				/// </summary>
				[Register ("UDSI")]
				public const sbyte Udsi = -64;

				[Register ("UNCONVENTIONAL")]
				public const sbyte Unconventional = 67;
			}
		}
	}
}
