/*
 * Wraps a Java object of the Java class com/melvemex/dgpaycpplugin/models/DGPayMode and exposes
 * seven of its string getter/setter pairs as managed properties. Each property accessor looks up
 * its Java method ID on first use, caches it in a static field, and calls across JNI, converting
 * strings in both directions and releasing the local references it creates. When a managed
 * subclass extends this type, the accessors call the Java base implementation non-virtually. The
 * static n_ callbacks let Java calls on such a subclass reach the managed property overrides, and
 * each callback delegate is created once and cached.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Melvemex.Dgpaycpplugin.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']"
	[global::Android.Runtime.Register ("com/melvemex/dgpaycpplugin/models/DGPayMode", DoNotGenerateAcw=true)]
	public partial class DGPayMode : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the Java class reference; it stays IntPtr.Zero until class_ref first passes it
		/// by ref to FindClass, which fills it in.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the result, so later reads
				// reuse the cached class. Every method ID lookup in this type is made against this
				// class.
				return JNIEnv.FindClass ("com/melvemex/dgpaycpplugin/models/DGPayMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for the non-virtual calls that each accessor makes when the instance's
		/// runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares GetType() with this value to decide whether the instance is
		/// exactly DGPayMode (virtual JNI call) or a managed subclass (non-virtual call).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DGPayMode); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer states whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DGPayMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Cached method ID of the Java no-argument constructor, looked up only on the exact-type
		/// path below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/constructor[@name='DGPayMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DGPayMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set at this point means a Java object is already attached, so
			// creating another one here would leave two Java objects for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own
				// registered Java type with the "()V" signature. That Java type is the one that
				// can route calls back into the managed overrides.
				if (GetType () != typeof (DGPayMode)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance reads Handle, so SetHandle must run before it; the same
					// order is kept on the exact-type path.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor ID is looked up once against class_ref and
				// reused by every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object and returns a local reference.
				// TransferLocalRef hands that reference to this wrapper, which then owns it,
				// before the constructor runs in FinishCreateInstance.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getAadhaarNumber callback; it stays null until the handler below
		/// first runs.
		/// </summary>
		static Delegate cb_getAadhaarNumber;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AadhaarNumber getter names this method. The handler builds
		/// the callback delegate for n_GetAadhaarNumber on first call and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate GetGetAadhaarNumberHandler ()
		{
			if (cb_getAadhaarNumber == null)
				cb_getAadhaarNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAadhaarNumber);
			return cb_getAadhaarNumber;
		}

		/// <summary>
		/// Runs when Java calls getAadhaarNumber on an object whose managed peer is a subclass. It
		/// finds the managed peer without taking ownership of the caller's reference, reads the
		/// property (possibly an override), and returns a new Java string reference to the caller.
		/// </summary>
		static IntPtr n_GetAadhaarNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AadhaarNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the AadhaarNumber setter; it creates the setter
		/// callback delegate once and reuses it.
		/// </summary>
		static Delegate GetSetAadhaarNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setAadhaarNumber_Ljava_lang_String_ == null)
				cb_setAadhaarNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAadhaarNumber_Ljava_lang_String_);
			return cb_setAadhaarNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setAadhaarNumber. Both incoming references stay owned by the
		/// Java caller (DoNotTransfer), so this method only reads them.
		/// </summary>
		static void n_SetAadhaarNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property here dispatches to a managed override if the subclass has
			// one.
			__this.AadhaarNumber = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter callback delegate and the two method IDs below are all lazily filled and stay
		/// zero or null until first use.
		/// </summary>
		static Delegate cb_setAadhaarNumber_Ljava_lang_String_;
		static IntPtr id_getAadhaarNumber;
		static IntPtr id_setAadhaarNumber_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='AadhaarNumber']"
		public virtual unsafe string AadhaarNumber {
			// Ties the getter to the Java method name and JNI signature, and to the handler method
			// above by its name as a string. Renaming that handler without updating this string
			// breaks the link.
			[Register ("getAadhaarNumber", "()Ljava/lang/String;", "GetGetAadhaarNumberHandler")]
			get {
				// The lookup runs once; later reads reuse the cached ID, which is only valid for
				// class_ref.
				if (id_getAadhaarNumber == IntPtr.Zero)
					id_getAadhaarNumber = JNIEnv.GetMethodID (class_ref, "getAadhaarNumber", "()Ljava/lang/String;");
				try {
					// Exact type: a plain virtual call. Subclass: a non-virtual call on
					// ThresholdClass runs the Java base method directly. A virtual call there
					// would dispatch to the Java subclass, which calls back into
					// n_GetAadhaarNumber and the managed override, possibly looping. The
					// non-virtual branch looks up its method ID on every call rather than caching
					// it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAadhaarNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAadhaarNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Links the setter to setAadhaarNumber(String) and to its handler, looked up by name.
			[Register ("setAadhaarNumber", "(Ljava/lang/String;)V", "GetSetAadhaarNumber_Ljava_lang_String_Handler")]
			set {
				if (id_setAadhaarNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setAadhaarNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAadhaarNumber", "(Ljava/lang/String;)V");
				// NewString creates a local reference that this setter owns and must release.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single JValue slot on the stack carries the one argument; this use of
					// stackalloc is why the property is declared unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Uses the same virtual versus non-virtual choice as the getter, for the same
					// reason.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAadhaarNumber_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAadhaarNumber", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs in finally, so the local reference is released even if the Java call
					// throws. Without this, each call would leave a local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The AccountType members repeat the AadhaarNumber pattern; only the Java method names
		/// differ.
		/// </summary>
		static Delegate cb_getAccountType;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate that lets Java getAccountType calls reach a managed override; it is
		/// cached after the first call.
		/// </summary>
		static Delegate GetGetAccountTypeHandler ()
		{
			if (cb_getAccountType == null)
				cb_getAccountType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccountType);
			return cb_getAccountType;
		}

		/// <summary>
		/// Converts the managed AccountType value into a new Java string reference, which is handed
		/// back to the Java caller.
		/// </summary>
		static IntPtr n_GetAccountType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AccountType);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetAccountType_Ljava_lang_String_Handler ()
		{
			if (cb_setAccountType_Ljava_lang_String_ == null)
				cb_setAccountType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccountType_Ljava_lang_String_);
			return cb_setAccountType_Ljava_lang_String_;
		}

		static void n_SetAccountType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument without taking ownership of its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AccountType = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setAccountType_Ljava_lang_String_;
		static IntPtr id_getAccountType;
		static IntPtr id_setAccountType_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='AccountType']"
		public virtual unsafe string AccountType {
			// The registered handler name here must match the method GetGetAccountTypeHandler
			// above.
			[Register ("getAccountType", "()Ljava/lang/String;", "GetGetAccountTypeHandler")]
			get {
				if (id_getAccountType == IntPtr.Zero)
					id_getAccountType = JNIEnv.GetMethodID (class_ref, "getAccountType", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString take over and release the local reference
					// returned by the call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccountType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccountType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAccountType", "(Ljava/lang/String;)V", "GetSetAccountType_Ljava_lang_String_Handler")]
			set {
				if (id_setAccountType_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccountType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccountType", "(Ljava/lang/String;)V");
				// The value is converted to a Java string before the method-ID branch; its
				// reference is freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAccountType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccountType", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the local reference from NewString on both the success path and the
					// exception path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The FirstCollectionDate members travel as plain strings in both directions; this type
		/// does no date parsing.
		/// </summary>
		static Delegate cb_getFirstCollectionDate;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the getFirstCollectionDate callback delegate.
		/// </summary>
		static Delegate GetGetFirstCollectionDateHandler ()
		{
			if (cb_getFirstCollectionDate == null)
				cb_getFirstCollectionDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstCollectionDate);
			return cb_getFirstCollectionDate;
		}

		/// <summary>
		/// Java-to-managed getter path: resolve the peer, read the property, and return a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetFirstCollectionDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FirstCollectionDate);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetFirstCollectionDate_Ljava_lang_String_Handler ()
		{
			if (cb_setFirstCollectionDate_Ljava_lang_String_ == null)
				cb_setFirstCollectionDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFirstCollectionDate_Ljava_lang_String_);
			return cb_setFirstCollectionDate_Ljava_lang_String_;
		}

		static void n_SetFirstCollectionDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java caller keeps ownership of native__this, so the peer lookup uses
			// DoNotTransfer.
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FirstCollectionDate = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setFirstCollectionDate_Ljava_lang_String_;
		static IntPtr id_getFirstCollectionDate;
		static IntPtr id_setFirstCollectionDate_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='FirstCollectionDate']"
		public virtual unsafe string FirstCollectionDate {
			[Register ("getFirstCollectionDate", "()Ljava/lang/String;", "GetGetFirstCollectionDateHandler")]
			get {
				// The first read fills id_getFirstCollectionDate; every later exact-type read
				// reuses it.
				if (id_getFirstCollectionDate == IntPtr.Zero)
					id_getFirstCollectionDate = JNIEnv.GetMethodID (class_ref, "getFirstCollectionDate", "()Ljava/lang/String;");
				try {
					// A non-virtual call keeps a managed override that calls base from re-entering
					// itself through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFirstCollectionDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstCollectionDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFirstCollectionDate", "(Ljava/lang/String;)V", "GetSetFirstCollectionDate_Ljava_lang_String_Handler")]
			set {
				if (id_setFirstCollectionDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setFirstCollectionDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFirstCollectionDate", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFirstCollectionDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstCollectionDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Frequency members follow the same pattern, again with strings only.
		/// </summary>
		static Delegate cb_getFrequency;
#pragma warning disable 0169
		static Delegate GetGetFrequencyHandler ()
		{
			// A null check guards the one-time delegate creation; later calls return the cached
			// instance.
			if (cb_getFrequency == null)
				cb_getFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFrequency);
			return cb_getFrequency;
		}

		/// <summary>
		/// Returns the managed Frequency value to Java as a freshly created string reference.
		/// </summary>
		static IntPtr n_GetFrequency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Frequency);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetFrequency_Ljava_lang_String_Handler ()
		{
			if (cb_setFrequency_Ljava_lang_String_ == null)
				cb_setFrequency_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFrequency_Ljava_lang_String_);
			return cb_setFrequency_Ljava_lang_String_;
		}

		static void n_SetFrequency_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is copied into a managed string; its reference stays with
			// the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Frequency = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setFrequency_Ljava_lang_String_;
		static IntPtr id_getFrequency;
		static IntPtr id_setFrequency_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='Frequency']"
		public virtual unsafe string Frequency {
			[Register ("getFrequency", "()Ljava/lang/String;", "GetGetFrequencyHandler")]
			get {
				// Each getter and setter has its own cached ID, so looking up one leaves the
				// others untouched.
				if (id_getFrequency == IntPtr.Zero)
					id_getFrequency = JNIEnv.GetMethodID (class_ref, "getFrequency", "()Ljava/lang/String;");
				try {
					// Exact-type instances use the cached ID; subclasses resolve the ID on
					// ThresholdClass on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFrequency), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrequency", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFrequency", "(Ljava/lang/String;)V", "GetSetFrequency_Ljava_lang_String_Handler")]
			set {
				if (id_setFrequency_Ljava_lang_String_ == IntPtr.Zero)
					id_setFrequency_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFrequency", "(Ljava/lang/String;)V");
				// NewString is called before the try block, so the finally only ever deletes a
				// reference that was actually created.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFrequency_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFrequency", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference once the Java setter returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The ModeType members follow the same getter/setter bridge as the properties above.
		/// </summary>
		static Delegate cb_getModeType;
#pragma warning disable 0169
		static Delegate GetGetModeTypeHandler ()
		{
			if (cb_getModeType == null)
				cb_getModeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModeType);
			return cb_getModeType;
		}

		/// <summary>
		/// Lets Java getModeType calls on a managed subclass return the managed override's value.
		/// </summary>
		static IntPtr n_GetModeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ModeType);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetModeType_Ljava_lang_String_Handler ()
		{
			if (cb_setModeType_Ljava_lang_String_ == null)
				cb_setModeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetModeType_Ljava_lang_String_);
			return cb_setModeType_Ljava_lang_String_;
		}

		static void n_SetModeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the property setter so that a managed override sees values set from
			// Java.
			__this.ModeType = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setModeType_Ljava_lang_String_;
		static IntPtr id_getModeType;
		static IntPtr id_setModeType_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='ModeType']"
		public virtual unsafe string ModeType {
			[Register ("getModeType", "()Ljava/lang/String;", "GetGetModeTypeHandler")]
			get {
				if (id_getModeType == IntPtr.Zero)
					id_getModeType = JNIEnv.GetMethodID (class_ref, "getModeType", "()Ljava/lang/String;");
				try {
					// TransferLocalRef makes GetString responsible for releasing the returned
					// reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModeType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModeType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setModeType", "(Ljava/lang/String;)V", "GetSetModeType_Ljava_lang_String_Handler")]
			set {
				if (id_setModeType_Ljava_lang_String_ == IntPtr.Zero)
					id_setModeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setModeType", "(Ljava/lang/String;)V");
				// The string argument's local reference must be deleted after the call; see the
				// finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setModeType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setModeType", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference whatever the outcome of the Java call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The PaymentMode members use the same bridge, with their own cached delegates and method
		/// IDs.
		/// </summary>
		static Delegate cb_getPaymentMode;
#pragma warning disable 0169
		static Delegate GetGetPaymentModeHandler ()
		{
			if (cb_getPaymentMode == null)
				cb_getPaymentMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentMode);
			return cb_getPaymentMode;
		}

		/// <summary>
		/// Resolves the managed peer and returns its PaymentMode as a new Java string.
		/// </summary>
		static IntPtr n_GetPaymentMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentMode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetPaymentMode_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentMode_Ljava_lang_String_ == null)
				cb_setPaymentMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentMode_Ljava_lang_String_);
			return cb_setPaymentMode_Ljava_lang_String_;
		}

		static void n_SetPaymentMode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A managed override of the PaymentMode setter receives values set from the Java side
			// through this line.
			__this.PaymentMode = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setPaymentMode_Ljava_lang_String_;
		static IntPtr id_getPaymentMode;
		static IntPtr id_setPaymentMode_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='PaymentMode']"
		public virtual unsafe string PaymentMode {
			[Register ("getPaymentMode", "()Ljava/lang/String;", "GetGetPaymentModeHandler")]
			get {
				if (id_getPaymentMode == IntPtr.Zero)
					id_getPaymentMode = JNIEnv.GetMethodID (class_ref, "getPaymentMode", "()Ljava/lang/String;");
				try {
					// The same exact-type versus subclass dispatch as every other accessor in this
					// type.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPaymentMode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPaymentMode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPaymentMode", "(Ljava/lang/String;)V", "GetSetPaymentMode_Ljava_lang_String_Handler")]
			set {
				if (id_setPaymentMode_Ljava_lang_String_ == IntPtr.Zero)
					id_setPaymentMode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPaymentMode", "(Ljava/lang/String;)V");
				// Creates the one Java string passed to setPaymentMode; it is owned here until
				// deleted.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPaymentMode_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPaymentMode", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument reference in all cases.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Tenure members close the set and use the same string-only bridge.
		/// </summary>
		static Delegate cb_getTenure;
#pragma warning disable 0169
		static Delegate GetGetTenureHandler ()
		{
			if (cb_getTenure == null)
				cb_getTenure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTenure);
			return cb_getTenure;
		}

		/// <summary>
		/// Returns the managed Tenure value to the Java caller as a new string reference.
		/// </summary>
		static IntPtr n_GetTenure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Tenure);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTenure_Ljava_lang_String_Handler ()
		{
			if (cb_setTenure_Ljava_lang_String_ == null)
				cb_setTenure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTenure_Ljava_lang_String_);
			return cb_setTenure_Ljava_lang_String_;
		}

		static void n_SetTenure_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode __this = global::Java.Lang.Object.GetObject<global::Com.Melvemex.Dgpaycpplugin.Models.DGPayMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Stores the converted string through the property so overrides apply.
			__this.Tenure = p0;
		}
#pragma warning restore 0169

		static Delegate cb_setTenure_Ljava_lang_String_;
		static IntPtr id_getTenure;
		static IntPtr id_setTenure_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayMode']/property[@name='Tenure']"
		public virtual unsafe string Tenure {
			[Register ("getTenure", "()Ljava/lang/String;", "GetGetTenureHandler")]
			get {
				if (id_getTenure == IntPtr.Zero)
					id_getTenure = JNIEnv.GetMethodID (class_ref, "getTenure", "()Ljava/lang/String;");
				try {
					// Subclass instances call the Java base getTenure non-virtually, which avoids
					// a round trip back into the override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTenure), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTenure", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTenure", "(Ljava/lang/String;)V", "GetSetTenure_Ljava_lang_String_Handler")]
			set {
				if (id_setTenure_Ljava_lang_String_ == IntPtr.Zero)
					id_setTenure_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTenure", "(Ljava/lang/String;)V");
				// The argument's local reference created here is released in the finally block
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTenure_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTenure", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the reference here keeps repeated setter calls from piling up local
					// references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
