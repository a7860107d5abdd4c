/*
 * Wraps a Java object holding eight string settings so that managed code can read and write them
 * and Java code can reach managed overrides of them. Each property resolves its JNI method ID once
 * into a static field and then calls Java on Handle. For this exact type it makes a virtual call;
 * for a managed subclass it calls the base Java method non-virtually. In the other direction, the
 * connector named in each Register attribute returns a cached delegate around an n_ method, which
 * finds the managed peer for the Java this reference and forwards to the property. Every member
 * depends on the class reference resolved through class_ref, so that lookup must succeed before
 * any method or constructor ID can be found.
 */
using System;
using Android.Runtime;

namespace Com.Melvemex.Dgpaycpplugin.Models {
    /// <summary>
    /// Maps this type to the Java class path in the attribute. DoNotGenerateAcw means no Java
    /// wrapper class is emitted for this type itself, because the Java class already exists.
    /// Managed subclasses still get their own wrapper class, which is why the constructor and every
    /// accessor branch on GetType().
    /// </summary>
    [global::Android.Runtime.Register ("com/melvemex/dgpaycpplugin/models/DGUIConfig", DoNotGenerateAcw=true)]
    public class DGUIConfig : global::Java.Lang.Object {
        /// <summary>
        /// Holds the class reference that JNIEnv.FindClass fills in through the ref argument on the
        /// first read of class_ref. IntPtr.Zero means it has not been looked up yet. Once set,
        /// later reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/melvemex/dgpaycpplugin/models/DGUIConfig", ref java_class_handle);
            }
        }

        /// <summary>
        /// The accessors compare GetType() with ThresholdType. When the two differ, the Java method
        /// is invoked non-virtually on ThresholdClass. As a result, a subclass override that calls
        /// base reaches the Java implementation instead of being dispatched back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DGUIConfig); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer argument
        /// says whether this peer takes over the passed reference or leaves it with whoever gave
        /// it.
        /// </summary>
        protected DGUIConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// JNI ID of the no-argument Java constructor. It is resolved on the first construction of
        /// an exact DGUIConfig and reused after that.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Passes IntPtr.Zero to the base so that the body below decides whether a Java object is
        /// created or one already exists.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe DGUIConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object was made first and already bound to
            // this peer, so creating a second Java instance would leave this wrapper pointing at
            // the wrong object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs an instance of its own Java wrapper class, found from
                // GetType(), so that Java calls to the overridden getters and setters come back to
                // managed code. The "()V" signature picks the no-argument constructor.
                if (GetType () != typeof (DGUIConfig)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Start allocates the object and Finish runs its Java constructor. The handle
                    // must be set between the two calls so that the peer is bound before
                    // construction completes.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact-type path: the constructor ID is looked up once from class_ref and then
                // kept in id_ctor.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the local reference returned by StartCreateInstance to
                // this peer, which then owns it, so it is neither leaked nor freed twice.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Delegate behind the connector named in the AppLogoColor getter's Register attribute. It
        /// stays null until the runtime first asks for the handler.
        /// </summary>
        static Delegate cb_getAppLogoColor;
		/// <summary>
		/// Builds the delegate once with JNINativeWrapper.CreateDelegate. Keeping it in a static
		/// field keeps it alive while native code can still call it.
		/// </summary>
		static Delegate GetGetAppLogoColorHandler ()
		{
			if (cb_getAppLogoColor == null)
				cb_getAppLogoColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppLogoColor);
			return cb_getAppLogoColor;
		}

		/// <summary>
		/// Java calls this when a subclass's wrapper runs getAppLogoColor. It looks up the existing
		/// managed peer without taking ownership of native__this, reads the property, which may be
		/// the subclass override, and returns a new Java string local reference to the caller.
		/// </summary>
		static IntPtr n_GetAppLogoColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppLogoColor);
		}

		/// <summary>
		/// Setter-side counterpart of cb_getAppLogoColor, filled in lazily by the handler below.
		/// </summary>
		static Delegate cb_setAppLogoColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppLogoColor_Ljava_lang_String_Handler ()
		{
			if (cb_setAppLogoColor_Ljava_lang_String_ == null)
				cb_setAppLogoColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppLogoColor_Ljava_lang_String_);
			return cb_setAppLogoColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for setAppLogoColor on a subclass wrapper and forwards the value to the
		/// managed setter, which may be overridden.
		/// </summary>
		static void n_SetAppLogoColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_p0 still belongs to the JNI caller, so DoNotTransfer copies its text without
			// deleting the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppLogoColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs resolved against class_ref on the first get or set. IntPtr.Zero means not yet
		/// resolved.
		/// </summary>
		static IntPtr id_getAppLogoColor;
		static IntPtr id_setAppLogoColor_Ljava_lang_String_;
		/// <summary>
		/// Virtual, so subclasses can override it. The Register attributes on get and set tie
		/// Java's getAppLogoColor and setAppLogoColor to the connector handlers above.
		/// </summary>
		public virtual unsafe string AppLogoColor {
			[Register ("getAppLogoColor", "()Ljava/lang/String;", "GetGetAppLogoColorHandler")]
			get {
				if (id_getAppLogoColor == IntPtr.Zero)
					id_getAppLogoColor = JNIEnv.GetMethodID (class_ref, "getAppLogoColor", "()Ljava/lang/String;");
				try {

					// Trace of a subclass that overrides AppLogoColor and reads base.AppLogoColor:
					// GetType() differs from ThresholdType, so the Java DGUIConfig method runs
					// non-virtually. A virtual call would reach the wrapper's override and
					// re-enter n_GetAppLogoColor. On this path the method ID is looked up on every
					// call, not taken from the static field.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppLogoColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppLogoColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAppLogoColor", "(Ljava/lang/String;)V", "GetSetAppLogoColor_Ljava_lang_String_Handler")]
			set {
				if (id_setAppLogoColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppLogoColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppLogoColor", "(Ljava/lang/String;)V");
				// NewString makes a local reference that must outlive the Java call and no longer.
				// The finally block below frees it even if the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single stack slot holds the one String argument. It is valid only until
					// the setter returns, which is enough because the JNI call completes before
					// then.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAppLogoColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppLogoColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the string made above. Without this, each set from a long-running
					// managed thread would hold one more entry in the thread's bounded JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the AppLogoUrl getter connector. It is created on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getAppLogoUrl;
		static Delegate GetGetAppLogoUrlHandler ()
		{
			if (cb_getAppLogoUrl == null)
				cb_getAppLogoUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppLogoUrl);
			return cb_getAppLogoUrl;
		}

		/// <summary>
		/// Bridges Java's getAppLogoUrl to the managed property for subclass instances. The
		/// returned pointer is a fresh local reference that the JNI caller receives.
		/// </summary>
		static IntPtr n_GetAppLogoUrl (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppLogoUrl);
		}

		static Delegate cb_setAppLogoUrl_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the getter handler: the first call builds the delegate and later
		/// calls return the stored one.
		/// </summary>
		static Delegate GetSetAppLogoUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setAppLogoUrl_Ljava_lang_String_ == null)
				cb_setAppLogoUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppLogoUrl_Ljava_lang_String_);
			return cb_setAppLogoUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string without taking ownership of it, then assigns it through
		/// the possibly overridden managed setter.
		/// </summary>
		static void n_SetAppLogoUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppLogoUrl = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static IDs for getAppLogoUrl and setAppLogoUrl, shared by all instances and resolved on
		/// first use.
		/// </summary>
		static IntPtr id_getAppLogoUrl;
		static IntPtr id_setAppLogoUrl_Ljava_lang_String_;
		public virtual unsafe string AppLogoUrl {
			[Register ("getAppLogoUrl", "()Ljava/lang/String;", "GetGetAppLogoUrlHandler")]
			get {
				if (id_getAppLogoUrl == IntPtr.Zero)
					id_getAppLogoUrl = JNIEnv.GetMethodID (class_ref, "getAppLogoUrl", "()Ljava/lang/String;");
				try {

					// TransferLocalRef lets GetString free the Java string after copying it, so
					// reading the property leaves no local reference behind.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppLogoUrl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppLogoUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAppLogoUrl", "(Ljava/lang/String;)V", "GetSetAppLogoUrl_Ljava_lang_String_Handler")]
			set {
				if (id_setAppLogoUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppLogoUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppLogoUrl", "(Ljava/lang/String;)V");
				// The value becomes a Java string local reference, is passed in one JValue, and is
				// deleted in finally once the call returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAppLogoUrl_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppLogoUrl", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for FooterActiveColor's getter connector, built on the first request.
		/// </summary>
		static Delegate cb_getFooterActiveColor;
		static Delegate GetGetFooterActiveColorHandler ()
		{
			if (cb_getFooterActiveColor == null)
				cb_getFooterActiveColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFooterActiveColor);
			return cb_getFooterActiveColor;
		}

		/// <summary>
		/// Same route as the other getter entries: look up the peer from native__this without
		/// owning it, read FooterActiveColor, and return a new Java string.
		/// </summary>
		static IntPtr n_GetFooterActiveColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FooterActiveColor);
		}

		static Delegate cb_setFooterActiveColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFooterActiveColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFooterActiveColor_Ljava_lang_String_ == null)
				cb_setFooterActiveColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFooterActiveColor_Ljava_lang_String_);
			return cb_setFooterActiveColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the value from a Java setFooterActiveColor call on a subclass wrapper and
		/// stores it through the managed property.
		/// </summary>
		static void n_SetFooterActiveColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FooterActiveColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFooterActiveColor;
		static IntPtr id_setFooterActiveColor_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes go straight to the Java object on each access. The value is not held on
		/// the managed side, so two reads can return different .NET string instances.
		/// </summary>
		public virtual unsafe string FooterActiveColor {
			[Register ("getFooterActiveColor", "()Ljava/lang/String;", "GetGetFooterActiveColorHandler")]
			get {
				if (id_getFooterActiveColor == IntPtr.Zero)
					id_getFooterActiveColor = JNIEnv.GetMethodID (class_ref, "getFooterActiveColor", "()Ljava/lang/String;");
				try {

					// An exact DGUIConfig uses the cached ID with a virtual call; a subclass
					// resolves the method on ThresholdClass and calls it non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFooterActiveColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFooterActiveColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFooterActiveColor", "(Ljava/lang/String;)V", "GetSetFooterActiveColor_Ljava_lang_String_Handler")]
			set {
				if (id_setFooterActiveColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setFooterActiveColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFooterActiveColor", "(Ljava/lang/String;)V");
				// Creating the argument string before the try means a failure in NewString skips
				// the finally block, which has no reference to delete at that point.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFooterActiveColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFooterActiveColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for FooterInActiveColor's getter connector. It is null until first requested.
		/// </summary>
		static Delegate cb_getFooterInActiveColor;
		static Delegate GetGetFooterInActiveColorHandler ()
		{
			if (cb_getFooterInActiveColor == null)
				cb_getFooterInActiveColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFooterInActiveColor);
			return cb_getFooterInActiveColor;
		}

		/// <summary>
		/// Gives Java the managed FooterInActiveColor value, converted into a new Java string local
		/// reference.
		/// </summary>
		static IntPtr n_GetFooterInActiveColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FooterInActiveColor);
		}

		static Delegate cb_setFooterInActiveColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFooterInActiveColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFooterInActiveColor_Ljava_lang_String_ == null)
				cb_setFooterInActiveColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFooterInActiveColor_Ljava_lang_String_);
			return cb_setFooterInActiveColor_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer on native_p0 because the argument reference stays owned by the JNI caller
		/// after this method returns.
		/// </summary>
		static void n_SetFooterInActiveColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FooterInActiveColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFooterInActiveColor;
		static IntPtr id_setFooterInActiveColor_Ljava_lang_String_;
		/// <summary>
		/// Follows the same call pattern as FooterActiveColor, against the Java
		/// getFooterInActiveColor and setFooterInActiveColor methods.
		/// </summary>
		public virtual unsafe string FooterInActiveColor {
			[Register ("getFooterInActiveColor", "()Ljava/lang/String;", "GetGetFooterInActiveColorHandler")]
			get {
				if (id_getFooterInActiveColor == IntPtr.Zero)
					id_getFooterInActiveColor = JNIEnv.GetMethodID (class_ref, "getFooterInActiveColor", "()Ljava/lang/String;");
				try {

					// The non-virtual branch keeps an overriding subclass that reads base from
					// looping back through n_GetFooterInActiveColor.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFooterInActiveColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFooterInActiveColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFooterInActiveColor", "(Ljava/lang/String;)V", "GetSetFooterInActiveColor_Ljava_lang_String_Handler")]
			set {
				if (id_setFooterInActiveColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setFooterInActiveColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFooterInActiveColor", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFooterInActiveColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFooterInActiveColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference whichever branch ran above.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter delegate for FooterTextActiveColor, created lazily and kept for the life of the
		/// process.
		/// </summary>
		static Delegate cb_getFooterTextActiveColor;
		static Delegate GetGetFooterTextActiveColorHandler ()
		{
			if (cb_getFooterTextActiveColor == null)
				cb_getFooterTextActiveColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFooterTextActiveColor);
			return cb_getFooterTextActiveColor;
		}

		/// <summary>
		/// Example: a subclass overriding FooterTextActiveColor with a constant. Java's call to
		/// getFooterTextActiveColor reaches this method, which returns that constant as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetFooterTextActiveColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FooterTextActiveColor);
		}

		static Delegate cb_setFooterTextActiveColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFooterTextActiveColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFooterTextActiveColor_Ljava_lang_String_ == null)
				cb_setFooterTextActiveColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFooterTextActiveColor_Ljava_lang_String_);
			return cb_setFooterTextActiveColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument to a .NET string and assigns it, so a subclass setter
		/// override sees every Java-side write.
		/// </summary>
		static void n_SetFooterTextActiveColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FooterTextActiveColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFooterTextActiveColor;
		static IntPtr id_setFooterTextActiveColor_Ljava_lang_String_;
		/// <summary>
		/// Each accessor checks its own static ID first. The getter and setter IDs are resolved
		/// independently, so a get alone never resolves the set ID.
		/// </summary>
		public virtual unsafe string FooterTextActiveColor {
			[Register ("getFooterTextActiveColor", "()Ljava/lang/String;", "GetGetFooterTextActiveColorHandler")]
			get {
				if (id_getFooterTextActiveColor == IntPtr.Zero)
					id_getFooterTextActiveColor = JNIEnv.GetMethodID (class_ref, "getFooterTextActiveColor", "()Ljava/lang/String;");
				try {

					// The returned Java string's local reference is released by GetString after
					// the copy, on both branches.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFooterTextActiveColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFooterTextActiveColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFooterTextActiveColor", "(Ljava/lang/String;)V", "GetSetFooterTextActiveColor_Ljava_lang_String_Handler")]
			set {
				if (id_setFooterTextActiveColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setFooterTextActiveColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFooterTextActiveColor", "(Ljava/lang/String;)V");
				// The argument string's lifetime is bounded by the try and finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFooterTextActiveColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFooterTextActiveColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter delegate for FooterTextInActiveColor, filled in on first request.
		/// </summary>
		static Delegate cb_getFooterTextInActiveColor;
		static Delegate GetGetFooterTextInActiveColorHandler ()
		{
			if (cb_getFooterTextInActiveColor == null)
				cb_getFooterTextInActiveColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFooterTextInActiveColor);
			return cb_getFooterTextInActiveColor;
		}

		/// <summary>
		/// Entry point Java uses for getFooterTextInActiveColor on a subclass wrapper. It returns
		/// the managed value as a new Java string.
		/// </summary>
		static IntPtr n_GetFooterTextInActiveColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FooterTextInActiveColor);
		}

		static Delegate cb_setFooterTextInActiveColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFooterTextInActiveColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFooterTextInActiveColor_Ljava_lang_String_ == null)
				cb_setFooterTextInActiveColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFooterTextInActiveColor_Ljava_lang_String_);
			return cb_setFooterTextInActiveColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java's setFooterTextInActiveColor, copying the string argument without owning
		/// its reference.
		/// </summary>
		static void n_SetFooterTextInActiveColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FooterTextInActiveColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFooterTextInActiveColor;
		static IntPtr id_setFooterTextInActiveColor_Ljava_lang_String_;
		/// <summary>
		/// Same pattern as FooterTextActiveColor, targeting the Java methods named in the Register
		/// attributes below.
		/// </summary>
		public virtual unsafe string FooterTextInActiveColor {
			[Register ("getFooterTextInActiveColor", "()Ljava/lang/String;", "GetGetFooterTextInActiveColorHandler")]
			get {
				if (id_getFooterTextInActiveColor == IntPtr.Zero)
					id_getFooterTextInActiveColor = JNIEnv.GetMethodID (class_ref, "getFooterTextInActiveColor", "()Ljava/lang/String;");
				try {

					// Subclass instances bypass the static ID and resolve the method on
					// ThresholdClass each time.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFooterTextInActiveColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFooterTextInActiveColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFooterTextInActiveColor", "(Ljava/lang/String;)V", "GetSetFooterTextInActiveColor_Ljava_lang_String_Handler")]
			set {
				if (id_setFooterTextInActiveColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setFooterTextInActiveColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFooterTextInActiveColor", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFooterTextInActiveColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFooterTextInActiveColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The finally block guarantees that the local reference is deleted even when
					// the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter delegate for HeaderColor, built when the runtime first requests the connector.
		/// </summary>
		static Delegate cb_getHeaderColor;
		static Delegate GetGetHeaderColorHandler ()
		{
			if (cb_getHeaderColor == null)
				cb_getHeaderColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaderColor);
			return cb_getHeaderColor;
		}

		/// <summary>
		/// For a managed subclass, Java's getHeaderColor ends up here and reads this.HeaderColor,
		/// so any override decides what Java receives.
		/// </summary>
		static IntPtr n_GetHeaderColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HeaderColor);
		}

		static Delegate cb_setHeaderColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHeaderColor_Ljava_lang_String_Handler ()
		{
			if (cb_setHeaderColor_Ljava_lang_String_ == null)
				cb_setHeaderColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeaderColor_Ljava_lang_String_);
			return cb_setHeaderColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's setHeaderColor argument, copied into a .NET string, to the managed
		/// setter.
		/// </summary>
		static void n_SetHeaderColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HeaderColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHeaderColor;
		static IntPtr id_setHeaderColor_Ljava_lang_String_;
		/// <summary>
		/// Backed entirely by the Java object. Setting it on one wrapper is visible to any other
		/// wrapper of the same Java instance.
		/// </summary>
		public virtual unsafe string HeaderColor {
			[Register ("getHeaderColor", "()Ljava/lang/String;", "GetGetHeaderColorHandler")]
			get {
				if (id_getHeaderColor == IntPtr.Zero)
					id_getHeaderColor = JNIEnv.GetMethodID (class_ref, "getHeaderColor", "()Ljava/lang/String;");
				try {

					// The comparison uses the runtime type, so even an exact DGUIConfig reached
					// through a base-typed variable takes the virtual, cached-ID path.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHeaderColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHeaderColor", "(Ljava/lang/String;)V", "GetSetHeaderColor_Ljava_lang_String_Handler")]
			set {
				if (id_setHeaderColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setHeaderColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeaderColor", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot holds the new header color string for the JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setHeaderColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter delegate for HeaderTextColor. It is created once and reused on every connector
		/// request.
		/// </summary>
		static Delegate cb_getHeaderTextColor;
		static Delegate GetGetHeaderTextColorHandler ()
		{
			if (cb_getHeaderTextColor == null)
				cb_getHeaderTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaderTextColor);
			return cb_getHeaderTextColor;
		}

		/// <summary>
		/// Converts the managed HeaderTextColor into a new Java string for the JNI caller, which
		/// then owns it.
		/// </summary>
		static IntPtr n_GetHeaderTextColor (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HeaderTextColor);
		}

		static Delegate cb_setHeaderTextColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHeaderTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setHeaderTextColor_Ljava_lang_String_ == null)
				cb_setHeaderTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeaderTextColor_Ljava_lang_String_);
			return cb_setHeaderTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the incoming argument without deleting it and assigns it through the managed
		/// property.
		/// </summary>
		static void n_SetHeaderTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig __this = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGUIConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HeaderTextColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHeaderTextColor;
		static IntPtr id_setHeaderTextColor_Ljava_lang_String_;
		/// <summary>
		/// Follows the same routing as HeaderColor: a virtual call for this exact type, and a
		/// non-virtual call to the Java method for subclasses.
		/// </summary>
		public virtual unsafe string HeaderTextColor {
			[Register ("getHeaderTextColor", "()Ljava/lang/String;", "GetGetHeaderTextColorHandler")]
			get {
				if (id_getHeaderTextColor == IntPtr.Zero)
					id_getHeaderTextColor = JNIEnv.GetMethodID (class_ref, "getHeaderTextColor", "()Ljava/lang/String;");
				try {

					// The copied .NET string is returned after GetString releases the Java local
					// reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHeaderTextColor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaderTextColor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHeaderTextColor", "(Ljava/lang/String;)V", "GetSetHeaderTextColor_Ljava_lang_String_Handler")]
			set {
				if (id_setHeaderTextColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setHeaderTextColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeaderTextColor", "(Ljava/lang/String;)V");
				// Creates the argument string whose reference is released in the finally block
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setHeaderTextColor_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaderTextColor", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference so that repeated sets from one thread do not
					// accumulate Java references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
