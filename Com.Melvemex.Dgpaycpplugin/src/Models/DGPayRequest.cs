/*
 * Wraps the Java class com/melvemex/dgpaycpplugin/models/DGPayRequest so managed code can
 * construct it and read or write its properties, with each access crossing into Java through JNI.
 * Every property follows one pattern: a lazily cached JNI method ID, a getter and setter that
 * convert between managed values and JNI references, and static callbacks that Java uses to reach
 * a managed override. Class and method IDs live in static fields shared by all instances and are
 * filled on first use. When the runtime type is a managed subclass, calls go non-virtually to the
 * Java implementation so that Java dispatch does not loop back into the managed override. An
 * instance needs a Java object behind it, from the public constructor or the wrapping constructor,
 * before any property is used, because every accessor passes Handle.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using System.Text;

namespace Com.Melvemex.Dgpaycpplugin.Models
{
    /// <summary>
    /// Binds this managed type to the named Java class; DoNotGenerateAcw means no Java wrapper
    /// class is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Android.Runtime.Register("com/melvemex/dgpaycpplugin/models/DGPayRequest", DoNotGenerateAcw = true)]
    public class DGPayRequest : Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference. It is zero until class_ref is first read, and FindClass
        /// stores the looked-up class here for reuse.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI method ID of the Java no-argument constructor, filled the first time an exact
        /// DGPayRequest is constructed directly.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Each read calls FindClass with the ref cache, so the lookup by name only happens while
        /// java_class_handle is still zero.
        /// </summary>
        internal static IntPtr class_ref => JNIEnv.FindClass("com/melvemex/dgpaycpplugin/models/DGPayRequest", ref java_class_handle);
        /// <summary>
        /// Used by the accessors below as the class whose own method bodies run when a call must be
        /// non-virtual.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;
        /// <summary>
        /// Every accessor compares this with GetType(): if they are equal the object is a plain
        /// DGPayRequest, and ordinary virtual JNI calls are used.
        /// </summary>
        protected override Type ThresholdType => typeof(DGPayRequest);
        /// <summary>
        /// Wraps an existing Java reference instead of creating a Java object; transfer says
        /// whether this wrapper takes ownership of that reference.
        /// </summary>
        protected DGPayRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Exposes the Java no-argument constructor, signature "()V".
        /// </summary>
        [Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe DGPayRequest() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java instance is already attached, for example when Java
            // created the object and then activated this managed peer, so no second instance is
            // made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a managed subclass, the Java object must be an instance of the subclass's
                // own Java type so that Java calls reach its overrides; StartCreateInstance by
                // Type chooses that class.
                if (GetType() != typeof(DGPayRequest))
                {
                    // TransferLocalRef gives the new local reference to SetHandle, which takes
                    // ownership of it.
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // The Java constructor runs only after the handle is bound, so a callback made
                    // during construction can find this managed peer.
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    // Returning here keeps the base-class path below from allocating a second Java
                    // object.
                    return;
                }
                // The constructor ID is looked up once and reused for every later direct
                // construction of a DGPayRequest.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // Two steps as in the subclass path: allocate the object and bind the handle
                // first, then invoke the cached constructor on it.
                SetHandle(
                        JNIEnv.StartCreateInstance(class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }
        #region AuthId
        /// <summary>
        /// Cached delegate for the Java-to-managed getAuthId callback. The static field keeps the
        /// delegate reachable for as long as native code may call it.
        /// </summary>
        static Delegate cb_getAuthId;

        /// <summary>
        /// Named as the connector in the getAuthId Register attribute; the runtime asks for it when
        /// a managed subclass's Java type needs its native getAuthId bound.
        /// </summary>
        static Delegate GetGetAuthIdHandler()
        {
            if (cb_getAuthId == null)
                cb_getAuthId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAuthId));
            return cb_getAuthId;
        }

        /// <summary>
        /// Runs when Java calls getAuthId on an object whose managed peer overrides AuthId. It
        /// finds the peer and returns the property value as a new Java string.
        /// </summary>
        static IntPtr n_GetAuthId(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the Java caller, so this lookup must
            // not free it.
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a local reference that becomes the Java method's return value.
            return JNIEnv.NewString(__this.AuthId);
        }

        /// <summary>
        /// Delegate for the setAuthId callback, created and cached the same way as the getter's.
        /// </summary>
        static Delegate cb_setAuthId_Ljava_lang_String_;

        static Delegate GetSetAuthId_Ljava_lang_String_Handler()
        {
            if (cb_setAuthId_Ljava_lang_String_ == null)
                cb_setAuthId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetAuthId_Ljava_lang_String_));
            return cb_setAuthId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter: converts the incoming java.lang.String and assigns it through
        /// the virtual AuthId property, so an override runs.
        /// </summary>
        static void n_SetAuthId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string argument also belongs to the caller, so it is read with DoNotTransfer.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AuthId = p0;
        }

        /// <summary>
        /// Method IDs for getAuthId and setAuthId. Each is zero until its first use and is then
        /// shared by all instances.
        /// </summary>
        static IntPtr id_getAuthId;
        static IntPtr id_setAuthId_Ljava_lang_String_;
        /// <summary>
        /// Each get or set calls the Java getAuthId or setAuthId; the managed object keeps no copy
        /// of the value.
        /// </summary>
        public unsafe virtual string AuthId
        {
            [Android.Runtime.Register("getAuthId", "()Ljava/lang/String;", "GetGetAuthIdHandler")]
            get
            {
                // Looked up on class_ref, the exact Java class, and cached for later calls.
                if (id_getAuthId == IntPtr.Zero)
                    id_getAuthId = JNIEnv.GetMethodID(class_ref, "getAuthId", "()Ljava/lang/String;");
                try
                {

                    // For an exact DGPayRequest a virtual call is enough. For a subclass that
                    // overrides AuthId, a virtual call would reach the subclass's native
                    // getAuthId, then n_GetAuthId, then the override again. The non-virtual call
                    // on ThresholdClass runs the Java base body instead. The method ID in this
                    // branch is looked up on every call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAuthId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAuthId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // setAuthId takes one java.lang.String and returns void, matching the
            // "(Ljava/lang/String;)V" signature used for both lookups below.
            [Android.Runtime.Register("setAuthId", "(Ljava/lang/String;)V", "GetSetAuthId_Ljava_lang_String_Handler")]
            set
            {
                if (id_setAuthId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthId", "(Ljava/lang/String;)V");
                // The managed string becomes a new local JNI reference, which is passed as the
                // only argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // JNI takes call arguments as a JValue array; one stack-allocated slot holds
                    // the single parameter.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    // Uses the same dispatch rule as the getter, so an override of AuthId that
                    // assigns base.AuthId does not recurse.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAuthId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAuthId", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted in finally so the reference is released even when the Java setter
                    // throws; otherwise repeated sets within one native frame would fill the local
                    // reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        #endregion
        #region AuthKey

        /// <summary>
        /// Callback delegate cache for getAuthKey, with the same lifetime as the AuthId delegates.
        /// </summary>
        static Delegate cb_getAuthKey;

        /// <summary>
        /// Connector named by the getAuthKey Register attribute.
        /// </summary>
        static Delegate GetGetAuthKeyHandler()
        {
            if (cb_getAuthKey == null)
                cb_getAuthKey = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAuthKey));
            return cb_getAuthKey;
        }

        /// <summary>
        /// Called by Java for a subclass that overrides AuthKey; the managed value goes back as a
        /// new Java string.
        /// </summary>
        static IntPtr n_GetAuthKey(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.AuthKey);
        }

        static Delegate cb_setAuthKey_Ljava_lang_String_;

        static Delegate GetSetAuthKey_Ljava_lang_String_Handler()
        {
            if (cb_setAuthKey_Ljava_lang_String_ == null)
                cb_setAuthKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetAuthKey_Ljava_lang_String_));
            return cb_setAuthKey_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string is converted without taking ownership and stored through the
        /// property, which routes to any override.
        /// </summary>
        static void n_SetAuthKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AuthKey = p0;
        }

        /// <summary>
        /// Method-ID caches for the AuthKey accessors, shared by all instances.
        /// </summary>
        static IntPtr id_getAuthKey;
        static IntPtr id_setAuthKey_Ljava_lang_String_;
        /// <summary>
        /// String property mapped onto Java getAuthKey and setAuthKey; this wrapper does no
        /// validation or formatting of the value.
        /// </summary>
        public unsafe virtual string AuthKey
        {
            [Android.Runtime.Register("getAuthKey", "()Ljava/lang/String;", "GetGetAuthKeyHandler")]
            get
            {
                if (id_getAuthKey == IntPtr.Zero)
                    id_getAuthKey = JNIEnv.GetMethodID(class_ref, "getAuthKey", "()Ljava/lang/String;");
                try
                {

                    // Virtual call only for an exact DGPayRequest; a subclass gets a non-virtual
                    // call so its own override is not entered again.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAuthKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAuthKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setAuthKey", "(Ljava/lang/String;)V", "GetSetAuthKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setAuthKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAuthKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuthKey", "(Ljava/lang/String;)V");
                // New local reference for the argument, created before try so the finally block
                // always has something to release.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAuthKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAuthKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releasing here keeps the local reference table from growing when AuthKey is
                    // set many times before control returns to Java.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        #endregion
        #region DgBillings


        /// <summary>
        /// Delegate cache for the Java-to-managed getDgBillings callback.
        /// </summary>
        static Delegate cb_getDgBillings;

        static Delegate GetGetDgBillingsHandler()
        {
            if (cb_getDgBillings == null)
                cb_getDgBillings = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDgBillings));
            return cb_getDgBillings;
        }

        /// <summary>
        /// For a subclass override, hands the managed list back to Java as a local java.util.List
        /// reference.
        /// </summary>
        static IntPtr n_GetDgBillings(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the IList<DGBilling> into a local JNI reference that the Java
            // caller receives as its return value.
            return Android.Runtime.JavaList<DGBilling>.ToLocalJniHandle(__this.DgBillings);
        }

        static Delegate cb_setDgBillings_Ljava_util_List_;

        static Delegate GetSetDgBillings_Ljava_util_List_Handler()
        {
            if (cb_setDgBillings_Ljava_util_List_ == null)
                cb_setDgBillings_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDgBillings_Ljava_util_List_));
            return cb_setDgBillings_Ljava_util_List_;
        }

        /// <summary>
        /// Java passes a java.util.List; FromJniHandle yields an IList&lt;DGBilling&gt; for it, and
        /// DoNotTransfer leaves the caller's reference untouched.
        /// </summary>
        static void n_SetDgBillings_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            System.Collections.Generic.IList<DGBilling> p0 = Android.Runtime.JavaList<DGBilling>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DgBillings = p0;
        }

        /// <summary>
        /// Method-ID caches for the DgBillings accessors.
        /// </summary>
        static IntPtr id_getDgBillings;
        static IntPtr id_setDgBillings_Ljava_util_List_;
        /// <summary>
        /// IList&lt;DGBilling&gt; on the managed side and java.util.List in Java; the conversion
        /// happens on every get and every set.
        /// </summary>
        public unsafe virtual System.Collections.Generic.IList<DGBilling> DgBillings
        {
            [Android.Runtime.Register("getDgBillings", "()Ljava/util/List;", "GetGetDgBillingsHandler")]
            get
            {
                if (id_getDgBillings == IntPtr.Zero)
                    id_getDgBillings = JNIEnv.GetMethodID(class_ref, "getDgBillings", "()Ljava/util/List;");
                try
                {

                    // The list reference returned by Java goes to FromJniHandle with
                    // TransferLocalRef, so the resulting wrapper owns that reference.
                    if (GetType() == ThresholdType)
                        return Android.Runtime.JavaList<DGBilling>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getDgBillings), JniHandleOwnership.TransferLocalRef);
                    else
                        return Android.Runtime.JavaList<DGBilling>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDgBillings", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // setDgBillings takes a java.util.List; the element type is not part of the JNI
            // signature, so only the managed side states DGBilling.
            [Android.Runtime.Register("setDgBillings", "(Ljava/util/List;)V", "GetSetDgBillings_Ljava_util_List_Handler")]
            set
            {
                if (id_setDgBillings_Ljava_util_List_ == IntPtr.Zero)
                    id_setDgBillings_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "setDgBillings", "(Ljava/util/List;)V");
                // Converted before try, so if the conversion throws there is no reference left to
                // release.
                IntPtr native_value = Android.Runtime.JavaList<DGBilling>.ToLocalJniHandle(value);
                try
                {
                    // One JValue slot holds the list's local reference.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    // Same exact-type check as the other setters, so a subclass override of
                    // DgBillings is not re-entered.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDgBillings_Ljava_util_List_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDgBillings", "(Ljava/util/List;)V"), __args);
                }
                finally
                {
                    // Frees the list's local reference whether or not the call threw.
                    JNIEnv.DeleteLocalRef(native_value);
                    // Stops the managed list from being collected before the Java call has
                    // returned.
                    GC.KeepAlive(value);
                }
            }
        }
        #endregion
        #region DgOptions


        /// <summary>
        /// Getter callback delegate for getDgOptions, created on first request.
        /// </summary>
        static Delegate cb_getDgOptions;

        static Delegate GetGetDgOptionsHandler()
        {
            if (cb_getDgOptions == null)
                cb_getDgOptions = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDgOptions));
            return cb_getDgOptions;
        }

        /// <summary>
        /// For a subclass that overrides DgOptions, returns the managed DGOptions to Java as a
        /// local JNI reference.
        /// </summary>
        static IntPtr n_GetDgOptions(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives a new local reference to the object's Java side, which the
            // caller receives.
            return JNIEnv.ToLocalJniHandle(__this.DgOptions);
        }

        static Delegate cb_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_;

        static Delegate GetSetDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_Handler()
        {
            if (cb_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_ == null)
                cb_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_));
            return cb_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_;
        }

        /// <summary>
        /// Java passes a DGOptions reference; GetObject finds or creates its managed wrapper
        /// without taking ownership of the reference.
        /// </summary>
        static void n_SetDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DGOptions p0 = Java.Lang.Object.GetObject<DGOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DgOptions = p0;
        }

        /// <summary>
        /// Method-ID caches for getDgOptions and setDgOptions.
        /// </summary>
        static IntPtr id_getDgOptions;
        static IntPtr id_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_;

        /// <summary>
        /// Typed as the bound DGOptions wrapper; values cross JNI as object references.
        /// </summary>
        public unsafe virtual DGOptions DgOptions
        {
            [Android.Runtime.Register("getDgOptions", "()Lcom/melvemex/dgpaycpplugin/models/DGOptions;", "GetGetDgOptionsHandler")]
            get
            {
                if (id_getDgOptions == IntPtr.Zero)
                    id_getDgOptions = JNIEnv.GetMethodID(class_ref, "getDgOptions", "()Lcom/melvemex/dgpaycpplugin/models/DGOptions;");
                try
                {

                    // GetObject with TransferLocalRef returns the managed wrapper for the Java
                    // result and takes over the local reference.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<DGOptions>(JNIEnv.CallObjectMethod(Handle, id_getDgOptions), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<DGOptions>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDgOptions", "()Lcom/melvemex/dgpaycpplugin/models/DGOptions;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setDgOptions", "(Lcom/melvemex/dgpaycpplugin/models/DGOptions;)V", "GetSetDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_Handler")]
            set
            {
                if (id_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_ == IntPtr.Zero)
                    id_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_ = JNIEnv.GetMethodID(class_ref, "setDgOptions", "(Lcom/melvemex/dgpaycpplugin/models/DGOptions;)V");
                // No conversion step comes before try: the wrapper already has a Java handle, so
                // no local reference is created that would need deleting.
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    // new JValue(value) uses the object's existing JNI handle as the argument.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDgOptions_Lcom_melvemex_dgpaycpplugin_models_DGOptions_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDgOptions", "(Lcom/melvemex/dgpaycpplugin/models/DGOptions;)V"), __args);
                }
                finally
                {
                    // Keeps the managed wrapper alive until the call ends, so its handle is not
                    // released while Java is still using it.
                    GC.KeepAlive(value);
                }
            }
        }
        #endregion
        #region DgPayMode


        /// <summary>
        /// Getter callback delegate for getDgPayMode.
        /// </summary>
        static Delegate cb_getDgPayMode;

        static Delegate GetGetDgPayModeHandler()
        {
            if (cb_getDgPayMode == null)
                cb_getDgPayMode = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDgPayMode));
            return cb_getDgPayMode;
        }

        /// <summary>
        /// Java-facing getter used when a subclass overrides DgPayMode; the managed result is
        /// returned as a local reference.
        /// </summary>
        static IntPtr n_GetDgPayMode(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.DgPayMode);
        }

        /// <summary>
        /// Setter callback delegate for setDgPayMode, created on the first request for it.
        /// </summary>
        static Delegate cb_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_;

        static Delegate GetSetDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_Handler()
        {
            if (cb_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_ == null)
                cb_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_));
            return cb_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_;
        }

        /// <summary>
        /// Java-to-managed setter: wraps the incoming DGPayMode reference and assigns it through
        /// the virtual property.
        /// </summary>
        static void n_SetDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped with DoNotTransfer because the argument reference belongs to the Java
            // caller.
            DGPayMode p0 = Java.Lang.Object.GetObject<DGPayMode>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DgPayMode = p0;
        }

        /// <summary>
        /// Method-ID caches for the DgPayMode accessors.
        /// </summary>
        static IntPtr id_getDgPayMode;
        static IntPtr id_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_;
        /// <summary>
        /// Object-typed property like DgOptions: Java returns and accepts a DGPayMode reference,
        /// and the managed side exposes its bound wrapper.
        /// </summary>
        public unsafe virtual DGPayMode DgPayMode
        {
            [Android.Runtime.Register("getDgPayMode", "()Lcom/melvemex/dgpaycpplugin/models/DGPayMode;", "GetGetDgPayModeHandler")]
            get
            {
                if (id_getDgPayMode == IntPtr.Zero)
                    id_getDgPayMode = JNIEnv.GetMethodID(class_ref, "getDgPayMode", "()Lcom/melvemex/dgpaycpplugin/models/DGPayMode;");
                try
                {

                    // The result is wrapped as DGPayMode, and the returned local reference is
                    // passed to the wrapper with TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<DGPayMode>(JNIEnv.CallObjectMethod(Handle, id_getDgPayMode), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<DGPayMode>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDgPayMode", "()Lcom/melvemex/dgpaycpplugin/models/DGPayMode;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setDgPayMode", "(Lcom/melvemex/dgpaycpplugin/models/DGPayMode;)V", "GetSetDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_Handler")]
            set
            {
                // The setter's method ID is cached separately from the getter's because the two
                // Java methods have different signatures.
                if (id_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_ == IntPtr.Zero)
                    id_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_ = JNIEnv.GetMethodID(class_ref, "setDgPayMode", "(Lcom/melvemex/dgpaycpplugin/models/DGPayMode;)V");
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    // The argument is the wrapper's own handle, so nothing is allocated here and
                    // nothing needs deleting in finally.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDgPayMode_Lcom_melvemex_dgpaycpplugin_models_DGPayMode_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDgPayMode", "(Lcom/melvemex/dgpaycpplugin/models/DGPayMode;)V"), __args);
                }
                finally
                {
                    // The only cleanup is keeping value reachable until the Java setter has
                    // returned.
                    GC.KeepAlive(value);
                }
            }
        }
        #endregion
        #region DisplayDetails


        /// <summary>
        /// Getter callback delegate for getDisplayDetails.
        /// </summary>
        static Delegate cb_getDisplayDetails;

        static Delegate GetGetDisplayDetailsHandler()
        {
            if (cb_getDisplayDetails == null)
                cb_getDisplayDetails = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDisplayDetails));
            return cb_getDisplayDetails;
        }

        /// <summary>
        /// Returns the managed DisplayDetails, possibly from an override, to Java as a new string
        /// reference.
        /// </summary>
        static IntPtr n_GetDisplayDetails(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DisplayDetails);
        }

        static Delegate cb_setDisplayDetails_Ljava_lang_String_;

        static Delegate GetSetDisplayDetails_Ljava_lang_String_Handler()
        {
            if (cb_setDisplayDetails_Ljava_lang_String_ == null)
                cb_setDisplayDetails_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDisplayDetails_Ljava_lang_String_));
            return cb_setDisplayDetails_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string and stores it through the property so a subclass override sees
        /// the assignment.
        /// </summary>
        static void n_SetDisplayDetails_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisplayDetails = p0;
        }

        /// <summary>
        /// Method-ID caches for getDisplayDetails and setDisplayDetails.
        /// </summary>
        static IntPtr id_getDisplayDetails;
        static IntPtr id_setDisplayDetails_Ljava_lang_String_;
        /// <summary>
        /// Plain string property backed by the Java getDisplayDetails and setDisplayDetails.
        /// </summary>
        public unsafe virtual string DisplayDetails
        {
            [Android.Runtime.Register("getDisplayDetails", "()Ljava/lang/String;", "GetGetDisplayDetailsHandler")]
            get
            {
                if (id_getDisplayDetails == IntPtr.Zero)
                    id_getDisplayDetails = JNIEnv.GetMethodID(class_ref, "getDisplayDetails", "()Ljava/lang/String;");
                try
                {

                    // Non-virtual branch for subclasses, to avoid recursing through Java into a
                    // managed override.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDisplayDetails), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisplayDetails", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setDisplayDetails", "(Ljava/lang/String;)V", "GetSetDisplayDetails_Ljava_lang_String_Handler")]
            set
            {
                if (id_setDisplayDetails_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDisplayDetails_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDisplayDetails", "(Ljava/lang/String;)V");
                // Local string reference for the single argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisplayDetails_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisplayDetails", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Always released, including when CallVoidMethod throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        #endregion
        #region EmailId

        /// <summary>
        /// Getter callback delegate for getEmailId.
        /// </summary>
        static Delegate cb_getEmailId;

        static Delegate GetGetEmailIdHandler()
        {
            if (cb_getEmailId == null)
                cb_getEmailId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetEmailId));
            return cb_getEmailId;
        }

        /// <summary>
        /// Java-facing getter: returns the managed EmailId to Java as a new string reference.
        /// </summary>
        static IntPtr n_GetEmailId(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.EmailId);
        }

        static Delegate cb_setEmailId_Ljava_lang_String_;

        static Delegate GetSetEmailId_Ljava_lang_String_Handler()
        {
            if (cb_setEmailId_Ljava_lang_String_ == null)
                cb_setEmailId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetEmailId_Ljava_lang_String_));
            return cb_setEmailId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-facing setter: the string arrives as a caller-owned reference and is assigned
        /// through the property.
        /// </summary>
        static void n_SetEmailId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.EmailId = p0;
        }

        /// <summary>
        /// Method-ID caches for the EmailId accessors.
        /// </summary>
        static IntPtr id_getEmailId;
        static IntPtr id_setEmailId_Ljava_lang_String_;
        /// <summary>
        /// String property read and written directly on the Java object; no format is checked on
        /// this side.
        /// </summary>
        public unsafe virtual string EmailId
        {
            [Android.Runtime.Register("getEmailId", "()Ljava/lang/String;", "GetGetEmailIdHandler")]
            get
            {
                if (id_getEmailId == IntPtr.Zero)
                    id_getEmailId = JNIEnv.GetMethodID(class_ref, "getEmailId", "()Ljava/lang/String;");
                try
                {

                    // Same dispatch choice as the other getters: virtual for the exact type,
                    // non-virtual on ThresholdClass for subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getEmailId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEmailId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setEmailId", "(Ljava/lang/String;)V", "GetSetEmailId_Ljava_lang_String_Handler")]
            set
            {
                if (id_setEmailId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setEmailId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setEmailId", "(Ljava/lang/String;)V");
                // The argument string is created as a local reference and deleted in finally.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setEmailId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEmailId", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releases the argument reference after the call, whether it succeeded or
                    // threw.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        #endregion
        #region MerchantType


        /// <summary>
        /// Getter callback delegate for getMerchantType.
        /// </summary>
        static Delegate cb_getMerchantType;

        static Delegate GetGetMerchantTypeHandler()
        {
            if (cb_getMerchantType == null)
                cb_getMerchantType = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetMerchantType));
            return cb_getMerchantType;
        }

        /// <summary>
        /// Java calls this for a subclass override of MerchantType; the result goes back as a new
        /// Java string.
        /// </summary>
        static IntPtr n_GetMerchantType(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.MerchantType);
        }

        static Delegate cb_setMerchantType_Ljava_lang_String_;

        static Delegate GetSetMerchantType_Ljava_lang_String_Handler()
        {
            if (cb_setMerchantType_Ljava_lang_String_ == null)
                cb_setMerchantType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetMerchantType_Ljava_lang_String_));
            return cb_setMerchantType_Ljava_lang_String_;
        }

        /// <summary>
        /// Stores the converted Java string through the virtual property.
        /// </summary>
        static void n_SetMerchantType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MerchantType = p0;
        }

        /// <summary>
        /// Method-ID caches for the MerchantType accessors.
        /// </summary>
        static IntPtr id_getMerchantType;
        static IntPtr id_setMerchantType_Ljava_lang_String_;
        /// <summary>
        /// String property mapped onto the Java getMerchantType and setMerchantType, with no
        /// conversion beyond string marshalling.
        /// </summary>
        public unsafe virtual string MerchantType
        {
            [Android.Runtime.Register("getMerchantType", "()Ljava/lang/String;", "GetGetMerchantTypeHandler")]
            get
            {
                if (id_getMerchantType == IntPtr.Zero)
                    id_getMerchantType = JNIEnv.GetMethodID(class_ref, "getMerchantType", "()Ljava/lang/String;");
                try
                {

                    // Exact type uses the cached ID; the subclass branch looks up the ID on
                    // ThresholdClass on each call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getMerchantType), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMerchantType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setMerchantType", "(Ljava/lang/String;)V", "GetSetMerchantType_Ljava_lang_String_Handler")]
            set
            {
                if (id_setMerchantType_Ljava_lang_String_ == IntPtr.Zero)
                    id_setMerchantType_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setMerchantType", "(Ljava/lang/String;)V");
                // Argument marshalled to a local Java string before the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setMerchantType_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMerchantType", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Frees the local reference once the Java setter has returned or thrown.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        #endregion
        #region PhoneNo


        /// <summary>
        /// Getter callback delegate for getPhoneNo.
        /// </summary>
        static Delegate cb_getPhoneNo;

        static Delegate GetGetPhoneNoHandler()
        {
            if (cb_getPhoneNo == null)
                cb_getPhoneNo = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetPhoneNo));
            return cb_getPhoneNo;
        }

        /// <summary>
        /// Returns the managed PhoneNo to Java as a new string reference.
        /// </summary>
        static IntPtr n_GetPhoneNo(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PhoneNo);
        }

        static Delegate cb_setPhoneNo_Ljava_lang_String_;

        static Delegate GetSetPhoneNo_Ljava_lang_String_Handler()
        {
            if (cb_setPhoneNo_Ljava_lang_String_ == null)
                cb_setPhoneNo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetPhoneNo_Ljava_lang_String_));
            return cb_setPhoneNo_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-facing setter for PhoneNo; the incoming reference stays owned by Java.
        /// </summary>
        static void n_SetPhoneNo_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PhoneNo = p0;
        }

        /// <summary>
        /// Method-ID caches for the PhoneNo accessors.
        /// </summary>
        static IntPtr id_getPhoneNo;
        static IntPtr id_setPhoneNo_Ljava_lang_String_;
        /// <summary>
        /// Carried as a string in both runtimes, so the value passes through unchanged apart from
        /// marshalling.
        /// </summary>
        public unsafe virtual string PhoneNo
        {
            [Android.Runtime.Register("getPhoneNo", "()Ljava/lang/String;", "GetGetPhoneNoHandler")]
            get
            {
                if (id_getPhoneNo == IntPtr.Zero)
                    id_getPhoneNo = JNIEnv.GetMethodID(class_ref, "getPhoneNo", "()Ljava/lang/String;");
                try
                {

                    // Virtual dispatch only for the exact type, as in every accessor here.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPhoneNo), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPhoneNo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setPhoneNo", "(Ljava/lang/String;)V", "GetSetPhoneNo_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPhoneNo_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPhoneNo_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPhoneNo", "(Ljava/lang/String;)V");
                // Local reference for the argument, released below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPhoneNo_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPhoneNo", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released in finally so a throwing Java setter does not leak a local
                    // reference.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        #endregion
        #region TotalBillingAmount


        /// <summary>
        /// Getter callback delegate for getTotalBillingAmount.
        /// </summary>
        static Delegate cb_getTotalBillingAmount;

        static Delegate GetGetTotalBillingAmountHandler()
        {
            if (cb_getTotalBillingAmount == null)
                cb_getTotalBillingAmount = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetTotalBillingAmount));
            return cb_getTotalBillingAmount;
        }

        /// <summary>
        /// Returns the managed amount string to Java; no numeric parsing happens on this path.
        /// </summary>
        static IntPtr n_GetTotalBillingAmount(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.TotalBillingAmount);
        }

        static Delegate cb_setTotalBillingAmount_Ljava_lang_String_;

        static Delegate GetSetTotalBillingAmount_Ljava_lang_String_Handler()
        {
            if (cb_setTotalBillingAmount_Ljava_lang_String_ == null)
                cb_setTotalBillingAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetTotalBillingAmount_Ljava_lang_String_));
            return cb_setTotalBillingAmount_Ljava_lang_String_;
        }

        /// <summary>
        /// The amount arrives from Java as a string and is stored through the property as text.
        /// </summary>
        static void n_SetTotalBillingAmount_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TotalBillingAmount = p0;
        }

        /// <summary>
        /// Method-ID caches for the TotalBillingAmount accessors.
        /// </summary>
        static IntPtr id_getTotalBillingAmount;
        static IntPtr id_setTotalBillingAmount_Ljava_lang_String_;
        /// <summary>
        /// The amount is a string in both the Java and the managed signature; this wrapper does no
        /// numeric conversion or rounding.
        /// </summary>
        public unsafe virtual string TotalBillingAmount
        {
            [Android.Runtime.Register("getTotalBillingAmount", "()Ljava/lang/String;", "GetGetTotalBillingAmountHandler")]
            get
            {
                if (id_getTotalBillingAmount == IntPtr.Zero)
                    id_getTotalBillingAmount = JNIEnv.GetMethodID(class_ref, "getTotalBillingAmount", "()Ljava/lang/String;");
                try
                {

                    // Same virtual or non-virtual choice as the other getters.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getTotalBillingAmount), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTotalBillingAmount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setTotalBillingAmount", "(Ljava/lang/String;)V", "GetSetTotalBillingAmount_Ljava_lang_String_Handler")]
            set
            {
                if (id_setTotalBillingAmount_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTotalBillingAmount_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setTotalBillingAmount", "(Ljava/lang/String;)V");
                // The amount text becomes a local Java string argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setTotalBillingAmount_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTotalBillingAmount", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted after the call whether or not it succeeded.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        #endregion
        #region UserId


        /// <summary>
        /// Getter callback delegate for getUserId.
        /// </summary>
        static Delegate cb_getUserId;

        static Delegate GetGetUserIdHandler()
        {
            if (cb_getUserId == null)
                cb_getUserId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetUserId));
            return cb_getUserId;
        }

        /// <summary>
        /// Returns the managed UserId, possibly from an override, to Java as a new string
        /// reference.
        /// </summary>
        static IntPtr n_GetUserId(IntPtr jnienv, IntPtr native__this)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.UserId);
        }

        static Delegate cb_setUserId_Ljava_lang_String_;

        static Delegate GetSetUserId_Ljava_lang_String_Handler()
        {
            if (cb_setUserId_Ljava_lang_String_ == null)
                cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetUserId_Ljava_lang_String_));
            return cb_setUserId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-facing setter: converts the caller-owned string and assigns it through the virtual
        /// property.
        /// </summary>
        static void n_SetUserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DGPayRequest __this = Java.Lang.Object.GetObject<DGPayRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.UserId = p0;
        }

        /// <summary>
        /// Method-ID caches for the UserId accessors.
        /// </summary>
        static IntPtr id_getUserId;
        static IntPtr id_setUserId_Ljava_lang_String_;
        /// <summary>
        /// String property backed by the Java getUserId and setUserId; the managed object keeps no
        /// copy of the value.
        /// </summary>
        public unsafe virtual string UserId
        {
            [Android.Runtime.Register("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
            get
            {
                if (id_getUserId == IntPtr.Zero)
                    id_getUserId = JNIEnv.GetMethodID(class_ref, "getUserId", "()Ljava/lang/String;");
                try
                {

                    // Exact type takes the cached virtual path; a subclass takes the non-virtual
                    // path so the Java base body runs.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getUserId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getUserId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Android.Runtime.Register("setUserId", "(Ljava/lang/String;)V", "GetSetUserId_Ljava_lang_String_Handler")]
            set
            {
                if (id_setUserId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setUserId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setUserId", "(Ljava/lang/String;)V");
                // Local reference for the argument string, released in finally.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setUserId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setUserId", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releases the argument reference after the call so repeated sets do not build
                    // up local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        #endregion
    }
}
