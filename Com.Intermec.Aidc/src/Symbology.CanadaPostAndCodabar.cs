/*
 * Wraps Java objects of the class com/intermec/aidc/Symbology$Codabar, and the nested
 * Symbology$CanadaPost$Fid, so C# code can read and change their settings through JNI. For each
 * Codabar setting, a public member packs its argument into a JniArgumentValue and invokes the Java
 * method named by a "name.signature" id through the shared static _members table. For the opposite
 * direction, each setting also has a static n_ method and a delegate created on first request and
 * then reused. When Java calls in, the n_ method finds the managed peer with GetObject and runs
 * the same public member. Strings cross the boundary as JNI local references: outgoing ones are
 * created with NewString and deleted in a finally block, and returned ones are converted with
 * TransferLocalRef. Both classes are built only from an existing Java handle through their
 * protected constructors.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		public partial class CanadaPost : global::Java.Lang.Object
		{

			public partial class Fid : global::Java.Lang.Object
			{

				/// <summary>
				/// Gives the binding runtime the method and field table for the Java class
				/// Symbology$CanadaPost$Fid. The table is held in the static _members field, so
				/// every Fid instance shares one lookup cache.
				/// </summary>
				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Handle of the Java class this wrapper is bound to. The runtime compares it with
				/// an instance's real class to tell this exact peer type from a managed subclass.
				/// </summary>
				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type matching ThresholdClass. The runtime uses the pair to detect
				/// managed subclasses of Fid.
				/// </summary>
				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The only constructor. It adopts an existing Java reference, and transfer decides
				/// whether this wrapper takes over that handle or copies it, so a Fid never creates
				/// its Java object itself.
				/// </summary>
				protected Fid (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
				/// <summary>
				/// Binds the JNI class name, with $ separating nested classes, to the managed Fid
				/// type. The class and its members are looked up lazily through this object on
				/// first use.
				/// </summary>
				static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$CanadaPost$Fid", typeof (Fid));
			}

		}

		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Codabar", DoNotGenerateAcw=true)]
		public partial class Codabar : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI class handle for Symbology$Codabar, taken from the same _members table that
			/// the instance members use, so it points to the same Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the shared per-class member table. Every property and method below resolves
			/// its Java method id through _members.InstanceMethods.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Codabar's Java class handle. The runtime checks it against an instance's real class
			/// when a managed subclass is involved.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass, used in the same subclass check.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Codabar handle. No constructor here creates a Java object, so
			/// instances come only from handles that Java returns.
			/// </summary>
			protected Codabar (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for the Java-to-managed getCodeMark callback. It stays null until
			/// GetGetCodeMarkHandler runs for the first time.
			/// </summary>
			static Delegate cb_getCodeMark;
			/// <summary>
			/// Named by the Register attribute on CodeMark's getter. The runtime calls it to get a
			/// native-callable delegate and builds the wrapper only once, on the first request.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java enters here when getCodeMark is dispatched to a managed object. It finds the
			/// existing managed peer with DoNotTransfer, so the caller keeps its reference, reads
			/// CodeMark, and returns a new Java string local reference created from the result.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				return Android.Runtime.JNIEnv.NewString (Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CodeMark);
			}

			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Reverse path for setCodeMark. The incoming string reference is read with
			/// DoNotTransfer because it belongs to the Java caller, converted to a .NET string, and
			/// assigned to CodeMark.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			/// <summary>
			/// String setting stored on the Java side. Getting and setting always call Java, and
			/// this wrapper keeps no managed copy.
			/// </summary>
			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// JNI id "name.signature": getCodeMark takes no arguments and returns
					// java.lang.String.
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef hands the returned local reference to GetString, which
						// converts it to a .NET string and then releases it, so the reference does
						// not build up across calls.
						return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// The third Register argument names the handler factory above, which links Java's
				// setCodeMark to n_SetCodeMark_Ljava_lang_String_.
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Creates a temporary Java string from value. The local reference must be
					// released after the call, which the finally block below does.
					IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
					try {
						// A single argument slot on the stack carries the string handle. No heap
						// allocation is needed for one parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs even if the Java call throws, so the temporary string reference is
						// always freed.
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the isCLSILibrarySystemEnabled callback, filled on the first
			/// handler request.
			/// </summary>
			static Delegate cb_isCLSILibrarySystemEnabled;
			static Delegate GetIsCLSILibrarySystemEnabledHandler ()
			{
				if (cb_isCLSILibrarySystemEnabled == null)
					cb_isCLSILibrarySystemEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCLSILibrarySystemEnabled);
				return cb_isCLSILibrarySystemEnabled;
			}

			/// <summary>
			/// Java-to-managed entry for isCLSILibrarySystemEnabled. It returns the peer's managed
			/// property value as the JNI boolean result.
			/// </summary>
			static bool n_IsCLSILibrarySystemEnabled (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsCLSILibrarySystemEnabled;
			}

			/// <summary>
			/// Read-only flag queried from Java on each access. It is changed through
			/// SetCLSILibrarySystemEnable, because this property has no setter.
			/// </summary>
			public virtual unsafe bool IsCLSILibrarySystemEnabled {
				[global::Android.Runtime.Register ("isCLSILibrarySystemEnabled", "()Z", "GetIsCLSILibrarySystemEnabledHandler")]
				get {
					// Signature "()Z": no arguments, returns a Java boolean, which
					// InvokeVirtualBooleanMethod converts to bool.
					const string __id = "isCLSILibrarySystemEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for the isEnabled callback, built lazily like the others.
			/// </summary>
			static Delegate cb_isEnabled;
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Callback entry for isEnabled. It resolves the peer and returns its IsEnabled value.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEnabled;
			}

			/// <summary>
			/// Read-only state from Java. Writing goes through SetEnable(bool).
			/// </summary>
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
			/// Cached delegate for the isTransmitCheckDigitEnabled callback.
			/// </summary>
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Callback entry that forwards Java's isTransmitCheckDigitEnabled to the managed
			/// property.
			/// </summary>
			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTransmitCheckDigitEnabled;
			}

			/// <summary>
			/// Read-only flag from Java. Its paired writer is SetTransmitCheckDigitEnable.
			/// </summary>
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				[global::Android.Runtime.Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for the isVerifyCheckDigitEnabled callback.
			/// </summary>
			static Delegate cb_isVerifyCheckDigitEnabled;
			static Delegate GetIsVerifyCheckDigitEnabledHandler ()
			{
				if (cb_isVerifyCheckDigitEnabled == null)
					cb_isVerifyCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVerifyCheckDigitEnabled);
				return cb_isVerifyCheckDigitEnabled;
			}

			/// <summary>
			/// Callback entry that forwards isVerifyCheckDigitEnabled to the managed property.
			/// </summary>
			static bool n_IsVerifyCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsVerifyCheckDigitEnabled;
			}

			/// <summary>
			/// Read-only check-digit verification flag queried from Java on every access.
			/// </summary>
			public virtual unsafe bool IsVerifyCheckDigitEnabled {
				[global::Android.Runtime.Register ("isVerifyCheckDigitEnabled", "()Z", "GetIsVerifyCheckDigitEnabledHandler")]
				get {
					const string __id = "isVerifyCheckDigitEnabled.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for the getLength1 callback.
			/// </summary>
			static Delegate cb_getLength1;
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength1);
				return cb_getLength1;
			}

			/// <summary>
			/// Returns the managed peer's Length1 as the JNI int result.
			/// </summary>
			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length1;
			}

			/// <summary>
			/// Cached delegate for the setLength1 callback, kept separate from the getter's cache.
			/// </summary>
			static Delegate cb_setLength1_I;
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength1_I);
				return cb_setLength1_I;
			}

			/// <summary>
			/// Java passes the int by value, so it is assigned to Length1 directly with no
			/// conversion or reference cleanup.
			/// </summary>
			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length1 = p0;
			}

			/// <summary>
			/// Integer setting kept in Java. The wrapper adds no range check, so any int, including
			/// zero or negative values, reaches Java unchanged.
			/// </summary>
			public virtual unsafe int Length1 {
				[global::Android.Runtime.Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					// Signature "()I": no arguments, returns a Java int.
					const string __id = "getLength1.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					const string __id = "setLength1.(I)V";
					// An int goes straight into the argument slot. Unlike the string setters,
					// there is no local reference to free, so no try/finally is needed. For
					// example, Length1 = 5 invokes setLength1 with 5.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the getLength2 callback.
			/// </summary>
			static Delegate cb_getLength2;
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength2);
				return cb_getLength2;
			}

			/// <summary>
			/// Returns the peer's Length2 to the Java caller.
			/// </summary>
			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length2;
			}

			/// <summary>
			/// Cached delegate for the setLength2 callback.
			/// </summary>
			static Delegate cb_setLength2_I;
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength2_I);
				return cb_setLength2_I;
			}

			/// <summary>
			/// Assigns the int from Java to the managed Length2 property.
			/// </summary>
			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length2 = p0;
			}

			/// <summary>
			/// Second integer length setting. It follows the same get and set path as Length1 but
			/// uses its own Java methods.
			/// </summary>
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
					// Signature "(I)V": one int argument, no return value.
					const string __id = "setLength2.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the getLength3 callback.
			/// </summary>
			static Delegate cb_getLength3;
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength3);
				return cb_getLength3;
			}

			/// <summary>
			/// Returns the peer's Length3 to the Java caller.
			/// </summary>
			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length3;
			}

			/// <summary>
			/// Cached delegate for the setLength3 callback.
			/// </summary>
			static Delegate cb_setLength3_I;
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLength3_I);
				return cb_setLength3_I;
			}

			/// <summary>
			/// Assigns the int from Java to the managed Length3 property.
			/// </summary>
			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length3 = p0;
			}

			/// <summary>
			/// Third integer length setting, passed through to Java without changes.
			/// </summary>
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
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the getUserDefinedSymbologyId callback.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			/// <summary>
			/// Reads the managed string and wraps it in a new Java string local reference that is
			/// returned to the Java caller.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				return Android.Runtime.JNIEnv.NewString (Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserDefinedSymbologyId);
			}

			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the caller-owned Java string, using DoNotTransfer so the caller's reference
			/// stays valid, and stores it through the managed setter.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Codabar __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}

			/// <summary>
			/// String setting with the same marshaling as CodeMark: a new local reference per set,
			/// freed in finally, and a transferred reference per get.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The returned reference is taken over and released during conversion.
						return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// Temporary Java string for the call. The finally block below deletes it
					// whether or not the call succeeds.
					IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the getConcatenation callback.
			/// </summary>
			static Delegate cb_getConcatenation;
			static Delegate GetGetConcatenationHandler ()
			{
				if (cb_getConcatenation == null)
					cb_getConcatenation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConcatenation);
				return cb_getConcatenation;
			}

			/// <summary>
			/// Forwards Java's getConcatenation to the managed method and returns its int.
			/// </summary>
			static int n_GetConcatenation (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetConcatenation ();
			}

			/// <summary>
			/// A method rather than a property. Its writer is SetConcatenation(int). The int code
			/// is passed back exactly as Java returns it, without mapping.
			/// </summary>
			[global::Android.Runtime.Register ("getConcatenation", "()I", "GetGetConcatenationHandler")]
			public virtual unsafe int GetConcatenation ()
			{
				const string __id = "getConcatenation.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getConcatenationMode callback.
			/// </summary>
			static Delegate cb_getConcatenationMode;
			static Delegate GetGetConcatenationModeHandler ()
			{
				if (cb_getConcatenationMode == null)
					cb_getConcatenationMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConcatenationMode);
				return cb_getConcatenationMode;
			}

			/// <summary>
			/// Forwards to the managed GetConcatenationMode and returns its value.
			/// </summary>
			static int n_GetConcatenationMode (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetConcatenationMode ();
			}

			/// <summary>
			/// Returns the mode value that Java holds, with no translation in this wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("getConcatenationMode", "()I", "GetGetConcatenationModeHandler")]
			public virtual unsafe int GetConcatenationMode ()
			{
				const string __id = "getConcatenationMode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getLengthMode callback.
			/// </summary>
			static Delegate cb_getLengthMode;
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Forwards to the managed GetLengthMode.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLengthMode ();
			}

			/// <summary>
			/// Returns the Java-side length mode int. It is set through SetLengthMode.
			/// </summary>
			[global::Android.Runtime.Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				const string __id = "getLengthMode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getStartStopTransmit callback.
			/// </summary>
			static Delegate cb_getStartStopTransmit;
			static Delegate GetGetStartStopTransmitHandler ()
			{
				if (cb_getStartStopTransmit == null)
					cb_getStartStopTransmit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartStopTransmit);
				return cb_getStartStopTransmit;
			}

			/// <summary>
			/// Forwards to the managed GetStartStopTransmit.
			/// </summary>
			static int n_GetStartStopTransmit (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetStartStopTransmit ();
			}

			/// <summary>
			/// Returns the Java-side int for this setting unchanged.
			/// </summary>
			[global::Android.Runtime.Register ("getStartStopTransmit", "()I", "GetGetStartStopTransmitHandler")]
			public virtual unsafe int GetStartStopTransmit ()
			{
				const string __id = "getStartStopTransmit.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the setCLSILibrarySystemEnable callback.
			/// </summary>
			static Delegate cb_setCLSILibrarySystemEnable_Z;
			static Delegate GetSetCLSILibrarySystemEnable_ZHandler ()
			{
				if (cb_setCLSILibrarySystemEnable_Z == null)
					cb_setCLSILibrarySystemEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCLSILibrarySystemEnable_Z);
				return cb_setCLSILibrarySystemEnable_Z;
			}

			/// <summary>
			/// Java's boolean arrives already converted to bool and is forwarded to the managed
			/// method.
			/// </summary>
			static void n_SetCLSILibrarySystemEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetCLSILibrarySystemEnable (p0);
			}

			/// <summary>
			/// Writer paired with IsCLSILibrarySystemEnabled. It sends one Java boolean with the
			/// signature "(Z)V".
			/// </summary>
			[global::Android.Runtime.Register ("setCLSILibrarySystemEnable", "(Z)V", "GetSetCLSILibrarySystemEnable_ZHandler")]
			public virtual unsafe void SetCLSILibrarySystemEnable (bool p0)
			{
				const string __id = "setCLSILibrarySystemEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setConcatenation callback.
			/// </summary>
			static Delegate cb_setConcatenation_I;
			static Delegate GetSetConcatenation_IHandler ()
			{
				if (cb_setConcatenation_I == null)
					cb_setConcatenation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConcatenation_I);
				return cb_setConcatenation_I;
			}

			/// <summary>
			/// Forwards the int from Java to SetConcatenation.
			/// </summary>
			static void n_SetConcatenation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetConcatenation (p0);
			}

			/// <summary>
			/// Sends the int to Java without validating it. Read it back with GetConcatenation.
			/// </summary>
			[global::Android.Runtime.Register ("setConcatenation", "(I)V", "GetSetConcatenation_IHandler")]
			public virtual unsafe void SetConcatenation (int p0)
			{
				const string __id = "setConcatenation.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setConcatenationMode callback.
			/// </summary>
			static Delegate cb_setConcatenationMode_I;
			static Delegate GetSetConcatenationMode_IHandler ()
			{
				if (cb_setConcatenationMode_I == null)
					cb_setConcatenationMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConcatenationMode_I);
				return cb_setConcatenationMode_I;
			}

			/// <summary>
			/// Forwards the int from Java to SetConcatenationMode.
			/// </summary>
			static void n_SetConcatenationMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetConcatenationMode (p0);
			}

			/// <summary>
			/// Writer paired with GetConcatenationMode, passing one int through.
			/// </summary>
			[global::Android.Runtime.Register ("setConcatenationMode", "(I)V", "GetSetConcatenationMode_IHandler")]
			public virtual unsafe void SetConcatenationMode (int p0)
			{
				const string __id = "setConcatenationMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setEnable callback.
			/// </summary>
			static Delegate cb_setEnable_Z;
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Forwards the boolean from Java to SetEnable.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetEnable (p0);
			}

			/// <summary>
			/// Writer paired with IsEnabled. For example, SetEnable(true) invokes setEnable.(Z)V
			/// with true, and the next IsEnabled read asks Java again.
			/// </summary>
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setLengthMode callback.
			/// </summary>
			static Delegate cb_setLengthMode_I;
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Forwards the int from Java to SetLengthMode.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetLengthMode (p0);
			}

			/// <summary>
			/// Writer paired with GetLengthMode, passing one int through unchanged.
			/// </summary>
			[global::Android.Runtime.Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				const string __id = "setLengthMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setStartStopTransmit callback.
			/// </summary>
			static Delegate cb_setStartStopTransmit_I;
			static Delegate GetSetStartStopTransmit_IHandler ()
			{
				if (cb_setStartStopTransmit_I == null)
					cb_setStartStopTransmit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartStopTransmit_I);
				return cb_setStartStopTransmit_I;
			}

			/// <summary>
			/// Forwards the int from Java to SetStartStopTransmit.
			/// </summary>
			static void n_SetStartStopTransmit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetStartStopTransmit (p0);
			}

			/// <summary>
			/// Writer paired with GetStartStopTransmit. The int goes to Java exactly as given.
			/// </summary>
			[global::Android.Runtime.Register ("setStartStopTransmit", "(I)V", "GetSetStartStopTransmit_IHandler")]
			public virtual unsafe void SetStartStopTransmit (int p0)
			{
				const string __id = "setStartStopTransmit.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate for the setTransmitCheckDigitEnable callback, created on the first
			/// handler request.
			/// </summary>
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setTransmitCheckDigitEnable. It resolves the peer without
			/// taking over the reference and passes the boolean on.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<Symbology.Codabar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetTransmitCheckDigitEnable (p0);
			}

			static Delegate cb_setVerifyCheckDigitEnable_Z;
		}
	}
}
