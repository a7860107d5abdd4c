/*
 * Binds managed classes to Java classes on Android through JNI: UPC/EAN add-on digit settings, a
 * set of UPC/EAN function identifier constants, and GS1 Composite settings. Calls made from
 * managed code pass through the shared JniPeerMembers table, which invokes the Java method named
 * in each id string, and strings cross as JNI local references. Calls made from Java go the other
 * way: each Register attribute names a static handler getter that builds a delegate once and
 * caches it in a static field. That delegate finds the managed wrapper for the Java object and
 * calls the matching managed member. An AddOnDigits instance is created against an owning EanUpc
 * instance, because its Java constructor takes the outer object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {

	/// <summary>
	/// <para>A container for different symbology settings.</para>
	/// </summary>
	/// <java-name>
	/// com/intermec/aidc/Symbology
	/// </java-name>
	public partial class Symbology : global::Java.Lang.Object {


		/// <summary>
		/// <para>A container for UPC/EAN symbology settings.</para>
		/// </summary>
		/// <java-name>
		/// com/intermec/aidc/Symbology$EanUpc
		/// </java-name>
		public partial class EanUpc : global::Java.Lang.Object {


			/// <summary>
			/// <para>A container for UPC/EAN Add-On digits symbology settings.</para>
			/// </summary>
			/// <java-name>
			/// com/intermec/aidc/Symbology$EanUpc$AddOnDigits
			/// </java-name>
			public partial class AddOnDigits : global::Java.Lang.Object {
				/// <summary>
				/// Peer table for AddOnDigits, keyed by the Java class name and the managed type;
				/// the constructor below looks up its method id through it, and ManagedPeerType
				/// reports the typeof given here.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc$AddOnDigits", typeof (AddOnDigits));

				/// <summary>
				/// Returns the managed type bound in _members, which lets the binding base class
				/// tell this exact type apart from managed subclasses of it.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps a Java reference that already exists instead of creating a Java object;
				/// transfer tells the base class whether this wrapper takes ownership of
				/// javaReference.
				/// </summary>
				protected AddOnDigits (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Creates a new Java AddOnDigits for the given outer EanUpc, matching the Java
				/// constructor signature that takes the outer object as its only argument.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Lcom/intermec/aidc/Symbology$EanUpc;)V", "")]
				public unsafe AddOnDigits (global::Com.Intermec.Aidc.Symbology.EanUpc __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The signature is built at run time from the JNI name of the declaring type
					// of the runtime type, giving "(L<name>;)V", so it cannot be a compile-time
					// const like the ids elsewhere.
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// A non-zero Handle means a Java peer is already attached to this wrapper, so
					// returning here avoids creating a second Java object for it.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// There is one argument slot on the stack; it is valid only for this
						// frame, and that is enough because both create calls finish before the
						// method returns.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null outer object is passed as a null JNI reference (IntPtr.Zero)
						// rather than throwing here.
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Passing the runtime type, not typeof(AddOnDigits), lets a managed
						// subclass be created through its own Java class; the call returns a local
						// reference to the new object.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// TransferLocalRef hands the local reference to this wrapper, which takes
						// ownership so the Java object stays reachable after the JNI frame ends.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes the two-step creation begun by StartCreateInstance, using the
						// same id and arguments, after the wrapper has been bound to the new
						// handle.
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Only the raw handle of __self is stored in __args, so KeepAlive stops
						// the garbage collector from finalizing the outer wrapper before Java has
						// received that handle.
						GC.KeepAlive (__self);
					}
				}
			}


			/// <summary>
			/// <para>A container for Function Identifiers for UPC/EAN symbologies.</para>
			/// </summary>
			/// <java-name>
			/// com/intermec/aidc/Symbology$EanUpc$Fid
			/// </java-name>
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$EanUpc$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Each constant mirrors the Java static field named in its Register attribute.
				/// Because these are C# consts, their values are compiled into calling assemblies,
				/// so callers must be rebuilt to pick up any change.
				/// </summary>
				[global::Android.Runtime.Register ("EAN_13_ACTIVATION")]
				public const sbyte Ean13Activation = 67;

				[global::Android.Runtime.Register ("EAN_13_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte Ean13CheckDigitTransmission = 87;

				[global::Android.Runtime.Register ("EAN_13_CODE_MARK")]
				public const sbyte Ean13CodeMark = 75;

				/// <summary>
				/// The constants are typed sbyte to match Java's signed byte, so they range from
				/// -128 to 127, and the UDSI entries are negative.
				/// </summary>
				[global::Android.Runtime.Register ("EAN_13_UDSI")]
				public const sbyte Ean13Udsi = -61;

				[global::Android.Runtime.Register ("EAN_8_ACTIVATION")]
				public const sbyte Ean8Activation = 66;

				[global::Android.Runtime.Register ("EAN_8_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte Ean8CheckDigitTransmission = 86;

				[global::Android.Runtime.Register ("EAN_8_CODE_MARK")]
				public const sbyte Ean8CodeMark = 74;

				/// <summary>
				/// The values are not contiguous and are not ordered by name, so callers should
				/// compare against the named constants rather than assume a range or a sequence.
				/// </summary>
				[global::Android.Runtime.Register ("EAN_8_TRANSMITTED_AS_EAN13")]
				public const sbyte Ean8TransmittedAsEan13 = 92;

				[global::Android.Runtime.Register ("EAN_8_UDSI")]
				public const sbyte Ean8Udsi = -62;

				[global::Android.Runtime.Register ("ISBN_CONVERSION_FOR_EAN13")]
				public const sbyte IsbnConversionForEan13 = 68;

				[global::Android.Runtime.Register ("ISMN_CONVERSION_FOR_EAN13")]
				public const sbyte IsmnConversionForEan13 = 97;

				[global::Android.Runtime.Register ("ISSN_CONVERSION_FOR_EAN13")]
				public const sbyte IssnConversionForEan13 = 98;

				[global::Android.Runtime.Register ("UPC_A_ACTIVATION")]
				public const sbyte UpcAActivation = 64;

				[global::Android.Runtime.Register ("UPC_A_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte UpcACheckDigitTransmission = 84;

				[global::Android.Runtime.Register ("UPC_A_CODE_MARK")]
				public const sbyte UpcACodeMark = 72;

				[global::Android.Runtime.Register ("UPC_A_NUMBER_SYSTEM_TRANSMISSION")]
				public const sbyte UpcANumberSystemTransmission = 88;

				[global::Android.Runtime.Register ("UPC_A_TRANSMITTED_AS_EAN13")]
				public const sbyte UpcATransmittedAsEan13 = 90;

				[global::Android.Runtime.Register ("UPC_A_UDSI")]
				public const sbyte UpcAUdsi = -64;

				[global::Android.Runtime.Register ("UPC_E1_ACTIVATION")]
				public const sbyte UpcE1Activation = 76;

				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_2")]
				public const sbyte UpcEanAddOn2 = 69;

				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_5")]
				public const sbyte UpcEanAddOn5 = 70;

				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_DIGITS")]
				public const sbyte UpcEanAddOnDigits = 93;

				[global::Android.Runtime.Register ("UPC_EAN_ADD_ON_DIGIT_SECURITY")]
				public const sbyte UpcEanAddOnDigitSecurity = 71;

				[global::Android.Runtime.Register ("UPC_EAN_GTIN_PROCESSING")]
				public const sbyte UpcEanGtinProcessing = 96;

				[global::Android.Runtime.Register ("UPC_E_ACTIVATION")]
				public const sbyte UpcEActivation = 65;

				[global::Android.Runtime.Register ("UPC_E_CHECK_DIGIT_TRANSMISSION")]
				public const sbyte UpcECheckDigitTransmission = 85;

				[global::Android.Runtime.Register ("UPC_E_CODE_MARK")]
				public const sbyte UpcECodeMark = 73;

				[global::Android.Runtime.Register ("UPC_E_NUMBER_SYSTEM_TRANSMISSION")]
				public const sbyte UpcENumberSystemTransmission = 89;

				[global::Android.Runtime.Register ("UPC_E_TRANSMITTED_AS_UPCA")]
				public const sbyte UpcETransmittedAsUpca = 91;

				[global::Android.Runtime.Register ("UPC_E_UDSI")]
				public const sbyte UpcEUdsi = -63;

				/// <summary>
				/// Peer table for Fid; the class handle and the threshold members below all read
				/// from it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$EanUpc$Fid", typeof (Fid));
				/// <summary>
				/// Hides the base member with new so that code inside Fid resolves class_ref to the
				/// Java class of Fid rather than the base class.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returning this class's table makes inherited base code resolve Java members
				/// against Fid's Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// The handle of the Java class for Fid; the base class pairs it with ThresholdType
				/// when deciding how to dispatch calls.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used only to wrap an existing Java Fid reference; there is no public
				/// constructor, so managed code cannot create Fid objects directly.
				/// </summary>
				protected Fid (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

			}
		}


		/// <summary>
		/// <para>A container for GS1 Composite (CC-A, CC-B, and CC-C) symbology settings. </para>
		/// </summary>
		/// <java-name>
		/// com/intermec/aidc/Symbology$Gs1Composite
		/// </java-name>
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1Composite", DoNotGenerateAcw=true)]
		public partial class Gs1Composite : global::Java.Lang.Object {
			/// <summary>
			/// The Java class handle for Gs1Composite, read from the peer table that every property
			/// and method in this class uses.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Every InstanceMethods call below goes through this table, which is keyed by the Java
			/// method name and signature in each id string.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Gs1Composite reference; this class has no public constructor.
			/// </summary>
			protected Gs1Composite (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate caches, one per Java-callable method; each is null until its handler getter
			/// runs for the first time and is reused after that.
			/// </summary>
			static Delegate cb_getC_CodeMark;
			static Delegate cb_setC_CodeMark_Ljava_lang_String_;
			static Delegate cb_getC_UserDefinedSymbologyId;
			static Delegate cb_setC_UserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_getEAN_UPCCompMsgDecode;
			static Delegate cb_setEAN_UPCCompMsgDecode_I;
			static Delegate cb_isEnabled;
			static Delegate cb_isGS1CompositeCEnabled;
			static Delegate cb_isLinearOnlyXmitModeEnabled;
			static Delegate cb_isUnconventionalGS1CompositeEnabled;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setGS1CompositeCEnable_Z;
			static Delegate cb_setLinearOnlyXmitModeEnable_Z;
			static Delegate cb_setUnconventionalGS1CompositeEnable_Z;
			/// <summary>
			/// The getter's Register attribute names this method as the runtime's entry point when
			/// it registers natives; it wraps n_GetC_CodeMark in a JNINativeWrapper delegate only
			/// once.
			/// </summary>
			static Delegate GetGetC_CodeMarkHandler ()
			{
				if (cb_getC_CodeMark == null)
					cb_getC_CodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetC_CodeMark);
				return cb_getC_CodeMark;
			}

			/// <summary>
			/// Runs when Java calls getC_CodeMark on a managed subclass. DoNotTransfer is used
			/// because native__this is borrowed from the JNI caller, and the virtual C_CodeMark
			/// lets any override supply the value.
			/// </summary>
			static IntPtr n_GetC_CodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The new Java string is returned as a local reference that the JNI caller takes
				// over, so it is not deleted here.
				return JNIEnv.NewString (__this.C_CodeMark);
			}

			static Delegate GetSetC_CodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setC_CodeMark_Ljava_lang_String_ == null)
					cb_setC_CodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetC_CodeMark_Ljava_lang_String_);
				return cb_setC_CodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls setC_CodeMark. The string argument is borrowed, so GetString
			/// copies it with DoNotTransfer and leaves the reference to the caller.
			/// </summary>
			static void n_SetC_CodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.C_CodeMark = p0;
			}

			/// <summary>
			/// Virtual so that a managed subclass can override it. The getter converts the Java
			/// result with TransferLocalRef, which releases the returned local reference once the
			/// managed string has been built.
			/// </summary>
			public virtual unsafe string C_CodeMark {
				[global::Android.Runtime.Register ("getC_CodeMark", "()Ljava/lang/String;", "GetGetC_CodeMarkHandler")]
				get {
					const string __id = "getC_CodeMark.()Ljava/lang/String;";
					var native_result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setC_CodeMark", "(Ljava/lang/String;)V", "GetSetC_CodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setC_CodeMark.(Ljava/lang/String;)V";
					// The value is converted to a new local reference, and the finally block
					// deletes it even if the Java method throws, so local references cannot build
					// up across repeated sets.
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
			/// Same caching pattern as the C_CodeMark handlers, this time for
			/// getC_UserDefinedSymbologyId.
			/// </summary>
			static Delegate GetGetC_UserDefinedSymbologyIdHandler ()
			{
				if (cb_getC_UserDefinedSymbologyId == null)
					cb_getC_UserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetC_UserDefinedSymbologyId);
				return cb_getC_UserDefinedSymbologyId;
			}

			/// <summary>
			/// Reads the managed property, which may be overridden, and hands Java a new string
			/// local reference.
			/// </summary>
			static IntPtr n_GetC_UserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.C_UserDefinedSymbologyId);
			}

			static Delegate GetSetC_UserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setC_UserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setC_UserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetC_UserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setC_UserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the borrowed Java string argument before assigning it to the managed
			/// property.
			/// </summary>
			static void n_SetC_UserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.C_UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// Follows the same marshalling and local-reference cleanup as C_CodeMark, against the
			/// getC_/setC_UserDefinedSymbologyId Java methods.
			/// </summary>
			public virtual unsafe string C_UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getC_UserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetC_UserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getC_UserDefinedSymbologyId.()Ljava/lang/String;";
					var native_result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setC_UserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetC_UserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setC_UserDefinedSymbologyId.(Ljava/lang/String;)V";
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
			/// Handler for getCodeMark, the accessor without the C_ prefix, which is a Java method
			/// separate from getC_CodeMark.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Forwards Java's getCodeMark call to the managed CodeMark property and returns the
			/// result as a new local string reference.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CodeMark);
			}

			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards Java's setCodeMark call, passing a managed copy of the borrowed string
			/// argument.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			/// <summary>
			/// Backed by the Java getCodeMark and setCodeMark methods; it is a separate value from
			/// C_CodeMark even though both marshal strings the same way.
			/// </summary>
			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					var native_result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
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
			/// The int-returning signature (_JniMarshal_PP_I) means this callback passes a value
			/// back, with no references to manage.
			/// </summary>
			static Delegate GetGetEAN_UPCCompMsgDecodeHandler ()
			{
				if (cb_getEAN_UPCCompMsgDecode == null)
					cb_getEAN_UPCCompMsgDecode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEAN_UPCCompMsgDecode);
				return cb_getEAN_UPCCompMsgDecode;
			}

			/// <summary>
			/// The int value is returned directly to Java; there is no string or reference
			/// conversion.
			/// </summary>
			static int n_GetEAN_UPCCompMsgDecode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.EAN_UPCCompMsgDecode;
			}

			static Delegate GetSetEAN_UPCCompMsgDecode_IHandler ()
			{
				if (cb_setEAN_UPCCompMsgDecode_I == null)
					cb_setEAN_UPCCompMsgDecode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEAN_UPCCompMsgDecode_I);
				return cb_setEAN_UPCCompMsgDecode_I;
			}

			/// <summary>
			/// The int from Java is assigned straight to the managed property, with no range check
			/// in this callback.
			/// </summary>
			static void n_SetEAN_UPCCompMsgDecode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.EAN_UPCCompMsgDecode = p0;
			}

			/// <summary>
			/// Any int is passed to or from the Java methods unchanged; no range is enforced on the
			/// managed side.
			/// </summary>
			public virtual unsafe int EAN_UPCCompMsgDecode {
				[global::Android.Runtime.Register ("getEAN_UPCCompMsgDecode", "()I", "GetGetEAN_UPCCompMsgDecodeHandler")]
				get {
					const string __id = "getEAN_UPCCompMsgDecode.()I";
					try {
						return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setEAN_UPCCompMsgDecode", "(I)V", "GetSetEAN_UPCCompMsgDecode_IHandler")]
				set {
					const string __id = "setEAN_UPCCompMsgDecode.(I)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The int argument is stored by value in the stack slot, so the setter has
						// no local reference to free.
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handler for isEnabled. The Java setter has a different name, setEnable, so it is
			/// bound as the SetEnable method rather than as a property setter.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Returns the managed IsEnabled value, which may be overridden, to the Java caller as
			/// a JNI boolean.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}

			/// <summary>
			/// Read-only in managed code; the value is changed through SetEnable.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Caches the callback for isGS1CompositeCEnabled; its setter is bound separately as
			/// SetGS1CompositeCEnable.
			/// </summary>
			static Delegate GetIsGS1CompositeCEnabledHandler ()
			{
				if (cb_isGS1CompositeCEnabled == null)
					cb_isGS1CompositeCEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGS1CompositeCEnabled);
				return cb_isGS1CompositeCEnabled;
			}

			/// <summary>
			/// Forwards Java's isGS1CompositeCEnabled call to the virtual managed property.
			/// </summary>
			static bool n_IsGS1CompositeCEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsGS1CompositeCEnabled;
			}

			/// <summary>
			/// Read-only wrapper over the Java isGS1CompositeCEnabled method.
			/// </summary>
			public virtual unsafe bool IsGS1CompositeCEnabled {
				[global::Android.Runtime.Register ("isGS1CompositeCEnabled", "()Z", "GetIsGS1CompositeCEnabledHandler")]
				get {
					const string __id = "isGS1CompositeCEnabled.()Z";
					try {
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Caches the boolean callback for isLinearOnlyXmitModeEnabled.
			/// </summary>
			static Delegate GetIsLinearOnlyXmitModeEnabledHandler ()
			{
				if (cb_isLinearOnlyXmitModeEnabled == null)
					cb_isLinearOnlyXmitModeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLinearOnlyXmitModeEnabled);
				return cb_isLinearOnlyXmitModeEnabled;
			}

			/// <summary>
			/// Forwards Java's isLinearOnlyXmitModeEnabled call to the virtual managed property.
			/// </summary>
			static bool n_IsLinearOnlyXmitModeEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsLinearOnlyXmitModeEnabled;
			}

			/// <summary>
			/// Read-only wrapper over the Java isLinearOnlyXmitModeEnabled method; no writer for it
			/// appears in this class.
			/// </summary>
			public virtual unsafe bool IsLinearOnlyXmitModeEnabled {
				[global::Android.Runtime.Register ("isLinearOnlyXmitModeEnabled", "()Z", "GetIsLinearOnlyXmitModeEnabledHandler")]
				get {
					const string __id = "isLinearOnlyXmitModeEnabled.()Z";
					try {
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Caches the boolean callback for isUnconventionalGS1CompositeEnabled.
			/// </summary>
			static Delegate GetIsUnconventionalGS1CompositeEnabledHandler ()
			{
				if (cb_isUnconventionalGS1CompositeEnabled == null)
					cb_isUnconventionalGS1CompositeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnconventionalGS1CompositeEnabled);
				return cb_isUnconventionalGS1CompositeEnabled;
			}

			/// <summary>
			/// Forwards Java's isUnconventionalGS1CompositeEnabled call to the virtual managed
			/// property.
			/// </summary>
			static bool n_IsUnconventionalGS1CompositeEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsUnconventionalGS1CompositeEnabled;
			}

			/// <summary>
			/// Read-only wrapper over the Java isUnconventionalGS1CompositeEnabled method; no
			/// writer for it appears in this class.
			/// </summary>
			public virtual unsafe bool IsUnconventionalGS1CompositeEnabled {
				[global::Android.Runtime.Register ("isUnconventionalGS1CompositeEnabled", "()Z", "GetIsUnconventionalGS1CompositeEnabledHandler")]
				get {
					const string __id = "isUnconventionalGS1CompositeEnabled.()Z";
					try {
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handler for getUserDefinedSymbologyId, the unprefixed counterpart of
			/// getC_UserDefinedSymbologyId.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Returns the managed property value to Java as a new local string reference.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the borrowed Java string argument before assigning it to the managed
			/// property.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// Reads and writes through the unprefixed Java methods, with the same local-reference
			/// cleanup in the setter as the other string properties.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					var native_result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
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
			/// Handler for setEnable; the runtime calls it through the Register attribute on
			/// SetEnable.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Java's setEnable call arrives here and is forwarded to the virtual SetEnable, so a
			/// managed override receives it.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			/// <summary>
			/// Passes the bool to Java as a JNI boolean through the shared peer table; there is no
			/// reference to clean up afterwards.
			/// </summary>
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Caches the callback for setGS1CompositeCEnable in the same way as the setEnable
			/// handler.
			/// </summary>
			static Delegate GetSetGS1CompositeCEnable_ZHandler ()
			{
				if (cb_setGS1CompositeCEnable_Z == null)
					cb_setGS1CompositeCEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGS1CompositeCEnable_Z);
				return cb_setGS1CompositeCEnable_Z;
			}

			/// <summary>
			/// Java's setGS1CompositeCEnable call arrives here and is forwarded to the managed
			/// SetGS1CompositeCEnable with the boolean unchanged.
			/// </summary>
			static void n_SetGS1CompositeCEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetGS1CompositeCEnable (p0);
			}

		}
	}
}
